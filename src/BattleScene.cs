/*
 * Keeps the state of one battle: units grouped by camp, teams, dropped items, and the map areas
 * (grass, revive, battle, birth and normal areas), plus the A* map and path finder. Init must run
 * first: it prepares the object pools, reads the scene row that the area classes take their buff
 * lists and effects from, loads the map and subscribes Update to the frame sync tick. Units enter
 * through the Create methods, which draw from the pools and register in OnAddUnit; RemoveUnit, the
 * team methods and the item methods keep the camp and team dictionaries and the lists in step and
 * dispatch an event for each change. Clear unsubscribes and empties every collection for the next
 * battle.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine.SceneManagement;

/// <summary>
/// 战斗场景
/// </summary>
public class BattleScene : Singleton<BattleScene>
{
    private NormalArea m_cNormalArea;
    /// <summary>
    /// 英雄列表
    /// </summary>
    private List<Hero> m_lstHero = new List<Hero>();
    public List<Hero> lstHero { get { return m_lstHero; } }
    /// <summary>
    /// 阵营单位
    /// </summary>
    private Dictionary<ECamp, BattleCamp> m_dicBattleCamp = new Dictionary<ECamp, BattleCamp>();
    /// <summary>
    /// 战斗队伍
    /// </summary>
    private Dictionary<int, BattleTeam> m_dicBattleTeam = new Dictionary<int, BattleTeam>();
	/// <summary>
    /// 战斗队伍数量
    /// </summary>
	public int battleTeamCount
	{
		get { return m_dicBattleTeam.Count; }
	}
    /// <summary>
    /// Only items passed to OnAddItem appear here; CreateFood does not add the food it makes.
    /// </summary>
    private List<Item> m_cListItems = new List<Item>();
    /// <summary>
    /// 草丛列表
    /// </summary>
    private List<Grass> m_lstGrass = new List<Grass>();
    private List<ReviveArea> m_lstReviveArea = new List<ReviveArea>();
    public List<ReviveArea> lstReviveArea { get { return m_lstReviveArea; } }
	/// <summary>
	/// 战斗区域
	/// </summary>
	private List<BattleArea> m_lstBattleArea = new List<BattleArea>();
	/// <summary>
	/// 战斗区域
	/// </summary>
	public List<BattleArea> lstBattleArea { get { return m_lstBattleArea; } }
    /// <summary>
    /// 普通区域
    /// </summary>
    public NormalArea normalArea { get { return m_cNormalArea; } }

    /// <summary>
    /// 出生地
    /// </summary>
    private List<BornArea> m_lstBornArea = new List<BornArea>();
    public List<BornArea> lstBornArea { get { return m_lstBornArea; } }
    /// <summary>
    /// 主角
    /// </summary>
    private uint m_unMainHeroId = 0;
    public uint mainHeroId { get { return m_unMainHeroId; } }
    private Hero m_cMainHero;
    public Hero mainHero { get { return m_cMainHero; } }

    private Transform m_cUnitRoot;

    private Transform m_cDropRoot;
    private Map m_cMap;
    public Map map { get { return m_cMap; } }
    private PathFinding m_cPathFind;
    public PathFinding pathFind { get { return m_cPathFind; } }

    public bool mNeedRunAI = false;
    private ResTable.ResScene m_cSceneData;
    public ResTable.ResScene sceneData { get { return m_cSceneData; } }

    /// <summary>
    /// Creates the root on first use. Unity's == reports a destroyed object as null, so a root that
    /// was destroyed is also created again.
    /// </summary>
    public Transform GetUnitRoot()
    {
        if (null == m_cUnitRoot)
        {
            var cUnitRoot = new GameObject();
            cUnitRoot.name = "UnitRoot";
            m_cUnitRoot = cUnitRoot.transform;
            m_cUnitRoot.position = Vector3.zero;
            m_cUnitRoot.localScale = Vector3.one;
        }
        return m_cUnitRoot;
    }
    /// <summary>
    /// Made on first use, in the same way as GetUnitRoot.
    /// </summary>
    public Transform GetItemRoot()
    {
        if (null == m_cDropRoot)
        {
            var cDropRoot = new GameObject();
            cDropRoot.name = "ItemRoot";
            m_cDropRoot = cDropRoot.transform;
            m_cDropRoot.position = Vector3.zero;
            m_cDropRoot.localScale = Vector3.one;
        }
        return m_cDropRoot;
    }
    /// <summary>
    /// Must run before units are created or areas are entered, since the Create methods take
    /// objects from these pools and the area classes read sceneData.
    /// </summary>
    public void Init()
    {
        m_unMainHeroId = 0;

        mNeedRunAI = false;
        // 对象池初始化
        Singleton<CObjectPool<Hero>>.instance.Init(2);
        Singleton<CObjectPool<Soldier>>.instance.Init(30);
        Singleton<CObjectPool<Food>>.instance.Init(100);
        Singleton<CObjectPool<Buff>>.instance.Init(20);
        Singleton<CObjectPool<Halo>>.instance.Init(10);
        Singleton<CObjectPool<DamageInfo>>.instance.Init(20);

        // Every area class reads its buff id lists and effect names from this row when a unit
        // enters or leaves.
        m_cSceneData = DataReader<ResTable.ResScene>.Get(BattleInfo.sceneId);

		InitAStarData();
        // StopUpdate removes this subscription again; without it Update would keep running on each
        // frame sync tick after the battle ends.
        FrameSyncSys.FrameSyncHandler cFrameSyncHandler = new FrameSyncSys.FrameSyncHandler(Update);
        Singleton<FrameSyncSys>.instance.OnFrameSyncUpdate += cFrameSyncHandler;   // 注册
    }

    /// <summary>
    /// 增加主角
    /// </summary>
    /// <param name="unId"></param>
    /// <param name="nResId"></param>
    /// <param name="camp"></param>
    /// <param name="sPos"></param>
	/// <param name="sForward"></param>
	public Hero CreateMainHero(ulong userId, string userName, uint unId, int nResId, ECamp eCamp, SVector3 sPos, SVector3 sForward)
    {
        // The id is set before CreateHero, so listeners to OnUnitAdd can already match mainHeroId,
        // although mainHero is still unset at that point.
        m_unMainHeroId = unId;
        m_cMainHero = CreateHero(userId, userName, unId, nResId, eCamp, sPos, sForward);
        
        Singleton<EventSys>.instance.Dispatch(EEventType.OnMainHeroUpdate, null);
        ChaseCamera cCamera = Singleton<ChaseCamera>.instance;
        cCamera.SetFllower(m_cMainHero, 0);
        return m_cMainHero;
    }
    /// <summary>
    /// 增加英雄
    /// </summary>
    /// <param name="unId"></param>
    /// <param name="nResId"></param>
    /// <param name="camp"></param>
    /// <param name="sPos"></param>
    /// <param name="sForward"></param>
    public Hero CreateHero(ulong userId, string userName, uint unId, int nResId, ECamp eCamp, SVector3 sPos, SVector3 sForward)
    {
        Hero cHero = Singleton<CObjectPool<Hero>>.instance.GetObject();
        cHero.Init(unId, nResId, EUnitType.EHero, eCamp, sPos, sForward);
        cHero.userId = userId;
        cHero.name = userName;
        OnAddUnit(cHero);
        return cHero;
    }
    /// <summary>
    /// Same path as CreateHero without the user fields; soldiers are not added to the hero list.
    /// </summary>
    public Soldier CreateSolider(uint unId, int nResId, ECamp eCamp, SVector3 sPos, SVector3 sForward)
    {
        Soldier cSoldier = Singleton<CObjectPool<Soldier>>.instance.GetObject();
        cSoldier.Init(unId, nResId, EUnitType.ESoldier, eCamp, sPos, sForward);
        OnAddUnit(cSoldier);
        return cSoldier;
    }


    /// <summary>
    /// Only takes and sets up a pooled food; OnAddItem must be called for it to be tracked, counted
    /// and returned to the pool by RemoveItem.
    /// </summary>
    public Food CreateFood(uint unId, int resId, SVector3 sPos)
    {
        Food cFood = Singleton<CObjectPool<Food>>.instance.GetObject();
        cFood.Init(unId, resId, EItemType.EFood, sPos);
        return cFood;
    }

	/// <summary>
	/// 增加草丛区域
	/// </summary>
	public Grass CreateGrass(byte btId)
	{
        Grass cGrass = new Grass(btId);
        m_lstGrass.Add(cGrass);
        return cGrass;
	}


    /// <summary>
    /// 获取Grass
    /// </summary>
    /// <param name="nId"></param>
    public Grass GetGrass(int nId)
    {
        // Returns null when no grass has that id.
        return m_lstGrass.Find((Grass cGrass) => { return (cGrass.id == nId); });
    }

    /// <summary>
    /// 设置单位队伍
    /// </summary>
    /// <param name="unit"></param>
    /// <param name="teamId"></param>
    /// <param name="isCaptain"></param>
    public void SetUnitTeam(Unit unit, int teamId, bool isCaptain = false)
    {
        // If the unit is already in this team the call does nothing, so isCaptain is ignored in
        // that case.
        if (unit.teamId == teamId)
        {
            return;
        }

        // 先移除队伍
        if (unit.hasTeam)
        {
            RemoveUnitTeam(unit);
        }

        bool isCreate = false;
        // 创建队伍
        BattleTeam battleTeam = null;
        // Only positive ids make a team; for other ids battleTeam stays null and no team events
        // except OnUnitTeamChange are sent.
        if (teamId > 0)
        {
            battleTeam = GetBattleTeam(teamId);
            if (battleTeam == null)
            {
                battleTeam = new BattleTeam(teamId);
                m_dicBattleTeam.Add(battleTeam.teamId, battleTeam);
                isCreate = true;
            }
            battleTeam.Add(unit);
            if (isCaptain)
            {
                battleTeam.ChangeCaptain(unit);
            }
        }
        // The unit's own team fields are set for every teamId, including values of zero or less.
        unit.SetTeam(teamId, isCaptain);
        // 通知队伍创建
        if (isCreate)
        {
            Singleton<EventSys>.instance.Dispatch(EEventType.OnUnitTeamCreate, battleTeam);
        }
        // 通知队员信息修改
        Singleton<EventSys>.instance.Dispatch(EEventType.OnUnitTeamChange, unit);
    }
    /// <summary>
    /// 队伍解散
    /// </summary>
    /// <param name="teamId"></param>
    public List<Unit> DissolveUnitTeam(int teamId)
    {
        var battleTeam = GetBattleTeam(teamId);
        List<Unit> lstUnit = null;
        if(battleTeam != null)
        {
            for (int i = 0, nTemp = battleTeam.teamCount; i < nTemp; ++i)
            {
                var cUnit = battleTeam.lstTeam[i];
                cUnit.SetTeam(-1, false);
                // 通知队员信息修改
                Singleton<EventSys>.instance.Dispatch(EEventType.OnUnitTeamChange, cUnit);
            }
            m_dicBattleTeam.Remove(teamId);
            // 通知队伍解散
            Singleton<EventSys>.instance.Dispatch(EEventType.OnUnitTeamRemove, battleTeam);
            // The list is taken before Clear, which only sets the team's field to null, so the
            // returned list still holds the members.
            lstUnit = battleTeam.lstTeam;
            battleTeam.Clear();
        }
        return lstUnit;
    }

    /// <summary>
    /// Replaces any earlier normal area, dropping the units it was tracking.
    /// </summary>
    public void InitNormalArea()
    {
        m_cNormalArea = new NormalArea();
    }

	/// <summary>
	/// Like the other area lists, ids are not checked for duplicates and the Get method returns the
	/// first match.
	/// </summary>
	public ReviveArea CreateReviveArea(byte btId)
	{
        ReviveArea cReviveArea = new ReviveArea(btId);
        m_lstReviveArea.Add(cReviveArea);
        return cReviveArea;
	}

    /// <summary>
    /// 获取复活区域
    /// </summary>
    /// <param name="nId"></param>
    public ReviveArea GetReviveArea(int nId)
    {
        return m_lstReviveArea.Find((ReviveArea cArea) => { return (cArea.id == nId); });
    }
	/// <summary>
	/// 增加战斗区域
	/// </summary>
	public BattleArea CreateBattleArea(byte btId)
	{
		BattleArea cBattleArea = new BattleArea(btId);
		m_lstBattleArea.Add(cBattleArea);
		return cBattleArea;
	}

	/// <summary>
	/// 获取战斗区域
	/// </summary>
	/// <param name="nId"></param>
	public BattleArea GetBattleArea(int nId)
	{
		return m_lstBattleArea.Find((BattleArea cArea) => { return (cArea.id == nId); });
	}
    /// <summary>
    /// 增加出生地
    /// </summary>
    /// <param name="btCampId"></param>
    public BornArea CreateBornArea(byte btCampId)
    {
        BornArea cBornArea = new BornArea(btCampId);
        m_lstBornArea.Add(cBornArea);
        return cBornArea;
    }

    /// <summary>
    /// Matches on the camp byte given to CreateBornArea, not on an id.
    /// </summary>
    public BornArea GetBornArea(byte campType)
    {
        return m_lstBornArea.Find((BornArea cArea) => { return (cArea.campType == campType); });
    }

    /// <summary>
    /// 场景更新
    /// </summary>
    /// <param name="nMillisecond"></param>
    public void Update(int nMillisecond)
    {
        foreach (var cValue in m_dicBattleCamp)
        {
            cValue.Value.Update(nMillisecond);
        }
    }

    /// <summary>
    /// A new delegate for the same instance method compares equal to the one added in Init, so the
    /// -= removes that subscription.
    /// </summary>
    public void StopUpdate()
    {
        FrameSyncSys.FrameSyncHandler cFrameSyncHandler = new FrameSyncSys.FrameSyncHandler(Update);
        Singleton<FrameSyncSys>.instance.OnFrameSyncUpdate -= cFrameSyncHandler;   // 注册
    }

    /// <summary>
    /// Resets the scene for the next battle: stops updates, clears each team and camp before
    /// dropping them, and removes every item so food returns to its pool.
    /// </summary>
    public void Clear()
    {
        StopUpdate();
        // 移除所有单位
        m_lstHero.Clear();

        foreach (var cValue in m_dicBattleTeam)
        {
            cValue.Value.Clear();
        }
        m_dicBattleTeam.Clear();

        foreach (var cValue in m_dicBattleCamp)
        {
            cValue.Value.Clear();
        }
        m_dicBattleCamp.Clear();
        m_cUnitRoot = null;
        m_cMainHero = null;
		// Walks backwards because RemoveItem takes each item out of m_cListItems during the loop.
		for (int i = m_cListItems.Count - 1; i > -1; i--)
		{
			RemoveItem(m_cListItems[i]);
		}
        m_cListItems.Clear();
        m_lstGrass.Clear();
		m_lstReviveArea.Clear();
		m_lstBattleArea.Clear();
        m_lstBornArea.Clear();
    }

    /// <summary>
    /// 获取阵营
    /// </summary>
    /// <param name="eCamp"></param>
    /// <returns></returns>
    public BattleCamp GetBattleCamp(ECamp eCamp)
    {
        BattleCamp cCamp = null;
        if (!m_dicBattleCamp.TryGetValue(eCamp, out cCamp))
        {
            return null;
        }
        return cCamp;
    }

    /// <summary>
    /// 队伍
    /// </summary>
    /// <param name="teamId"></param>
    public BattleTeam GetBattleTeam(int teamId)
    {
        BattleTeam battlerTeam = null;
        m_dicBattleTeam.TryGetValue(teamId, out battlerTeam);
        return battlerTeam;
    }

    /// <summary>
    /// An id of zero returns null at once; other ids are looked up in each camp until one holds the
    /// unit.
    /// </summary>
    public Unit GetUnit(uint unId)
    {
        if (unId <= 0)
        {
            return null;
        }
        foreach (var cValue in m_dicBattleCamp)
        {
            var cUnit = cValue.Value.Get(unId);
            if (cUnit != null)
            {
                return cUnit;
            }
        }
        return null;
    }

    /// <summary>
    /// A user id of zero returns null; otherwise the camps are searched in turn as in GetUnit.
    /// </summary>
    public Unit GetUnitByUserId(ulong userId)
    {
        if (userId <= 0)
        {
            return null;
        }
        foreach (var cValue in m_dicBattleCamp)
        {
            var cUnit = cValue.Value.GetByUserId(userId);
            if (cUnit != null)
            {
                return cUnit;
            }
        }
        return null;
    }
    /// <summary>
    /// Takes a unit out of its team, its camp and the hero list and dispatches OnUnitRemove. A unit
    /// whose camp was never registered is left untouched.
    /// </summary>
    public void RemoveUnit(Unit cUnit)
    {
        BattleCamp cCamp = null;
        if (!m_dicBattleCamp.TryGetValue(cUnit.camp, out cCamp))
        {
            return;
        }
        // The main hero reference is cleared and announced before the unit leaves its team and
        // camp.
        if (cUnit == mainHero)
        {
            m_cMainHero = null;
            Singleton<EventSys>.instance.Dispatch(EEventType.OnMainHeroUpdate, null);
        }
        // 从队伍中移除
        RemoveUnitTeam(cUnit);
        cCamp.Remove(cUnit);
        if (cUnit.unitType == EUnitType.EHero)
        {
            m_lstHero.Remove((Hero)cUnit);
        }
        Singleton<EventSys>.instance.Dispatch(EEventType.OnUnitRemove, cUnit);
    }
    /// <summary>
    /// 从队伍中移除
    /// </summary>
    /// <param name="cUnit"></param>
    private void RemoveUnitTeam(Unit cUnit)
    {
        if (cUnit.hasTeam)
        {
            int teamId = cUnit.teamId;
            BattleTeam cTeam = GetBattleTeam(cUnit.teamId);
            if (cTeam.teamCount == 1)
            {
                //　解散队伍
                DissolveUnitTeam(teamId);
            }
            else
            {
                cUnit.SetTeam(-1, false);
                cTeam.Remove(cUnit);
                // 通知队员信息修改
                Singleton<EventSys>.instance.Dispatch(EEventType.OnUnitTeamChange, cUnit);
            }
        }
    }
    /// <summary>
    /// Creates the camp on the first unit of that camp, then adds the unit; heroes are also kept in
    /// m_lstHero for lstHero.
    /// </summary>
    private void OnAddUnit(Unit cUnit)
    {
        BattleCamp cCamp = null;
        if (!m_dicBattleCamp.TryGetValue(cUnit.camp, out cCamp))
        {
            cCamp = new BattleCamp();
            m_dicBattleCamp.Add(cUnit.camp, cCamp);
        }
        cCamp.Add(cUnit);

        if (cUnit.unitType == EUnitType.EHero)
        {
            m_lstHero.Add((Hero)cUnit);
        }
        Singleton<EventSys>.instance.Dispatch(EEventType.OnUnitAdd, cUnit);
    }
    //获取场景里的英雄数量
    public int GetSceneHeroNum()
    {
        int nHeroNum = 0;
        foreach (var cValue in m_dicBattleCamp)
        {
            nHeroNum += cValue.Value.GetHeroCount();
        }
        return nHeroNum;
    }

    /// <summary>
    /// Raised for every item passed to OnAddItem and lowered only when RemoveItem actually removes
    /// one, whatever the item type.
    /// </summary>
    int m_cCurFoodNum = 0;

    public void OnAddItem(Item cItem)
    {
        ++m_cCurFoodNum;
        m_cListItems.Add(cItem);
        Singleton<EventSys>.instance.Dispatch(EEventType.OnItemAdd, cItem);
    }
    /// <summary>
    /// Does nothing for an item not in the list, so the count and event stay in step. Only food
    /// items go back to their pool, after OnItemRemove is dispatched.
    /// </summary>
    public void RemoveItem(Item cItem)
    {
        EItemType type = cItem.itemType;
        if (m_cListItems.Remove(cItem))
        {
            --m_cCurFoodNum;
            Singleton<EventSys>.instance.Dispatch(EEventType.OnItemRemove, cItem);
			if (type == EItemType.EFood)
			{
				Singleton<CObjectPool<Food>>.instance.SaveObject((Food)cItem);
			}
        }
    }
    /// <summary>
    /// Removes only the first match found from the end of the list.
    /// </summary>
    public void RemoveItem(uint id)
    {
        for (int i = m_cListItems.Count - 1; i > -1; i--)
        {
            if (m_cListItems[i].id == id)
            {
                RemoveItem(m_cListItems[i]);
                break;
            }
        }
    }
    public Item GetItem(uint id)
    {
        for (int i = m_cListItems.Count - 1; i > -1; i--)
        {
            if (m_cListItems[i].id == id)
            {
                return m_cListItems[i];
            }
        }
        return null;
    }
    /// <summary>
    /// Returns the live list, so changes by the caller affect the scene's items.
    /// </summary>
    public List<Item> GetAllItems()
    {
        return m_cListItems;
    }

    public int curFoodNum
    {
        get { return m_cCurFoodNum; }
    }

    /// <summary>
    /// Builds a text line per item with id, resId and position, reusing one StringBuilder that is
    /// emptied first.
    /// </summary>
    public string GetItemState()
    {
        s_strBuilder.Remove(0, s_strBuilder.Length);
        for (int i = 0; i != m_cListItems.Count; ++i)
        {
            Item cItem = m_cListItems[i];
            s_strBuilder.Append("Food Id:");
            s_strBuilder.Append(cItem.id);
            s_strBuilder.Append("Food defineId:");
            s_strBuilder.Append(cItem.resId);
            s_strBuilder.Append("  Pos:");
            s_strBuilder.Append(cItem.curPosition);
            s_strBuilder.AppendLine();
        }
        return s_strBuilder.ToString();
    }

    StringBuilder s_strBuilder = new StringBuilder();

	/// <summary>
	/// Reads the A* data named after the active Unity scene from the MapConfig folder, parses its
	/// areas, and builds the path finder on that map.
	/// </summary>
	private void InitAStarData()
	{
        string strResPath = "MapConfig/" + SceneManager.GetActiveScene().name + "_AStarData.txt";
		TextAsset cTextAsset = Singleton<CResourceSys>.instance.Load(EResType.EConfig, strResPath) as TextAsset;
		
        m_cMap = new Map();
        m_cMap.LoadMapFile(cTextAsset.bytes);
        m_cMap.ParseArea();

        m_cPathFind = new PathFinding(m_cMap);
	}
}

/// <summary>
/// 战斗队伍
/// </summary>
public class BattleTeam
{
    /// <summary>
    /// Holds the members of one team and its captain; BattleScene creates and removes teams through
    /// SetUnitTeam, RemoveUnitTeam and DissolveUnitTeam.
    /// </summary>
    public BattleTeam(int teamId)
    {
        this.teamId = teamId;
        m_lstTeam = new List<Unit>();
    }

    /// <summary>
    /// 团队队长
    /// </summary>
    public Unit captain { get; private set; }
    /// <summary>
    /// 团队id
    /// </summary>
    public int teamId { get; private set; }
    /// <summary>
    /// 队伍成员
    /// </summary>
    private List<Unit> m_lstTeam;
    public int teamCount { get { return m_lstTeam.Count; } }
    public List<Unit> lstTeam { get { return m_lstTeam; } }
    /// <summary>
    /// The captain changes only if the unit is already a member, matched by id.
    /// </summary>
    public void ChangeCaptain(Unit unit)
    {
        if(Get(unit.id) != null)
        {
            captain = unit;
        }
    }
    /// <summary>
    /// Returns false for null or for a unit whose id is already a member, so each id appears at
    /// most once.
    /// </summary>
    public bool Add(Unit cUnit)
    {
        if (cUnit == null || Get(cUnit.id) != null)
        {
            return false;
        }
        m_lstTeam.Add(cUnit);
        return true;
    }
    public Unit Get(uint unId)
    {
        for(int i = 0; i < m_lstTeam.Count; i++)
        {
            if(m_lstTeam[i].id == unId)
            {
                return m_lstTeam[i];
            }
        }
        return null;
    }
    /// <summary>
    /// If the captain leaves, captaincy passes to the first other member; with no other member the
    /// captain is left unchanged. The member is then removed by id.
    /// </summary>
    public void Remove(Unit cUnit)
    {
        if(cUnit == null)
        {
            return;
        }
        if(cUnit == captain)
        {
            for(int i = 0; i < m_lstTeam.Count; i++)
            {
                if(captain != m_lstTeam[i])
                {
                    ChangeCaptain(m_lstTeam[i]);
                    break;
                }
            }
        }
        for(int i = m_lstTeam.Count - 1; i > -1; i--)
        {
            if(m_lstTeam[i].id == cUnit.id)
            {
                m_lstTeam.RemoveAt(i);
                break;
            }
        }
    }
    /// <summary>
    /// Sets the member list to null rather than emptying it, so a list handed out earlier keeps its
    /// contents.
    /// </summary>
    public void Clear()
    {
        captain = null;
        m_lstTeam = null;
    }
}


/// <summary>
/// 出生地
/// </summary>
public class BornArea
{
    /// <summary>
    /// The byte is later compared with each entering unit's camp to choose which buff list applies.
    /// </summary>
    public BornArea(byte btCampId)
    {
        m_btCampType = btCampId;
    }
    /// <summary>
    /// 阵营类型
    /// </summary>
    private byte m_btCampType;
    public byte campType { get { return m_btCampType; } }
    /// <summary>
    /// 区域
    /// </summary>
    private SRect m_sRect;
    public SRect rect { get { return m_sRect; } }
    /// <summary>
    /// 单位列表
    /// </summary>
    private List<Unit> m_lstUnit = new List<Unit>();

    /// <summary>
    /// Units already inside are ignored, so buffs are added once per stay. Each buff gets a new id
    /// from PvpTool.GenerateBuffId.
    /// </summary>
    public void UnitEnter(Unit cUnit)
    {
        if (m_lstUnit.Contains(cUnit))
        {
            return;
        }
        ////Buff
        var sceneData = BattleScene.instance.sceneData;
        // Units of this area's camp get the self camp buff list and all other units get the other
        // camp list; UnitLeave makes the same choice so it removes the same buffs.
        var buffIds = (byte)cUnit.camp == m_btCampType ? sceneData.born_area_self_camp_buffIds : sceneData.born_area_other_camp_buffIds;
        for(int i = 0; i < buffIds.Count; i++)
        {
            cUnit.unitBuff.Add(PvpTool.GenerateBuffId(), buffIds[i]);
        }
        m_lstUnit.Add(cUnit);
    }
    /// <summary>
    /// Removes buffs by resource id, using the same list that UnitEnter chose for this unit.
    /// </summary>
    public void UnitLeave(Unit cUnit)
    {
        if (!m_lstUnit.Contains(cUnit))
        {
            return;
        }

        ////无Buff
        var sceneData = BattleScene.instance.sceneData;
        var buffIds = (byte)cUnit.camp == m_btCampType ? sceneData.born_area_self_camp_buffIds : sceneData.born_area_other_camp_buffIds;
        for(int i = 0; i < buffIds.Count; i++)
        {
            cUnit.unitBuff.RemoveByResId(buffIds[i]);
        }
        m_lstUnit.Remove(cUnit);
    }
}

/// <summary>
/// 草丛
/// </summary>
public class Grass
{
    public Grass(byte btId)
    {
        m_btId = btId;
    }
    /// <summary>
    /// id
    /// </summary>
    private byte m_btId;
    public byte id { get { return m_btId; } }
    /// <summary>
    /// 单位列表
    /// </summary>
    private List<Unit> m_lstUnit = new List<Unit>();

    /// <summary>
    /// Another unit entering is hidden unless the main hero is in this same grass, in which case it
    /// is shown at half alpha. When the main hero enters, every unit already inside is shown at
    /// half alpha.
    /// </summary>
    public void UnitEnter(Unit cUnit)
    {
        if (m_lstUnit.Contains(cUnit))
        {
            return;
        }
        // The main hero is recognised here by id, while UnitLeave compares the unit with mainHero
        // by reference.
        if (BattleScene.instance.mainHeroId != cUnit.id)
        {
            Hero cMainHero = BattleScene.instance.mainHero;
            if (cMainHero == null)
            {
                cUnit.SetActive(false);
            }
            else if (cMainHero.grassId != m_btId)
            {
                cUnit.SetActive(false);
            }
            else
            {
                cUnit.unitView.SetAlpha(0.5f);
            }
        }
        else
        {
            // The main hero is not yet in the list, so this loop only covers units that entered
            // before it.
            for (int i = 0; i != m_lstUnit.Count; ++i)
            {
                Unit cTempUnit = m_lstUnit[i];
                cTempUnit.SetActive(true);
                cTempUnit.unitView.SetAlpha(0.5f);
            }
            cUnit.unitView.SetAlpha(0.5f);
        }
        m_lstUnit.Add(cUnit);
    }
    /// <summary>
    /// A leaving unit other than the main hero is shown again at full alpha. When the main hero
    /// leaves, all units inside go back to full alpha and the others are hidden.
    /// </summary>
    public void UnitLeave(Unit cUnit)
    {
        if (!m_lstUnit.Contains(cUnit))
        {
            return;
        }
        Hero cMainHero = BattleScene.instance.mainHero;
        if (cMainHero != cUnit)
        {
            cUnit.unitView.SetAlpha(1f);
            cUnit.SetActive(true);
        }
        else
        {
            for (int i = 0; i != m_lstUnit.Count; ++i)
            {
                Unit cTempUnit = m_lstUnit[i];
                cTempUnit.unitView.SetAlpha(1f);
                if (cTempUnit != cMainHero)
                {
                    cTempUnit.SetActive(false);
                }
            }
        }
        m_lstUnit.Remove(cUnit);
    }
}



/// <summary>
/// 非区域
/// </summary>
public class NormalArea
{
    public NormalArea()
    {
  
    }

    /// <summary>
    /// 单位列表
    /// </summary>
    private List<Unit> m_lstUnit = new List<Unit>();

    /// <summary>
    /// Adds the scene's normal area buffs once per stay, each with a new generated id; UnitLeave
    /// removes them by resource id.
    /// </summary>
    public void UnitEnter(Unit cUnit)
    {
        if (m_lstUnit.Contains(cUnit))
        {
            return;
        }
        //Buff
        var sceneData = BattleScene.instance.sceneData;
        for (int i = 0; i < sceneData.normal_area_buffIds.Count; i++)
        {
            cUnit.unitBuff.Add(PvpTool.GenerateBuffId(), sceneData.normal_area_buffIds[i]);
        }
        m_lstUnit.Add(cUnit);
    }
    public void UnitLeave(Unit cUnit)
    {
        if (!m_lstUnit.Contains(cUnit))
        {
            return;
        }
        //无Buff
        var sceneData = BattleScene.instance.sceneData;
        for (int i = 0; i < sceneData.normal_area_buffIds.Count; i++)
        {
            cUnit.unitBuff.RemoveByResId(sceneData.normal_area_buffIds[i]);
        }
        m_lstUnit.Remove(cUnit);
    }
}

/// <summary>
/// 复活区
/// </summary>
public class ReviveArea
{
    public ReviveArea(byte btId)
    {
        m_btId = btId;
    }
    private byte m_btId;
    public byte id { get { return m_btId; } }
    /// <summary>
    /// 区域
    /// </summary>
    private SRect m_sRect;
    public SRect rect { get { return m_sRect; } }
    /// <summary>
    /// 单位列表
    /// </summary>
    private List<Unit> m_lstUnit = new List<Unit>();
    public List<Unit> lstUnit { get { return m_lstUnit; } }
	public void SetRect(SRect rect)
	{
		m_sRect = rect;
	}

    /// <summary>
    /// Adds the revive area buffs once per stay, plays the enter effect at the configured hang
    /// point when one is set, and tells listeners when the main hero enters.
    /// </summary>
    public void UnitEnter(Unit cUnit)
    {
        if (m_lstUnit.Contains(cUnit))
        {
            return;
        }
        //Buff
        var sceneData = BattleScene.instance.sceneData;
        for (int i = 0; i < sceneData.revive_area_buffIds.Count; i++)
        {
            cUnit.unitBuff.Add(PvpTool.GenerateBuffId(), sceneData.revive_area_buffIds[i]);
        }
        // An empty effect name skips the effect; the buffs are still added.
        if (!string.IsNullOrEmpty(sceneData.join_revive_area_effect))
        {
            Transform transform = cUnit.unitView.unitHangPoint.GetTransform(sceneData.join_revive_area_effect_hangpoint);
            Singleton<EffectManager>.instance.Create(sceneData.join_revive_area_effect, true, transform);
        }
        m_lstUnit.Add(cUnit);
        if (BattleScene.instance.mainHero != null && cUnit.id == BattleScene.instance.mainHero.id)
        {
            Singleton<EventSys>.instance.Dispatch(EEventType.OnMainHeroJoinReviveArea, null);
        }
    }

    /// <summary>
    /// Removes the buffs, then the unit, then dispatches the main hero event, so listeners see the
    /// unit already out of lstUnit.
    /// </summary>
    public void UnitLeave(Unit cUnit)
    {
        if (!m_lstUnit.Contains(cUnit))
        {
            return;
        }
        //无Buff
        var sceneData = BattleScene.instance.sceneData;
        // The leave effect is skipped for a unit marked destroy, while its buffs are still removed
        // below.
        if (!cUnit.destroy && !string.IsNullOrEmpty(sceneData.leave_revive_area_effect))
        {
            Transform transform = cUnit.unitView.unitHangPoint.GetTransform(sceneData.leave_revive_area_effect_hangpoint);
            Singleton<EffectManager>.instance.Create(sceneData.leave_revive_area_effect, true, transform);
        }
        for (int i = 0; i < sceneData.revive_area_buffIds.Count; i++)
        {
            cUnit.unitBuff.RemoveByResId(sceneData.revive_area_buffIds[i]);
        }
        m_lstUnit.Remove(cUnit);
        if (BattleScene.instance.mainHero != null && cUnit.id == BattleScene.instance.mainHero.id)
        {
            Singleton<EventSys>.instance.Dispatch(EEventType.OnMainHeroLeaveReviveArea, null);
        }
    }
}
