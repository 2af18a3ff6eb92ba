/*
 * Eases an object back to the scale, rotation and font size it had at Start. Each frame the x and
 * y scale, the x and y rotation and the GUIText font size take one fixed step toward those values,
 * so a later change to them is undone gradually. Steps are per frame, not per second, and z scale
 * and z rotation are left alone.
 */
using UnityEngine;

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
		// Captured once, so the rest values are whatever the object has when it starts.
		initScale = transform.localScale;
		initRotation = transform.rotation.eulerAngles;
		// A GUIText converts to bool as present or not; without one textComponent stays null and
		// the font step is skipped.
		if (transform.gameObject.GetComponent<GUIText>()) {
			textComponent = gameObject.GetComponent<GUIText>();
			initFontSize = textComponent.fontSize;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Moves up to 1.0 unit per frame and stops on the rest value.
		if (transform.localScale.x < initScale.x) {
		transform.localScale = new Vector3(Mathf.MoveTowards(transform.localScale.x, initScale.x, SCALE_ANIM_SPEED), transform.localScale.y, transform.localScale.z);                                                             
		}
		// MoveTowards never overshoots, so after the branch above moves the value this check finds
		// it equal or still below, and no axis steps twice in a frame.
		if (transform.localScale.x > initScale.x) {
		transform.localScale = new Vector3(Mathf.MoveTowards(transform.localScale.x, initScale.x, SCALE_ANIM_SPEED), transform.localScale.y, transform.localScale.z);                                                             
		}
		if (transform.localScale.y < initScale.y) {
		transform.localScale = new Vector3(transform.localScale.x, Mathf.MoveTowards(transform.localScale.y, initScale.y, SCALE_ANIM_SPEED), transform.localScale.z);                                                             
		}
		if (transform.localScale.y > initScale.y) {
		transform.localScale = new Vector3(transform.localScale.x, Mathf.MoveTowards(transform.localScale.y, initScale.y, SCALE_ANIM_SPEED), transform.localScale.z);                                                             
		}
		// Euler angles read back in 0..360, so an angle just below zero reads near 360; it is
		// stepped the short way around.
		if (transform.rotation.eulerAngles.x < initRotation.x) {
		// At 0.1 degrees per frame, a 10 degree tilt takes 100 frames to undo.
		transform.rotation = Quaternion.Euler( 
								Mathf.MoveTowardsAngle(transform.rotation.eulerAngles.x, initRotation.x, ROT_ANIM_SPEED),
		                        transform.rotation.eulerAngles.y,
		                        transform.rotation.eulerAngles.z );
		}
		if (transform.rotation.eulerAngles.x > initRotation.x) {
		transform.rotation = Quaternion.Euler( 
								Mathf.MoveTowardsAngle(transform.rotation.eulerAngles.x, initRotation.x, ROT_ANIM_SPEED),
		                        transform.rotation.eulerAngles.y,
		                        transform.rotation.eulerAngles.z );
		}
		if (transform.rotation.eulerAngles.y < initRotation.y) {
		transform.rotation = Quaternion.Euler( 
								transform.rotation.eulerAngles.x,
		                        Mathf.MoveTowardsAngle(transform.rotation.eulerAngles.y, initRotation.y, ROT_ANIM_SPEED),
		                        transform.rotation.eulerAngles.z );
		}
		if (transform.rotation.eulerAngles.y > initRotation.y) {
		transform.rotation = Quaternion.Euler( 
								transform.rotation.eulerAngles.x,
		                        Mathf.MoveTowardsAngle(transform.rotation.eulerAngles.y, initRotation.y, ROT_ANIM_SPEED),
		                        transform.rotation.eulerAngles.z );
		}
		if (textComponent != null) {
			if (textComponent.fontSize < initFontSize) {
				// Font size moves one point per frame: 20 back to 14 takes six frames.
				textComponent.fontSize += FONT_ANIM_SPEED;
			}
			if (textComponent.fontSize > initFontSize) {
				textComponent.fontSize -= FONT_ANIM_SPEED;
			}
		}
	}
}
