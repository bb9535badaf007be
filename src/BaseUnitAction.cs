/*
 * Base for custom behavior-tree actions: on awake it caches the owning UnitAI and that AI's unit,
 * then registers itself as a behavior listener.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

public class BaseUnitAction : BehaviorDesigner.Runtime.Tasks.Action, IBehaviorNotify
{
    protected Unit m_cUnit;
    protected UnitAI m_cUnitAI;

    public override void OnAwake()
    {
        // This must run first, because the listener call on the next line uses m_cUnitAI.
        OnUnitChange();
        m_cUnitAI.AddBehaviorListener(this);
        base.OnAwake();
    }

    public virtual void OnUnitChange()
    {
        m_cUnitAI = this.Owner as UnitAI;
        m_cUnit = m_cUnitAI.owner;
    }
}
