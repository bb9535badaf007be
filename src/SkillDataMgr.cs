/*
 * Holds every loaded SkillData in one list looked up by mId, and preloads the effect prefabs a
 * skill needs. LoadData reads a single asset bundle from the resource cache root, deserializes
 * each asset into a SkillData using the extra types in arrExtTypes, and stores it through Add,
 * which refuses a second entry with the same id. PreLoadSkill walks a skill's phases, gathers
 * effect names from events, their affects and the start effects of buffs they add, then loads each
 * prefab and caches it under the effect root. Get is a linear scan used by both paths.
 */
using System;
using ResTable;

using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 技能数据管理
/// </summary>
public class SkillDataMgr : Singleton<SkillDataMgr>{
	/// <summary>
	/// Insertion-ordered; ids are kept unique by Add, not by the list.
	/// </summary>
	private List<SkillData> m_lstSkillData = new List<SkillData>();

    #region 加载数据
    public void LoadData()
    {
        // A missing bundle leaves the list as it was, with no error.
        AssetBundle cBundle = AssetBundle.LoadFromFile(CResourceSys.GetCacheRoot() + "config/skillconfig_b");
        if (null != cBundle)
        {
            string[] rs = cBundle.GetAllAssetNames();
            // Each asset in the bundle is treated as one serialized skill.
            for (int i = 0; i != rs.Length; ++i)
            {
                UnityEngine.Object loadobj = cBundle.LoadAsset(rs[i]);

                TextAsset asset = loadobj as TextAsset;
                // The raw bytes become a new SkillData object; arrExtTypes goes to the
                // deserializer as its extra type list.
                SkillData cSkillData = (SkillData)CUility.DeSerializerObjectFromBuff(asset.bytes, typeof(SkillData), SkillDataMgr.arrExtTypes);
                // A null result is skipped, so one asset that yields nothing does not stop the
                // rest.
                if (cSkillData != null)
                {
                    Add(cSkillData);
                }
            }
            // Unload(true) also releases the loaded assets; it runs only after every asset has
            // been turned into SkillData objects.
            cBundle.Unload(true);
        }
    }
	public void Add(SkillData cData){
		// The first entry with an id wins; a later duplicate is logged as an error and dropped.
		if (Get (cData.mId) != null) {
			Debug.LogError("技能id为"+cData.mId+"的技能已经存在！");
			return;
		}
		m_lstSkillData.Add (cData);
	}
	/// <summary>
	/// Removes by reference, not by id.
	/// </summary>
	public void Remove(SkillData cData){
		m_lstSkillData.Remove (cData);
	}
	/// <summary>
	/// Linear scan, so each lookup costs one pass over all loaded skills; returns null when the id
	/// is absent.
	/// </summary>
	public SkillData Get(int nId){
		for (int i = 0; i != m_lstSkillData.Count; ++i) {
			SkillData data = m_lstSkillData[i];
			if( data.mId == nId ){
				return data;
			}
		}
		return null;
	}
	public void Clear(){
		m_lstSkillData.Clear();
	}
    #endregion

