// Stand-in for the game's battle server: auth check, heartbeat echo, the 50 ms frame stream with the
// players' inputs, entity creation, AI runner choice, checksum compare and the battle-end messages.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Proto;

namespace GameServer
{
    public class Player
    {
        public ulong mActId;
        public string mName;
        public int mCamp;
        public Session mSession;
        // Next frame id this player's connection has been sent.
        public int mSentFrame;
        public bool mDone;
    }

    /// <summary>
    /// One battle. Every entry point runs under LOCK, which the network threads and the frame timer
    /// share.
    /// </summary>
    public class Battle
    {
        public const int FRAME_MS = 50;
        public const int IDLE_RESET_MS = 30000;
        public static readonly object LOCK = new object();

        public const ulong ROBOT_ID_BASE = 1000000;
        private uint m_unHeroId;
        private int m_nRobots;
        private Dictionary<ulong, Player> m_dicPlayer = new Dictionary<ulong, Player>();
        private List<Player> m_lstPlayer = new List<Player>();
        private List<byte[]> m_lstPending = new List<byte[]>();
        private List<byte[]> m_lstHistory = new List<byte[]>();
        private Dictionary<uint, KeyValuePair<Player, string>> m_dicMd5 = new Dictionary<uint, KeyValuePair<Player, string>>();
        private bool m_bStarted;
        private int m_nFrameId;
        private Stopwatch m_cClock = new Stopwatch();
        private long m_lIdleSince = -1;
        private ulong m_ulAiRunner;

        public Battle(uint unHeroId, int nRobots = 0)
        {
            m_unHeroId = unHeroId;
            m_nRobots = nRobots;
            m_cClock.Start();
        }

        public void OnMessage(Session cSession, short nOpcode, byte[] arrBody)
        {
            GameOpcode eOpcode = (GameOpcode)nOpcode;
            if (eOpcode == GameOpcode.Msg_BatterHeartBeat)
            {
                cSession.Send(Packets.Immediate(nOpcode, arrBody));
            }
            else if (eOpcode == GameOpcode.C2S_AuthCheck)
            {
                C2S_AuthCheckData cReq = Packets.Decode<C2S_AuthCheckData>(arrBody);
                S2C_AuthCheckResultData cRes = new S2C_AuthCheckResultData();
                cRes.result = (int)(cReq.authCode != 0 ? AuthCheck.EAR_SUCCESS : AuthCheck.EAR_FAILED);
                cSession.Send(Packets.Immediate((short)GameOpcode.S2C_AuthCheckResult, Packets.Encode(cRes)));
                Console.WriteLine("auth " + cReq.actID + " code " + cReq.authCode + " -> " + cRes.result);
                if (cRes.result == (int)AuthCheck.EAR_SUCCESS)
                {
                    Join(cSession, cReq.actID);
                }
            }
            else if (cSession.mPlayer == null)
            {
                Console.WriteLine("opcode " + nOpcode + " before auth, dropped");
            }
            else if (nOpcode >= (short)GameOpcode.Msg_UnitMove && nOpcode <= (short)GameOpcode.Msg_UnitDoubleHitCastSpell)
            {
                // Inputs go back unchanged to everyone in the next frame.
                m_lstPending.Add(Packets.Sub(nOpcode, arrBody));
            }
            else if (eOpcode == GameOpcode.C2S_BattleCheckMD5)
            {
                CheckMd5(cSession.mPlayer, Packets.Decode<C2S_BattleCheckMD5Data>(arrBody));
            }
            else if (eOpcode == GameOpcode.C2S_BattleOver)
            {
                C2S_BattleOverData cMsg = Packets.Decode<C2S_BattleOverData>(arrBody);
                cSession.mPlayer.mDone = true;
                Console.WriteLine("battle over from " + cSession.mPlayer.mActId + ":" + Packets.Describe(cMsg.player_info_list));
            }
            else if (eOpcode == GameOpcode.C2S_TeamBattleOver)
            {
                C2S_TeamBattleOverData cMsg = Packets.Decode<C2S_TeamBattleOverData>(arrBody);
                cSession.mPlayer.mDone = true;
                Console.WriteLine("team battle over from " + cSession.mPlayer.mActId + ": blue " + cMsg.blue_camp_occupy +
                    " red " + cMsg.red_camp_occupy + Packets.Describe(cMsg.player_info_list));
            }
            else if (eOpcode == GameOpcode.C2S_ExitBattle)
            {
                cSession.mPlayer.mDone = true;
                Msg_ExitBattleData cExit = new Msg_ExitBattleData();
                cExit.userId = cSession.mPlayer.mActId;
                m_lstPending.Add(Packets.Sub((short)GameOpcode.Msg_ExitBattle, Packets.Encode(cExit)));
                Console.WriteLine("exit battle " + cExit.userId);
            }
            else
            {
                Console.WriteLine("opcode " + nOpcode + " not handled");
            }
        }

