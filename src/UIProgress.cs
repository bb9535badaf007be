/*
 * Shows progress by setting the node's local scale on one axis to the clamped fraction and leaving
 * the other axes as they were, so the bar grows from its pivot.
 */
using UnityEngine;

/// <summary>
/// A progress bar that scales its node along one axis by the percentage (0..1).
/// </summary>
public class UIProgress : MonoBehaviour
{
    public enum ProgressMode
    {
        Horizontal,
        Vertical,
    }

    private ProgressMode m_eMode = ProgressMode.Horizontal;
    private float m_fPercent = 0.0f;

    public void SetProgressMode(ProgressMode eMode)
    {
        m_eMode = eMode;
    }

    public void UpdateProgress(float fPercent)
    {
        // Input is clamped before it is stored, so 1.4 both shows and reads back as 1.
        m_fPercent = Mathf.Clamp01(fPercent);
        Vector3 scale = transform.localScale;
        if (m_eMode == ProgressMode.Horizontal)
        {
            scale.x = m_fPercent;
        }
        else
        {
            scale.y = m_fPercent;
        }
        transform.localScale = scale;
    }

    public float GetPercent()
    {
        return m_fPercent;
    }
}
