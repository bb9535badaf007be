/*
 * Drives hit and blink feedback on a unit's skinned meshes. OnHit sets _HitPow to 1 on each
 * material that has it, and Update sets it back to 0 after 0.2 s; a repeat hit restarts that time.
 * While blinking and the owning view is active, Update flips all renderers every 0.1 s. Init must
 * run first, because it caches the renderers and the owning view that the other methods read.
 */
using UnityEngine;

public class UnitHit : MonoBehaviour
{
    private UnitView m_cUnitView;

    private bool m_bIsHit;
    private float m_fHitTime;

    private bool m_bIsBlink;
    private float m_fBlinkTime;

    private SkinnedMeshRenderer[] m_arrSkinRenderer;

    public void Init(UnitView unitView)
    {
        m_cUnitView = unitView;

        if (m_arrSkinRenderer == null)
        {
            // Renderers are gathered only once, so skinned meshes added to the model later are not
            // picked up.
            m_arrSkinRenderer = gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
        }

        Reset();
    }

    public void SetBlink(bool blink)
    {
        m_bIsBlink = blink;

        // 终止闪烁时显示
        if (!blink && m_cUnitView.isSelfActive)
        {
            // Renderers are switched back on only when the view is active. Ending a blink on a
            // hidden unit leaves them off.
            for (int i = 0; i != m_arrSkinRenderer.Length; ++i)
            {
                m_arrSkinRenderer[i].enabled = true;
            }
        }
    }

    public void Reset()
    {
        m_bIsHit = false;
        // Reset runs SetBlink, which reads m_cUnitView, so Reset must come before Clear nulls it.
        SetBlink(false);
        m_fHitTime = 0.0f;
        SetHit(false);
    }

    public void Clear()
    {
        Reset();
        m_cUnitView = null;
    }

    public void OnHit()
    {
        if (!m_bIsHit)
        {
            m_bIsHit = true;
            SetHit(true);
        }
        // Each hit restarts the full 0.2 s, but the materials are written only on the first hit of
        // a run.
        m_fHitTime = 0.2f;
    }

    void Update()
    {
        if (m_bIsHit)
        {
            m_fHitTime -= Time.deltaTime;
            if (m_fHitTime < 0.0f)
            {
                m_bIsHit = false;
                m_fHitTime = 0.0f;
                SetHit(false);
            }
        }

        // After Clear, blinking is off, so the short-circuit check keeps m_cUnitView from being
        // read while it is null.
        if (m_bIsBlink && m_cUnitView.isSelfActive)
        {
            m_fBlinkTime += Time.deltaTime;
            if (m_fBlinkTime > 0.1f)
            {
                m_fBlinkTime = 0.0f;
                if (m_arrSkinRenderer.Length > 0)
                {
                    // The next state is read from the first renderer and copied to all the others,
                    // which keeps them in step.
                    bool show = !m_arrSkinRenderer[0].enabled;

                    for (int i = 0; i != m_arrSkinRenderer.Length; ++i)
                    {
                        m_arrSkinRenderer[i].enabled = show;
                    }
                }
            }
        }
    }

    private void SetHit(bool hit)
    {
        // 设置受击效果
        float hitPow = hit ? 1 : 0;
        // Renderer.materials gives per-renderer material instances, so the hit tint changes only
        // this unit.
        for (int iR = 0; iR != m_arrSkinRenderer.Length; ++iR)
        {
            Renderer r = m_arrSkinRenderer[iR];
            for (int iM = 0; iM != r.materials.Length; ++iM)
            {
                Material mat = r.materials[iM];
                if (mat.HasProperty("_HitPow"))
                {
                    mat.SetFloat("_HitPow", hitPow);
                }
            }
        }
    }
}
