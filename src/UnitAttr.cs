/*
 * Holds a unit's integer attributes under numeric keys and exposes them through named properties.
 * Several attributes are derived: a UnitAttrRelateChanged object registered under both the base
 * key and the add key writes the target key as base plus add. Every write goes through the
 * overridden SetValue, relation writes included, and that method caps hp at hpLmt, floors coin at
 * 0 and keeps coolDown between 0 and 10000. A constructor-attached handler turns changes to hp,
 * coin and coinLevelID into typed events.
 */
using UnityEngine;

public class UnitAttrRelateChanged : IRelateChanged
{
    UnitAttr m_cAttr;
    int m_nBaseType;
    int m_nAddType;
    int m_nTargetType;

    public UnitAttrRelateChanged(UnitAttr unitAttr, int baseType, int addType, int targetType)
    {
        m_cAttr = unitAttr;
        m_nBaseType = baseType;
        m_nAddType = addType;
        m_nTargetType = targetType;
    }
    /// <summary>
    /// Reads both inputs and writes their sum through the virtual SetValue, so target clamps apply.
    /// Example: hpLmtBase 1000 and hpLmtAdd 200 write 1200 to key 1002.
    /// </summary>
    public void Handler()
    {
        m_cAttr.SetValue(m_nTargetType, m_cAttr.GetValue(m_nBaseType) + m_cAttr.GetValue(m_nAddType));
    }
    public void Reset()
    {
    }
    public void Clear()
    {
        m_cAttr = null;
    }
}
public class UnitAttr : ChangedContainer
{
    public UnitAttr()
        : base()
    {
        // Keys added with null have no relation object; those added with one share the same base,
        // add and target keys, so changing either input computes the same sum.
        Add(1001, null);
        Add(1002, null);
        Add(10020, new UnitAttrRelateChanged(this, 10020, 10021, 1002));
        Add(10021, new UnitAttrRelateChanged(this, 10020, 10021, 1002));
		Add(1003, null);
        Add(10030, new UnitAttrRelateChanged(this, 10030, 10031, 1003));
        Add(10031, new UnitAttrRelateChanged(this, 10030, 10031, 1003));
        Add(1004, null);
        Add(1005, null);
        Add(10050, new UnitAttrRelateChanged(this, 10050, 10051, 1005));
        Add(10051, new UnitAttrRelateChanged(this, 10050, 10051, 1005));
		Add(1006, null);
        Add(10060, new UnitAttrRelateChanged(this, 10060, 10061, 1006));
        Add(10061, new UnitAttrRelateChanged(this, 10060, 10061, 1006));
		Add(1007, null);
		Add(1008, null);
		Add(1016, null);
        Add(1018, null);
        Add(1019, null);
		Add(1022, null);
        Add(10220, new UnitAttrRelateChanged(this, 10220, 10221, 1022));
        Add(10221, new UnitAttrRelateChanged(this, 10220, 10221, 1022));
		Add(1023, null);
		Add(1024, null);
		OnValueChanged += OnSelfValueChange;
	}

	public delegate void UnitAttrHandler(int oldValue, int newValue);
	/// <summary>
	/// 血量改变
	/// </summary>
	public event UnitAttrHandler OnHpChange;
	/// <summary>
	/// 金币改变
	/// </summary>
	public event UnitAttrHandler OnCoinChange;
	/// <summary>
	/// 当获得金币的类型改变
	/// </summary>
	public event UnitAttrHandler OnCoinLevelIDChange;