    #region 技能预加载
    /// <summary>
    /// 预加载技能
    /// </summary>
    /// <param name="nId"></param>
    public void PreLoadSkill(int nId)
    {
        SkillData cSkillData = Get(nId);
        // An unknown id preloads nothing.
        if (cSkillData == null)
        {
            return;
        }

        // Names are collected first and loaded afterwards; the list is not de-duplicated, so a
        // name gathered twice goes through Load and Cache twice.
        List<string> lstEffectName = new List<string>();
        for (int i = 0; i != cSkillData.mLstPhaseData.Count; ++i)
        {
            SkillPhaseData cPhaseData = cSkillData.mLstPhaseData[i];
            for (int j = 0; j != cPhaseData.mLstEventData.Count; ++j)
            {
                PreLoadSkillEvent(lstEffectName,cPhaseData.mLstEventData[j]);
            }
            // End events of a phase can spawn effects too, so they are scanned like the main
            // events.
            for (int j = 0; j != cPhaseData.mLstEndEventData.Count; ++j)
            {
                PreLoadSkillEvent(lstEffectName, cPhaseData.mLstEndEventData[j]);
            }
        }

        for (int i = 0; i != lstEffectName.Count; ++i)
        {
            // Names are stored without extension; ".prefab" is appended here for the EEffect
            // resource lookup.
            UnityEngine.Object cObj = Singleton<CResourceSys>.instance.Load(EResType.EEffect, lstEffectName[i] + ".prefab");
            GameObject cEffect = Singleton<CGameObjectPool>.instance.Cache(cObj);
            // Cached objects are parented under the effect root.
            cEffect.transform.parent = Singleton<EffectManager>.instance.GetEffectRoot();
        }
    }
    /// <summary>
    /// 预加载技能事件
    /// </summary>
    /// <param name="lstEffectName"></param>
    /// <param name="cSkillEventData"></param>
    private void PreLoadSkillEvent(List<string> lstEffectName, SkillEventData cSkillEventData)
    {
        string strEffectName  = null;
        // These six event types keep an effect name in mParamer1.
        if (cSkillEventData.mType == ESkillEventType.EEffect ||
            cSkillEventData.mType == ESkillEventType.ECreateFlyTarget ||
            cSkillEventData.mType == ESkillEventType.ECreateFlyPosition ||
            cSkillEventData.mType == ESkillEventType.ECreateFlyForward ||
            cSkillEventData.mType == ESkillEventType.ECreateFlyForwardExplode ||
            cSkillEventData.mType == ESkillEventType.ECreateFlyForwardBack)
        {
            strEffectName = (string)cSkillEventData.mParamer1;
            if (!string.IsNullOrEmpty(strEffectName)){
                lstEffectName.Add(strEffectName);
            }
        }

        // A fixed-position fly object has a second effect name in mParamer6, collected in addition
        // to mParamer1.
        if (cSkillEventData.mType == ESkillEventType.ECreateFlyPosition)
        {
            strEffectName = (string)cSkillEventData.mParamer6;
            if(!string.IsNullOrEmpty(strEffectName)){
                lstEffectName.Add(strEffectName);
            }
        }

        // Each affect is checked against both types below.
        for (int k = 0; k != cSkillEventData.mLstAffectData.Count; ++k)
        {
            EventAffectData cEventAffectData = cSkillEventData.mLstAffectData[k];
            if (cEventAffectData.mType == EEventAffectType.EEffect)
            {
                strEffectName = (string)cEventAffectData.mParamer1;
                if (!string.IsNullOrEmpty(strEffectName)){
                    lstEffectName.Add(strEffectName);
                }
            }
            if (cEventAffectData.mType == EEventAffectType.EAddBuff)
            {
                // An add-buff affect carries up to four buff ids, one per parameter slot.
                PreLoadBuff(lstEffectName, (int)cEventAffectData.mParamer1);
                PreLoadBuff(lstEffectName, (int)cEventAffectData.mParamer2);
                PreLoadBuff(lstEffectName, (int)cEventAffectData.mParamer3);
                PreLoadBuff(lstEffectName, (int)cEventAffectData.mParamer4);
            }
        }
    }

    /// <summary>
    /// 预加载buff
    /// </summary>
    /// <param name="lstEffectName"></param>
    /// <param name="nBuffId"></param>
    private void PreLoadBuff(List<string> lstEffectName, int nBuffId)
    {
        // Ids of zero or less mark unused slots and are skipped.
        if (nBuffId <= 0)
        {
            return;
        }
        // Buff ids not found in the ResBuff table are skipped silently.
        ResBuff cResBuff = DataReader<ResBuff>.Get(nBuffId);
        if (cResBuff == null)
        {
            return;
        }
        // Only the buff's start effect is preloaded.
        if (!string.IsNullOrEmpty(cResBuff.start_effect_name))
        {
            lstEffectName.Add(cResBuff.start_effect_name);
        }
    }
    #endregion

    //扩展类型
    public static Type[] arrExtTypes = new Type[]{ typeof(ETargetType), typeof(ECastType), typeof(HitCountSelectType), 
        typeof(ESkillParamType), typeof(EFlushPosType), typeof(UnitLockType), typeof(EAffectTargetType), typeof(EConditionCompareType),
        typeof(EAimAssistSelectType)};
}
