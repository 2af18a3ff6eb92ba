/*
 * Loops a seven-texture animation on this object's material at 30 frames per second: a counter
 * climbs with time, its whole-number part picks the texture, and it wraps after 7. Start resets
 * the time scale and hides the renderer, but Update keeps swapping textures regardless.
 */
using System;
using UnityEngine;

[Serializable]
public partial class money : MonoBehaviour
{
    public Texture frame1;
    public Texture frame2;
    public Texture frame3;
    public Texture frame4;
    public Texture frame5;
    public Texture frame6;
    public Texture frame7;
    public float counter;

    public virtual void Start()
    {
        Time.timeScale = 1;
        renderer.enabled = false;
    }

    public virtual void Update()
    {
        // At 60 fps, deltaTime is about 0.0167, so the counter gains about 0.5 per update and each
        // texture shows for two updates.
        counter += Time.deltaTime * 30;
        // Strict bounds mean a counter exactly on a whole number matches no range, so the previous
        // texture stays. The inequality check skips reassigning an unchanged texture.
        if (counter > 0 && counter < 1 && renderer.material.mainTexture != frame1) renderer.material.mainTexture = frame1;
        if (counter > 1 && counter < 2 && renderer.material.mainTexture != frame2) renderer.material.mainTexture = frame2;
        if (counter > 2 && counter < 3 && renderer.material.mainTexture != frame3) renderer.material.mainTexture = frame3;
        if (counter > 3 && counter < 4 && renderer.material.mainTexture != frame4) renderer.material.mainTexture = frame4;
        if (counter > 4 && counter < 5 && renderer.material.mainTexture != frame5) renderer.material.mainTexture = frame5;
        if (counter > 5 && counter < 6 && renderer.material.mainTexture != frame6) renderer.material.mainTexture = frame6;
        if (counter > 6 && counter < 7 && renderer.material.mainTexture != frame7) renderer.material.mainTexture = frame7;
        // After a wrap, zero matches no range, so frame7 stays until the counter rises above zero.
        if (counter > 7) counter = 0f;
    }

    public virtual void Main()
    {
    }
}