	public int hp
	{
		get { return GetValue(1001); }
		set { SetValue(1001, value); }
	}
	public int hpLmt
	{
		get { return GetValue(1002); }
	}
	public int hpLmtBase
	{
		get { return GetValue(10020); }
		set { SetValue(10020, value); }
	}
	public int hpLmtAdd
	{
		get { return GetValue(10021); }
		set { SetValue(10021, value); }
	}
	public int moveSpeed
	{
        get { return GetValue(1003); }
	}
    public int moveSpeedBase
    {
        get { return GetValue(10030); }
        set { SetValue(10030, value); }
    }
    public int moveSpeedAdd
    {
        get { return GetValue(10031); }
        set { SetValue(10031, value); }
    }
	public int rotateSpeed
	{
		get { return GetValue(1004); }
		set { SetValue(1004, value); }
	}
	public int attack
	{
        get { return GetValue(1005); }
	}
    public int attackBase
    {
        get { return GetValue(10050); }
        set { SetValue(10050, value); }
    }
    public int attackAdd
    {
        get { return GetValue(10051); }
        set { SetValue(10051, value); }
    }
    public int defenceReduce
	{
        get { return GetValue(1006); }
    }
    public int defenceReduceBase
    {
        get { return GetValue(10060); }
        set { SetValue(10060, value); }
    }
    public int defenceReduceAdd
    {
        get { return GetValue(10061); }
        set { SetValue(10061, value); }
    }
	public int aiRange
	{
		get { return GetValue(1007); }
		set { SetValue(1007, value); }
	}
	public int energy
	{
		get { return GetValue(1008); }
		set { SetValue(1008, value); }
	}
	public int coin
	{
		get { return GetValue(1016); }
		set { SetValue(1016, value); }
	}
	public int coinLossRate
	{
		get { return GetValue(1018); }
		set { SetValue(1018, value); }
	}
	public int coinLossMin
	{
		get { return GetValue(1019); }
		set { SetValue(1019, value); }
	}
	public int coolDown
	{
		get { return GetValue(1022); }
    }
    public int coolDownBase
    {
        get { return GetValue(10220); }
        set { SetValue(10220, value); }
    }
    public int coolDownAdd
    {
        get { return GetValue(10221); }
        set { SetValue(10221, value); }
    }
    public int coinLevelID
	{
		get { return GetValue(1023); }
		set { SetValue(1023, value); }
	}
	public int attackSpeed
	{
		get { return GetValue(1024); }
		set { SetValue(1024, value); }
	}
    /// <summary>
    /// Routes container changes to the event for the matching key; changes to any other key raise
    /// none of these three events.
    /// </summary>
    private void OnSelfValueChange(int key, int oldValue, int newValue)
	{
		if (key == 1001)
		{
			if (OnHpChange != null)
			{
				OnHpChange(oldValue, newValue);
			}
		}
		else if (key == 1016)
		{
			if (OnCoinChange != null)
			{
				OnCoinChange(oldValue, newValue);
			}
		}
		else if (key == 1023)
		{
			if (OnCoinLevelIDChange != null)
			{
				OnCoinLevelIDChange(oldValue, newValue);
			}
		}
	}

    public override void SetValue(int key, int value)
    {
        switch(key)
        {
            case 1001:
                // Capped by the current hpLmt. Example: with hpLmt 1200, setting 1500 stores 1200.
                // There is no lower bound, so hp can go below 0.
                if (value > hpLmt)
                {
                    value = hpLmt;
                }
                break;
            case 1016:
                if (value < 0)
                {
                    value = 0;
                }
                break;
            case 1022:
                // Key 1022 backs coolDown, so a derived value such as base 9000 plus add 2000 is
                // stored as 10000.
                value = CMath.Clamp(value, 0, 10000);
                break;
        }
        base.SetValue(key, value);
    }

	public override void Clear()
	{
		base.Clear();
		// Handlers are dropped after base.Clear, so these three events are cleared even if
		// base.Clear raises nothing.
		OnHpChange = null;
		OnCoinChange = null;
        OnCoinLevelIDChange = null;
	}

	/// <summary>
	/// Gives the base container the frame-sync clock instead of real time.
	/// </summary>
	protected override int GetTime()
	{
		return FrameSyncSys.time;
	}
}