        /// <summary>
        /// A new player gets an entity in the next frame; a player already known (a reconnect) only
        /// moves to the new connection. Either way the connection gets the frames it has not had.
        /// </summary>
        private void Join(Session cSession, ulong ulActId)
        {
            Player cPlayer;
            if (!m_dicPlayer.TryGetValue(ulActId, out cPlayer))
            {
                cPlayer = new Player();
                cPlayer.mActId = ulActId;
                cPlayer.mName = "Player" + ulActId;
                cPlayer.mCamp = m_lstPlayer.Count % 2;
                m_dicPlayer.Add(ulActId, cPlayer);
                m_lstPlayer.Add(cPlayer);
                CreateEntity(cPlayer, false);
                // The battle's first player brings the robots; the AI runner's client drives them.
                for (int i = 1; m_lstPlayer.Count == 1 && i <= m_nRobots; ++i)
                {
                    Player cRobot = new Player();
                    cRobot.mActId = ROBOT_ID_BASE + (ulong)i;
                    cRobot.mName = "Robot" + i;
                    cRobot.mCamp = i % 2;
                    cRobot.mDone = true;
                    CreateEntity(cRobot, true);
                }
            }
            else if (cPlayer.mSession != null && cPlayer.mSession != cSession)
            {
                cPlayer.mSession.mPlayer = null;
                cPlayer.mSession.Close();
            }
            cPlayer.mSession = cSession;
            cPlayer.mDone = false;
            cSession.mPlayer = cPlayer;

            Player cRunner;
            if (!m_dicPlayer.TryGetValue(m_ulAiRunner, out cRunner) || cRunner.mSession == null)
            {
                m_ulAiRunner = ulActId;
                S2C_AppointAIRunerData cAppoint = new S2C_AppointAIRunerData();
                cAppoint.actid = ulActId;
                m_lstPending.Add(Packets.Sub((short)GameOpcode.S2C_AppointAIRuner, Packets.Encode(cAppoint)));
            }

            if (!m_bStarted)
            {
                m_bStarted = true;
                m_nFrameId = 0;
                m_cClock.Restart();
                Console.WriteLine("frame stream started");
            }
            SendHistory(cPlayer);
            Console.WriteLine("join " + ulActId + " camp " + cPlayer.mCamp + " at frame " + m_nFrameId);
        }

        private void CreateEntity(Player cPlayer, bool bRobot)
        {
            Msg_CreateEntityData cCreate = new Msg_CreateEntityData();
            cCreate.userId = cPlayer.mActId;
            cCreate.name = cPlayer.mName;
            cCreate.heroid = m_unHeroId;
            cCreate.campType = cPlayer.mCamp;
            cCreate.is_robot = bRobot;
            m_lstPending.Add(Packets.Sub((short)GameOpcode.Msg_CreateEntity, Packets.Encode(cCreate)));
        }

        private void SendHistory(Player cPlayer)
        {
            if (cPlayer.mSentFrame >= m_lstHistory.Count)
            {
                return;
            }
            MemoryStream cStream = new MemoryStream();
            for (int i = cPlayer.mSentFrame; i < m_lstHistory.Count; ++i)
            {
                cStream.Write(m_lstHistory[i], 0, m_lstHistory[i].Length);
            }
            cPlayer.mSession.Send(cStream.ToArray());
            cPlayer.mSentFrame = m_lstHistory.Count;
        }

