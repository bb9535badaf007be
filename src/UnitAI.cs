/*
 * Behavior-tree component for a unit that stores its owner, AI range and target unit. LoadAI
 * attaches a tree in the disabled state, and EnableAI starts or stops it. The target is dropped
 * when it dies, through an OnUnitDie subscription.
 */
using UnityEngine;
using System.Collections.Generic;
using BehaviorDesigner.Runtime;

public class UnitAI : Behavior {
	public SVector3		mTargetPos;

    /// <summary>
    /// Default range, with its square cached alongside, e.g. 10000 gives 100000000.
    /// </summary>
    private static int AIRange = 10000;
    private static int AIRangeSqr = AIRange * AIRange;
    
    private Unit m_cOwner;

    private bool m_bRunning;

	private Unit m_cTargetUnit;
    private int m_nAIRangeSqr = AIRangeSqr;
    private int m_nAIRange = AIRange;

    private List<IBehaviorNotify> m_lstBehaviorListener = new List<IBehaviorNotify>();

    public int aiRangeSqr {
        get { return m_nAIRangeSqr; }
    }

    public int aiRange {
        get { return m_nAIRange; }
    }

    public Unit owner
    {
        get { return m_cOwner; }
    }

    public bool running
    {
        get { return m_bRunning; }
    }

    public Unit targetUnit
    {
        get { return m_cTargetUnit; }
    }

    public void AddBehaviorListener(IBehaviorNotify listener) {
        m_lstBehaviorListener.Add(listener);
    }

    /// <summary>
    /// Moves the death subscription from the old target to the new one. A target that is already
    /// dead is not kept, leaving none, and passing the current target does nothing.
    /// </summary>
    public void SetTargetUnit(Unit cTargetUnit)
    {
        if (cTargetUnit == m_cTargetUnit)
        {
            return;
        }
        if (m_cTargetUnit != null)
        {
            m_cTargetUnit.OnUnitDie -= OnTargetDie;
        }
        m_cTargetUnit = cTargetUnit;
        if (m_cTargetUnit != null)
        {
            if (m_cTargetUnit.isDie)
            {
                m_cTargetUnit = null;
            }
            else
            {
                m_cTargetUnit.OnUnitDie += OnTargetDie;
            }
        }
    }
	public void SetAIRange(int range) {
        m_nAIRange = range;
        m_nAIRangeSqr = m_nAIRange*m_nAIRange;
	}

    /// <summary>
    /// Listeners are told after the owner is replaced, so they re-read the new owner.
    /// Re-initialising with the same owner notifies nobody.
    /// </summary>
    public void Init(Unit owner)
    {
		StartWhenEnabled = false;
        m_bRunning = false;        
		if (m_cOwner != owner) {
            m_cOwner = owner;
            for (int i = 0; i < m_lstBehaviorListener.Count; i++) {
                m_lstBehaviorListener[i].OnUnitChange();
            }
		}
    }

    public void Clear()
    {
        EnableAI(false);
        m_bRunning = false;
        m_cOwner = null;
    }

    public void EnableAI(bool enable)
    {
        // running becomes true even with no tree loaded; the behavior is only enabled when one is.
        m_bRunning = enable;
        if (enable)
        {
            if (ExternalBehavior != null)
            {
				EnableBehavior();
            }            
        }
        else
        {
			DisableBehavior();
        }
    }

    public void LoadAI(string aiName)
    {
        // An empty name keeps the current tree; an asset that is not an ExternalBehaviorTree
        // becomes null through the as cast.
        if (string.IsNullOrEmpty(aiName))
        {
            return;
        }

        ExternalBehaviorTree externalTree = Singleton<CResourceSys>.instance.Load(EResType.EConfig, aiName) as ExternalBehaviorTree;
        ExternalBehavior = externalTree;
		EnableAI(false);
    }

	public object GetAIValue(string key) {
		SharedVariable sharedVariable = GetVariable(key);
		// Returns null when the key has no shared variable.
		return sharedVariable == null ? null : sharedVariable.GetValue();
	}

	public bool HasAIValue(string key) {
		SharedVariable sharedVariable = GetVariable(key);
		return sharedVariable != null;
	}

    /// <summary>
    /// Unsubscribes before clearing so the dead target keeps no handler pointing back here.
    /// </summary>
    private void OnTargetDie(Unit cUnit)
    {
        if (m_cTargetUnit != null)
        {
            m_cTargetUnit.OnUnitDie -= OnTargetDie;
            m_cTargetUnit = null;
        }
    }
}
