/*
 * Wraps an optional Animator: every call does nothing until Init gives it a non-null one. The
 * trigger and float names set through it are each kept once, so ResetParam can clear them all
 * without knowing the controller's parameters.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 单位动画: drives the model's Animator and remembers the triggers and floats it set, so they can
/// be reset together. A model without an Animator plays nothing.
/// </summary>
public class UnitAnimation
{
    private Animator m_cAnimator;
    private List<string> m_lstTrigger = new List<string>();
    private List<string> m_lstFloat = new List<string>();

    public void Init(Animator anim)
    {
        m_cAnimator = anim;
        // Init forgets the remembered names, so later resets only touch names set on this
        // Animator.
        m_lstTrigger.Clear();
        m_lstFloat.Clear();
    }

    public void PlayAnim(string strName)
    {
        if (null != m_cAnimator)
        {
            m_cAnimator.Play(strName);
        }
    }

    public void SetTrigger(string strName)
    {
        if (null == m_cAnimator)
        {
            return;
        }
        if (!m_lstTrigger.Contains(strName))
        {
            m_lstTrigger.Add(strName);
        }
        m_cAnimator.SetTrigger(strName);
    }

    // 重置所有触发器
    public void ResetTrigger()
    {
        if (null == m_cAnimator)
        {
            return;
        }
        for (int i = 0; i < m_lstTrigger.Count; ++i)
        {
            m_cAnimator.ResetTrigger(m_lstTrigger[i]);
        }
    }

    public void SetFloat(string strName, float fValue)
    {
        if (null == m_cAnimator)
        {
            return;
        }
        if (!m_lstFloat.Contains(strName))
        {
            m_lstFloat.Add(strName);
        }
        m_cAnimator.SetFloat(strName, fValue);
    }

    // 重置所有参数
    public void ResetParam()
    {
        ResetTrigger();
        for (int i = 0; null != m_cAnimator && i < m_lstFloat.Count; ++i)
        {
            // Floats go back to 0, not to the controller's own defaults; for example, a Speed set
            // to 3.5 reads 0 after ResetParam.
            m_cAnimator.SetFloat(m_lstFloat[i], 0.0f);
        }
    }
}
