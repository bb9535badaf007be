/*
 * Scrolls an Image's texture sideways by real time, ignoring time scale: Start gives the Image its
 * own material, and FixedUpdate moves that material's X offset.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITextureOffset : MonoBehaviour {
    private Material m_material;
    private static Vector2 m_offset = default(Vector2);
    [SerializeField]
    private float m_frameCount = default(float);
    private float m_beforeFrameRealtime = default(float);
    private float m_offsetX = default(float);
    public UITextureOffset()
        : base() {
    }

    private void Start() {
        Image image = this.GetComponent<Image>();
        if (image == null) {
            image = this.gameObject.AddComponent<Image>();
        }
        // Copying the material keeps offset changes off other Images that share the original.
        image.material = new Material(image.material);
        image.sprite = (Sprite)null;
        this.m_material = image.material;
        // Replaces any Inspector value, so the offset grows by one texture width every 60 real
        // seconds.
        this.m_frameCount = 60f;
        this.m_beforeFrameRealtime = Time.realtimeSinceStartup;
    }
    private void FixedUpdate() {
        if (this.m_beforeFrameRealtime < Time.realtimeSinceStartup) {
            // Elapsed real seconds divided by the frame count, e.g. 0.02 s adds about 0.00033.
            this.m_offsetX += (Time.realtimeSinceStartup - this.m_beforeFrameRealtime) / this.m_frameCount;
            UITextureOffset.m_offset = new Vector2(this.m_offsetX, 1f);
            this.m_material.mainTextureOffset = UITextureOffset.m_offset;
            this.m_beforeFrameRealtime = Time.realtimeSinceStartup;
        }
    }
}