        private void CheckMd5(Player cPlayer, C2S_BattleCheckMD5Data cMsg)
        {
            for (int i = 0; i < cMsg.indexList.Count && i < cMsg.md5List.Count; ++i)
            {
                uint unIndex = cMsg.indexList[i];
                KeyValuePair<Player, string> sFirst;
                if (!m_dicMd5.TryGetValue(unIndex, out sFirst))
                {
                    m_dicMd5.Add(unIndex, new KeyValuePair<Player, string>(cPlayer, cMsg.md5List[i]));
                }
                else if (sFirst.Key != cPlayer && sFirst.Value == cMsg.md5List[i] && i == cMsg.indexList.Count - 1)
                {
                    Console.WriteLine("checksums agree up to frame " + unIndex + ": " + sFirst.Key.mName + " " + cPlayer.mName);
                }
                else if (sFirst.Key != cPlayer && sFirst.Value != cMsg.md5List[i])
                {
                    Console.WriteLine("checksum mismatch at frame " + unIndex + ": " + sFirst.Key.mName + " " + cPlayer.mName);
                    S2C_MD5CheckFaildData cFail = new S2C_MD5CheckFaildData();
                    cFail.errorIndex = unIndex;
                    cFail.name_1 = sFirst.Key.mName;
                    cFail.name_2 = cPlayer.mName;
                    byte[] arrPacket = Packets.Immediate((short)GameOpcode.S2C_MD5CheckFaild, Packets.Encode(cFail));
                    cPlayer.mSession.Send(arrPacket);
                    if (sFirst.Key.mSession != null)
                    {
                        sFirst.Key.mSession.Send(arrPacket);
                    }
                    // Reported once per frame index.
                    m_dicMd5[unIndex] = new KeyValuePair<Player, string>(cPlayer, cMsg.md5List[i]);
                }
            }
        }

        public void OnClosed(Session cSession)
        {
            if (cSession.mPlayer != null && cSession.mPlayer.mSession == cSession)
            {
                Console.WriteLine("connection of " + cSession.mPlayer.mActId + " closed");
                cSession.mPlayer.mSession = null;
            }
            cSession.mPlayer = null;
        }

        /// <summary>
        /// Frame timer: sends every frame that is due, and ends the battle when nobody is connected
        /// and everybody is done, or nobody has been connected for IDLE_RESET_MS.
        /// </summary>
        public void Run()
        {
            while (true)
            {
                lock (LOCK)
                {
                    if (m_bStarted)
                    {
                        while (m_cClock.ElapsedMilliseconds >= (long)m_nFrameId * FRAME_MS)
                        {
                            SendFrame();
                        }
                        CheckEnd();
                    }
                }
                Thread.Sleep(5);
            }
        }

        private void SendFrame()
        {
            byte[] arrPacket = Packets.Frame(m_nFrameId, m_lstPending);
            m_lstPending.Clear();
            m_lstHistory.Add(arrPacket);
            ++m_nFrameId;
            for (int i = 0; i < m_lstPlayer.Count; ++i)
            {
                Player cPlayer = m_lstPlayer[i];
                if (cPlayer.mSession != null)
                {
                    SendHistory(cPlayer);
                }
            }
        }

        private void CheckEnd()
        {
            bool bConnected = false;
            bool bAllDone = true;
            for (int i = 0; i < m_lstPlayer.Count; ++i)
            {
                bConnected |= m_lstPlayer[i].mSession != null;
                bAllDone &= m_lstPlayer[i].mDone;
            }
            if (bConnected)
            {
                m_lIdleSince = -1;
                return;
            }
            if (m_lIdleSince < 0)
            {
                m_lIdleSince = m_cClock.ElapsedMilliseconds;
            }
            if (bAllDone || m_cClock.ElapsedMilliseconds - m_lIdleSince > IDLE_RESET_MS)
            {
                Console.WriteLine("battle ended at frame " + m_nFrameId);
                m_bStarted = false;
                m_dicPlayer.Clear();
                m_lstPlayer.Clear();
                m_lstPending.Clear();
                m_lstHistory.Clear();
                m_dicMd5.Clear();
                m_lIdleSince = -1;
                m_ulAiRunner = 0;
            }
        }
    }
}
