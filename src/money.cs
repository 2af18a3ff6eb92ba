using System;
using UnityEngine;

[Serializable]
public partial class money : MonoBehaviour
{
    public Texture quk1;
    public Texture quk2;
    public Texture quk3;
    public Texture quk4;
    public Texture quk5;
    public Texture quk6;
    public Texture quk7;
    public float counter;

    public money()
    {
    }

    /// <summary>
    /// Start resets the global time scale to 1, which affects every object in the scene, and hides
    /// this object's own renderer, so the textures swapped in Update stay invisible until something
    /// else re-enables it.
    /// </summary>
    public virtual void Start()
    {
        UnityEngine.Time.timeScale = 1;
        renderer.enabled = false;
    }

    public virtual void Update()
    {
        // The counter advances 30 units per second, so each of the seven frames shows for about
        // 1/30 second and a full cycle takes about 0.23 seconds.
        counter += UnityEngine.Time.deltaTime * 30;
        // Each range is open at both ends, so a counter that is exactly 0 or a whole number
        // changes no texture on that frame.
        if (!(counter <= 0) && !(counter >= 1) && (UnityEngine.Object) renderer.material.mainTexture != (UnityEngine.Object) quk1) renderer.material.mainTexture = quk1;
        if (!(counter <= 1) && !(counter >= 2) && (UnityEngine.Object) renderer.material.mainTexture != (UnityEngine.Object) quk2) renderer.material.mainTexture = quk2;
        if (!(counter <= 2) && !(counter >= 3) && (UnityEngine.Object) renderer.material.mainTexture != (UnityEngine.Object) quk3) renderer.material.mainTexture = quk3;
        if (!(counter <= 3) && !(counter >= 4) && (UnityEngine.Object) renderer.material.mainTexture != (UnityEngine.Object) quk4) renderer.material.mainTexture = quk4;
        if (!(counter <= 4) && !(counter >= 5) && (UnityEngine.Object) renderer.material.mainTexture != (UnityEngine.Object) quk5) renderer.material.mainTexture = quk5;
        if (!(counter <= 5) && !(counter >= 6) && (UnityEngine.Object) renderer.material.mainTexture != (UnityEngine.Object) quk6) renderer.material.mainTexture = quk6;
        if (!(counter <= 6) && !(counter >= 7) && (UnityEngine.Object) renderer.material.mainTexture != (UnityEngine.Object) quk7) renderer.material.mainTexture = quk7;
        // Resetting to 0 rather than subtracting 7 drops any overshoot, so each cycle can run
        // slightly longer than seven frames.
        if (!(counter <= 7)) counter = 0f;
    }

    public virtual void Main()
    {
    }
}
