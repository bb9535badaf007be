/*
 * Builds a text snapshot per logic frame for comparing game state. Each snapshot holds the events
 * recorded for that frame plus the state of every unit in the blue, red and neutral camps, the
 * items, the PvP tool and core gameplay, and stores an MD5 of the state part. FrameSyncSys calls
 * ReqFrameState on online frames while monitoring is on, and every 20th frame the whole dictionary
 * is passed to the network executor with a frame range. SaveFrameData writes all stored text to a
 * file and halts generation until Init runs again.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;
using UnityEngine;

public class GameFrameState : Singleton<GameFrameState> {
    /// <summary>
    /// Keyed by frame id; entries leave only through Init or Clear, so it grows with the match.
    /// </summary>
    private Dictionary<int, FrameData> m_dicFrameState = new Dictionary<int, FrameData>();
    private StringBuilder m_strBuilder = new StringBuilder();

    private bool m_bNeedGenFrame = true;

    public GameFrameState() {
    }

    public void ReqFrameState(int nCurFrame) {
        if (CGameRoot.instance.mMonitorFrameState && m_bNeedGenFrame) {
            GenFrameState(nCurFrame);
            // At frame 40, for example, the range 20 to 40 is requested; frame 0 never triggers a
            // request.
            if (nCurFrame > 0 && nCurFrame % 20 == 0) {
                Singleton<NetSys>.instance.msgExecute.ReqFrameState(m_dicFrameState, nCurFrame - 20, nCurFrame);
            }
        }
    }

    public void Init() {
        m_dicFrameState.Clear();
        m_bNeedGenFrame = true;
    }

    public void Clear() {
        m_dicFrameState.Clear();
        m_bNeedGenFrame = false;
    }

    public void AddFrameEvent(int nFrameId, string strEvent) {
        FrameData fdata;
        // Events can arrive before the frame's snapshot exists, so the entry is created lazily
        // here and in GenFrameState.
        if (!m_dicFrameState.TryGetValue(nFrameId, out fdata)) {
            fdata = new FrameData();
            fdata.mLstEvent = new List<string>();
            fdata.mFrameId = nFrameId;
            m_dicFrameState.Add(nFrameId, fdata);
        }
        fdata.mLstEvent.Add(strEvent);
    }

    public void GenFrameState(int nFrameId) {
        FrameData fdata;
        if (!m_dicFrameState.TryGetValue(nFrameId, out fdata)) {
            fdata = new FrameData();
            fdata.mLstEvent = new List<string>();
            fdata.mFrameId = nFrameId;
            m_dicFrameState.Add(nFrameId, fdata);
        }

        m_strBuilder.Remove(0, m_strBuilder.Length);
        m_strBuilder.AppendLine();
        m_strBuilder.AppendLine(nFrameId.ToString());
        for (int idx = 0; idx != fdata.mLstEvent.Count; ++idx) {
            m_strBuilder.AppendLine(fdata.mLstEvent[idx]);
        }
        // Event text is captured separately so it stays out of the hash below.
        string strFrameEvents = m_strBuilder.ToString();

        m_strBuilder.Remove(0, m_strBuilder.Length);
        
        // A camp that does not exist is skipped; camps are always written in blue, red, neutral
        // order.
        BattleCamp campBlue = Singleton<BattleScene>.instance.GetBattleCamp(ECamp.EBlue);
        if (campBlue != null) {
            var dicUnits = campBlue.mDicAllUnit;
            foreach (var itPair in dicUnits) {
                m_strBuilder.AppendLine(itPair.Value.unitFrameState.GetState());
            }
        }

        BattleCamp campRed = Singleton<BattleScene>.instance.GetBattleCamp(ECamp.ERed);
        if (campRed != null) {
            var dicUnits = campRed.mDicAllUnit;
            foreach (var itPair in dicUnits) {
                m_strBuilder.AppendLine(itPair.Value.unitFrameState.GetState());
            }
        }

        BattleCamp campNeutral = Singleton<BattleScene>.instance.GetBattleCamp(ECamp.ENeutral);
        if (campNeutral != null) {
            var dicUnits = campNeutral.mDicAllUnit;
            foreach (var itPair in dicUnits) {
                m_strBuilder.AppendLine(itPair.Value.unitFrameState.GetState());
            }
        }

        m_strBuilder.AppendLine(Singleton<BattleScene>.instance.GetItemState());

        m_strBuilder.AppendLine(PvpTool.GetPvpToolState());

        if (BattleInfo.coreGaming != null) {
            m_strBuilder.AppendLine(BattleInfo.coreGaming.GetState());
        }

        string strUnitStates = m_strBuilder.ToString();

        // The hash covers only unit, item, tool and core state, while mData also carries the event
        // lines in front.
        fdata.mMd5 = CUility.MD5String(strUnitStates);
        fdata.mData = strFrameEvents + strUnitStates;
        m_dicFrameState[nFrameId] = fdata;
    }
    //-----------查看FrameData数据-------------
    public void SaveFrameData(uint nErrorId) {
        string file = Application.dataPath + "/../FrameData.txt";
        if (!File.Exists(file))
        {
            using (File.Create(file))
            {
            }              
        }
        // WriteAllText replaces any earlier contents, and the header uses integer division, so an
        // id of 105 prints Time:5.
        File.WriteAllText(file, "Time:"+nErrorId/20 + "  ErrorId:"+nErrorId);
        foreach (var itPair in m_dicFrameState) {
            File.AppendAllText(file, itPair.Value.mData);
        }
        Debug.Log("Save FrameData Success");

        // No further snapshots are generated after a dump until Init.
        m_bNeedGenFrame = false;
    }
}
