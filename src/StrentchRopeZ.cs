/*
 * Stretches mStrentch along its local z to match mTarget's local z position each frame, with
 * negative positions held at 0. The same length is passed to the material's _scaleX. The x and y
 * scale stay as they were captured in Awake.
 */
using UnityEngine;

public class StrentchRopeZ : MonoBehaviour
{
    public Transform mTarget = null;
    public Transform mStrentch = null;
    Vector3 m_sTemp;
    Material m_cMat;
    // Use this for initialization
    void Awake()
    {
        if (null != mStrentch)
        {
            m_sTemp = mStrentch.localScale;
            Renderer r = mStrentch.GetComponent<Renderer>();
            if (null != r)
            {
                // Renderer.material gives this renderer its own material copy, so _scaleX changes
                // only this rope.
                m_cMat = r.material;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        m_sTemp.z = 0;
        if (null != mTarget)
        {
            m_sTemp.z = mTarget.localPosition.z;
            if (m_sTemp.z < 0)
            {
                m_sTemp.z = 0;
            }
        }

        if (null != mStrentch)
        {
            mStrentch.localScale = m_sTemp;
        }
        if (null != m_cMat)
        {
            m_cMat.SetFloat("_scaleX", m_sTemp.z);
        }
    }
}
