using UnityEngine;

/// <summary>
/// Each frame pulls scale, x/y rotation and font size back toward their values from Start, so other
/// code can push them away and they ease back.
/// </summary>
public class ObjectAnimator : MonoBehaviour {
	private Vector3 initScale;
	private Vector3 initRotation;
	private float SCALE_ANIM_SPEED = 1.0f;
	private float ROT_ANIM_SPEED = 0.1f;
	
	private int initFontSize;
	private GUIText textComponent;
	private int FONT_ANIM_SPEED = 1;
	
	// Use this for initialization
	void Start () {
		// The rest state is captured once; changing the base scale or rotation later needs these
		// values updated too.
		initScale = transform.localScale;
		initRotation = transform.rotation.eulerAngles;
		if (transform.gameObject.GetComponent<GUIText>()) {
			textComponent = gameObject.GetComponent<GUIText>();
			initFontSize = textComponent.fontSize;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Moves a fixed 1.0 unit per frame without clamping, so an offset that is not a whole
		// number of steps jumps past the rest value and back each frame.
		if (transform.localScale.x < initScale.x) {
		transform.localScale = new Vector3(transform.localScale.x + SCALE_ANIM_SPEED, transform.localScale.y, transform.localScale.z);                                                             
		}
		if (transform.localScale.x > initScale.x) {
		transform.localScale = new Vector3(transform.localScale.x - SCALE_ANIM_SPEED, transform.localScale.y, transform.localScale.z);                                                             
		}
		if (transform.localScale.y < initScale.y) {
		transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + SCALE_ANIM_SPEED, transform.localScale.z);                                                             
		}
		if (transform.localScale.y > initScale.y) {
		transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y - SCALE_ANIM_SPEED, transform.localScale.z);                                                             
		}
		// Euler angles read back in 0..360, so an angle just below zero reads near 360 and is
		// stepped the long way around.
		if (transform.rotation.eulerAngles.x < initRotation.x) {
		transform.rotation = Quaternion.Euler( 
								transform.rotation.eulerAngles.x + ROT_ANIM_SPEED,
		                        transform.rotation.eulerAngles.y,
		                        transform.rotation.eulerAngles.z );
		}
		if (transform.rotation.eulerAngles.x > initRotation.x) {
		transform.rotation = Quaternion.Euler( 
								transform.rotation.eulerAngles.x - ROT_ANIM_SPEED,
		                        transform.rotation.eulerAngles.y,
		                        transform.rotation.eulerAngles.z );
		}
		if (transform.rotation.eulerAngles.y < initRotation.y) {
		transform.rotation = Quaternion.Euler( 
								transform.rotation.eulerAngles.x,
		                        transform.rotation.eulerAngles.y + ROT_ANIM_SPEED,
		                        transform.rotation.eulerAngles.z );
		}
		if (transform.rotation.eulerAngles.y > initRotation.y) {
		transform.rotation = Quaternion.Euler( 
								transform.rotation.eulerAngles.x,
		                        transform.rotation.eulerAngles.y - ROT_ANIM_SPEED,
		                        transform.rotation.eulerAngles.z );
		}
		// Font size is animated only when a GUIText was found in Start; other objects skip this
		// part.
		if (textComponent != null) {
			if (textComponent.fontSize < initFontSize) {
				textComponent.fontSize += FONT_ANIM_SPEED;
			}
			if (textComponent.fontSize > initFontSize) {
				textComponent.fontSize -= FONT_ANIM_SPEED;
			}
		}
	}
}
