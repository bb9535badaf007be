// Stand-in for the KCP plug-in's engine (UdpKcp.Kcp): an ARQ protocol over datagrams. Each datagram
// holds segments with a 24-byte little-endian header (conv u32, cmd u8, frg u8, wnd u16, ts u32,
// sn u32, una u32, len u32) and len bytes of data. PUSH carries data, ACK acknowledges one sn, WASK
// asks the peer's window, WINS tells ours. Lost segments are sent again on timeout or when later ones
// were acknowledged past them (fast resend); data is delivered in order, whole messages at a time
// unless stream mode is on.
using System;
using System.Collections.Generic;

namespace UdpKcp
{
    public class Kcp
    {
        const int CMD_PUSH = 81;
        const int CMD_ACK = 82;
        const int CMD_WASK = 83;
        const int CMD_WINS = 84;
        const int ASK_SEND = 1;
        const int ASK_TELL = 2;
        const int OVERHEAD = 24;
        const int MAX_FRAGMENTS = 255;
        const int PROBE_INIT = 7000;
        const int PROBE_LIMIT = 120000;

        class Segment
        {
            public uint conv;
            public int cmd;
            public int frg;
            public int wnd;
            public uint ts;
            public uint sn;
            public uint una;
            public int resendts;
            public int rto;
            public int fastack;
            public int xmit;
            public byte[] data;
        }

        uint m_unConv;
        int m_nMtu = 1400;
        int m_nMss = 1400 - OVERHEAD;
        uint m_unSndUna;
        uint m_unSndNxt;
        uint m_unRcvNxt;
        int m_nSndWnd = 32;
        int m_nRcvWnd = 128;
        int m_nRmtWnd = 128;
        int m_nCwnd = 1;
        int m_nIncr;
        int m_nSsthresh = 2;
        int m_nRxSrtt;
        int m_nRxRttval;
        int m_nRxRto = 200;
        int m_nRxMinRto = 100;
        int m_nCurrent;
        int m_nInterval = 100;
        int m_nTsFlush = 100;
        int m_nNextUpdate;
        bool m_bUpdated;
        int m_nNoDelay;
        int m_nFastResend;
        bool m_bNoCwnd;
        bool m_bStream;
        int m_nProbe;
        int m_nProbeWait;
        int m_nTsProbe;

        LinkedList<Segment> m_lstSndQueue = new LinkedList<Segment>();
        LinkedList<Segment> m_lstSndBuf = new LinkedList<Segment>();
        LinkedList<Segment> m_lstRcvQueue = new LinkedList<Segment>();
        LinkedList<Segment> m_lstRcvBuf = new LinkedList<Segment>();
        List<uint> m_lstAck = new List<uint>();  // sn, ts pairs

        KcpOutput m_cOutput;
        ByteBuf m_cBuffer;

        public Kcp(uint unConv, KcpOutput cOutput)
        {
            m_unConv = unConv;
            m_cOutput = cOutput;
            m_cBuffer = new ByteBuf((m_nMtu + OVERHEAD) * 3);
        }

        public void SetConv(uint unConv)
        {
            m_unConv = unConv;
        }

        public void SetMtu(int nMtu)
        {
            // Nothing here checks the size or reports failure. KCP refuses an mtu below 50, or
            // below the 24-byte header, and keeps the old value.
            m_nMtu = nMtu;
            m_nMss = nMtu - OVERHEAD;
            m_cBuffer = new ByteBuf((nMtu + OVERHEAD) * 3);
        }

        public bool IsStream()
        {
            return m_bStream;
        }

        public void SetStream(bool bStream)
        {
            m_bStream = bStream;
        }

        public void SetMinRto(int nMin)
        {
            m_nRxMinRto = nMin;
        }

        public int GetNextUpdate()
        {
            return m_nNextUpdate;
        }

        public void SetNextUpdate(int nNextUpdate)
        {
            m_nNextUpdate = nNextUpdate;
        }

        /// <summary>
        /// nodelay 1 lowers the minimum rto to 30 ms and backs off by half an rto instead of a whole
        /// one; interval is the flush period in ms; resend is the count of skipping acks that makes a
        /// segment go again (0 off); nc 1 turns congestion control off. A negative value keeps the
        /// setting.
        /// </summary>
        public void NoDelay(int nNoDelay, int nInterval, int nResend, int nNc)
        {
            if (nNoDelay >= 0)
            {
                m_nNoDelay = nNoDelay;
                m_nRxMinRto = nNoDelay != 0 ? 30 : 100;
            }
            if (nInterval >= 0)
            {
                m_nInterval = Math.Min(Math.Max(nInterval, 10), 5000);
            }
            if (nResend >= 0)
            {
                m_nFastResend = nResend;
            }
            if (nNc >= 0)
            {
                // In this stub only the value 1 turns congestion control off, so nc 2 still leaves
                // the congestion window in force. In KCP any nonzero nc turns it off.
                m_bNoCwnd = nNc == 1;
            }
        }

        public void WndSize(int nSndWnd, int nRcvWnd)
        {
            if (nSndWnd > 0)
            {
                m_nSndWnd = nSndWnd;
            }
            if (nRcvWnd > 0)
            {
                // This stub takes any positive receive window as given. KCP raises a receive
                // window smaller than its default of 128 up to 128, so smaller windows behave
                // differently here.
                m_nRcvWnd = nRcvWnd;
            }
        }

        /// <summary>
        /// Size of the next whole message waiting, or -1 when none is complete.
        /// </summary>
        public int PeekSize()
        {
            if (m_lstRcvQueue.Count == 0)
            {
                return -1;
            }
            Segment cFirst = m_lstRcvQueue.First.Value;
            if (cFirst.frg == 0)
            {
                return cFirst.data.Length;
            }
            if (m_lstRcvQueue.Count < cFirst.frg + 1)
            {
                return -1;
            }
            int nLen = 0;
            foreach (Segment cSeg in m_lstRcvQueue)
            {
                nLen += cSeg.data.Length;
                if (cSeg.frg == 0)
                {
                    break;
                }
            }
            return nLen;
        }

        /// <summary>
        /// Writes the next whole message into cBuf; returns its size, or -1 when none is complete.
        /// </summary>
        public int Receive(ByteBuf cBuf)
        {
            int nPeekSize = PeekSize();
            if (nPeekSize < 0)
            {
                return -1;
            }
            bool bRecover = m_lstRcvQueue.Count >= m_nRcvWnd;

            int nLen = 0;
            while (m_lstRcvQueue.Count > 0)
            {
                Segment cSeg = m_lstRcvQueue.First.Value;
                m_lstRcvQueue.RemoveFirst();
                cBuf.WriteBytes(cSeg.data, 0, cSeg.data.Length);
                nLen += cSeg.data.Length;
                if (cSeg.frg == 0)
                {
                    break;
                }
            }

            MoveToRcvQueue();
            // The window had been full: tell the peer it is open again.
            if (bRecover && m_lstRcvQueue.Count < m_nRcvWnd)
            {
                m_nProbe |= ASK_TELL;
            }
            return nLen;
        }

        /// <summary>
        /// Queues the readable bytes of cBuf as one message (cut into mss-sized fragments); in stream
        /// mode they may join the last queued segment. Returns 0, or -2 when too long.
        /// </summary>
        public int Send(ByteBuf cBuf)
        {
            byte[] arrData = cBuf.GetRaw();
            int nOffset = cBuf.m_nReaderIndex;
            int nLen = cBuf.ReadableBytes();

            if (m_bStream && m_lstSndQueue.Count > 0)
            {
                Segment cLast = m_lstSndQueue.Last.Value;
                int nRoom = m_nMss - cLast.data.Length;
                if (nRoom > 0)
                {
                    int nExtend = Math.Min(nRoom, nLen);
                    byte[] arrJoin = new byte[cLast.data.Length + nExtend];
                    Buffer.BlockCopy(cLast.data, 0, arrJoin, 0, cLast.data.Length);
                    Buffer.BlockCopy(arrData, nOffset, arrJoin, cLast.data.Length, nExtend);
                    cLast.data = arrJoin;
                    nOffset += nExtend;
                    nLen -= nExtend;
                    if (nLen == 0)
                    {
                        return 0;
                    }
                }
            }

            int nCount = nLen <= m_nMss ? 1 : (nLen + m_nMss - 1) / m_nMss;
            if (nCount > MAX_FRAGMENTS || nCount > m_nRcvWnd)
            {
                return -2;
            }
            for (int i = 0; i < nCount; ++i)
            {
                int nSize = Math.Min(nLen, m_nMss);
                Segment cSeg = new Segment();
                cSeg.data = new byte[nSize];
                Buffer.BlockCopy(arrData, nOffset, cSeg.data, 0, nSize);
                cSeg.frg = m_bStream ? 0 : nCount - i - 1;
                m_lstSndQueue.AddLast(cSeg);
                nOffset += nSize;
                nLen -= nSize;
            }
            return 0;
        }

        /// <summary>
        /// Feeds one received datagram. Returns 0, -1 for a wrong conv or a cut segment, -3 for an
        /// unknown command.
        /// </summary>
        public int Input(ByteBuf cBuf)
        {
            byte[] arrData = cBuf.GetRaw();
            int nOffset = cBuf.m_nReaderIndex;
            int nEnd = cBuf.m_nWriterIndex;
            uint unPrevUna = m_unSndUna;
            bool bHasAck = false;
            uint unMaxAck = 0;

            if (nEnd - nOffset < OVERHEAD)
            {
                return -1;
            }

            while (nEnd - nOffset >= OVERHEAD)
            {
                uint unConv = ReadU32(arrData, nOffset);
                if (unConv != m_unConv)
                {
                    return -1;
                }
                int nCmd = arrData[nOffset + 4];
                int nFrg = arrData[nOffset + 5];
                int nWnd = arrData[nOffset + 6] | (arrData[nOffset + 7] << 8);
                uint unTs = ReadU32(arrData, nOffset + 8);
                uint unSn = ReadU32(arrData, nOffset + 12);
                uint unUna = ReadU32(arrData, nOffset + 16);
                int nLen = (int)ReadU32(arrData, nOffset + 20);
                nOffset += OVERHEAD;
                if (nLen < 0 || nEnd - nOffset < nLen)
                {
                    // This stub returns -1 when a segment's len runs past the end of the datagram.
                    // KCP returns -2 for that case and keeps -1 for a short datagram or a wrong
                    // conv.
                    return -1;
                }
                if (nCmd != CMD_PUSH && nCmd != CMD_ACK && nCmd != CMD_WASK && nCmd != CMD_WINS)
                {
                    return -3;
                }

                m_nRmtWnd = nWnd;
                ParseUna(unUna);
                ShrinkBuf();

                if (nCmd == CMD_ACK)
                {
                    if (m_nCurrent - (int)unTs >= 0)
                    {
                        UpdateAck(m_nCurrent - (int)unTs);
                    }
                    ParseAck(unSn);
                    ShrinkBuf();
                    if (!bHasAck || (int)(unSn - unMaxAck) > 0)
                    {
                        bHasAck = true;
                        unMaxAck = unSn;
                    }
                }
                else if (nCmd == CMD_PUSH)
                {
                    if ((int)(unSn - (m_unRcvNxt + (uint)m_nRcvWnd)) < 0)
                    {
                        m_lstAck.Add(unSn);
                        m_lstAck.Add(unTs);
                        if ((int)(unSn - m_unRcvNxt) >= 0)
                        {
                            Segment cSeg = new Segment();
                            cSeg.conv = unConv;
                            cSeg.cmd = nCmd;
                            cSeg.frg = nFrg;
                            cSeg.wnd = nWnd;
                            cSeg.ts = unTs;
                            cSeg.sn = unSn;
                            cSeg.una = unUna;
                            cSeg.data = new byte[nLen];
                            Buffer.BlockCopy(arrData, nOffset, cSeg.data, 0, nLen);
                            ParseData(cSeg);
                        }
                    }
                }
                else if (nCmd == CMD_WASK)
                {
                    m_nProbe |= ASK_TELL;
                }
                nOffset += nLen;
            }

            if (bHasAck)
            {
                // Segments older than the newest ack were skipped by it.
                foreach (Segment cSeg in m_lstSndBuf)
                {
                    if ((int)(unMaxAck - cSeg.sn) > 0)
                    {
                        cSeg.fastack++;
                    }
                }
            }

            // Congestion window grows while acks move snd_una on.
            if ((int)(m_unSndUna - unPrevUna) > 0 && m_nCwnd < m_nRmtWnd)
            {
                if (m_nCwnd < m_nSsthresh)
                {
                    m_nCwnd++;
                    m_nIncr += m_nMss;
                }
                else
                {
                    if (m_nIncr < m_nMss)
                    {
                        m_nIncr = m_nMss;
                    }
                    m_nIncr += (m_nMss * m_nMss) / m_nIncr + (m_nMss / 16);
                    if ((m_nCwnd + 1) * m_nMss <= m_nIncr)
                    {
                        m_nCwnd++;
                    }
                }
                if (m_nCwnd > m_nRmtWnd)
                {
                    m_nCwnd = m_nRmtWnd;
                    m_nIncr = m_nRmtWnd * m_nMss;
                }
            }
            return 0;
        }

        /// <summary>
        /// Call every interval (or sooner); nCurrent is a millisecond clock.
        /// </summary>
        public void Update(int nCurrent)
        {
            m_nCurrent = nCurrent;
            if (!m_bUpdated)
            {
                m_bUpdated = true;
                m_nTsFlush = nCurrent;
            }
            int nSlap = nCurrent - m_nTsFlush;
            if (nSlap >= 10000 || nSlap < -10000)
            {
                m_nTsFlush = nCurrent;
                nSlap = 0;
            }
            if (nSlap >= 0)
            {
                m_nTsFlush += m_nInterval;
                if (nCurrent - m_nTsFlush >= 0)
                {
                    m_nTsFlush = nCurrent + m_nInterval;
                }
                Flush();
            }
        }

        /// <summary>
        /// The clock time at which Update is next needed: the next flush or the earliest resend.
        /// </summary>
        public int Check(int nCurrent)
        {
            if (!m_bUpdated)
            {
                return nCurrent;
            }
            int nTsFlush = m_nTsFlush;
            if (nCurrent - nTsFlush >= 10000 || nCurrent - nTsFlush < -10000)
            {
                nTsFlush = nCurrent;
            }
            if (nCurrent - nTsFlush >= 0)
            {
                return nCurrent;
            }
            int nMinimal = nTsFlush - nCurrent;
            foreach (Segment cSeg in m_lstSndBuf)
            {
                int nDiff = cSeg.resendts - nCurrent;
                if (nDiff <= 0)
                {
                    return nCurrent;
                }
                nMinimal = Math.Min(nMinimal, nDiff);
            }
            return nCurrent + Math.Min(nMinimal, m_nInterval);
        }

        void Flush()
        {
            int nWnd = Math.Max(m_nRcvWnd - m_lstRcvQueue.Count, 0);
            m_cBuffer.SetIndex(0, 0);

            for (int i = 0; i < m_lstAck.Count; i += 2)
            {
                WriteSegment(CMD_ACK, 0, nWnd, m_lstAck[i + 1], m_lstAck[i], null);
            }
            m_lstAck.Clear();

            // Peer window shut: ask for it now and then.
            if (m_nRmtWnd == 0)
            {
                if (m_nProbeWait == 0)
                {
                    m_nProbeWait = PROBE_INIT;
                    m_nTsProbe = m_nCurrent + m_nProbeWait;
                }
                else if (m_nCurrent - m_nTsProbe >= 0)
                {
                    m_nProbeWait = Math.Min(m_nProbeWait + m_nProbeWait / 2, PROBE_LIMIT);
                    m_nTsProbe = m_nCurrent + m_nProbeWait;
                    m_nProbe |= ASK_SEND;
                }
            }
            else
            {
                m_nProbeWait = 0;
            }
            if ((m_nProbe & ASK_SEND) != 0)
            {
                WriteSegment(CMD_WASK, 0, nWnd, 0, 0, null);
            }
            if ((m_nProbe & ASK_TELL) != 0)
            {
                WriteSegment(CMD_WINS, 0, nWnd, 0, 0, null);
            }
            m_nProbe = 0;

            int nCwnd = Math.Min(m_nSndWnd, m_nRmtWnd);
            if (!m_bNoCwnd)
            {
                nCwnd = Math.Min(m_nCwnd, nCwnd);
            }
            while ((int)(m_unSndNxt - (m_unSndUna + (uint)nCwnd)) < 0 && m_lstSndQueue.Count > 0)
            {
                Segment cSeg = m_lstSndQueue.First.Value;
                m_lstSndQueue.RemoveFirst();
                cSeg.conv = m_unConv;
                cSeg.cmd = CMD_PUSH;
                cSeg.sn = m_unSndNxt++;
                cSeg.resendts = m_nCurrent;
                cSeg.rto = m_nRxRto;
                m_lstSndBuf.AddLast(cSeg);
            }

            int nResent = m_nFastResend > 0 ? m_nFastResend : int.MaxValue;
            int nRtoMin = m_nNoDelay == 0 ? (m_nRxRto >> 3) : 0;
            bool bLost = false;
            bool bChange = false;
            foreach (Segment cSeg in m_lstSndBuf)
            {
                bool bNeedSend = false;
                if (cSeg.xmit == 0)
                {
                    bNeedSend = true;
                    cSeg.rto = m_nRxRto;
                    cSeg.resendts = m_nCurrent + cSeg.rto + nRtoMin;
                }
                else if (m_nCurrent - cSeg.resendts >= 0)
                {
                    bNeedSend = true;
                    // Here any nonzero nodelay adds half of the segment's own rto. In KCP only
                    // nodelay 1 does that; nodelay 2 adds half of the current rx_rto instead.
                    cSeg.rto += m_nNoDelay == 0 ? Math.Max(cSeg.rto, m_nRxRto) : cSeg.rto / 2;
                    cSeg.resendts = m_nCurrent + cSeg.rto;
                    bLost = true;
                }
                else if (cSeg.fastack >= nResent)
                {
                    bNeedSend = true;
                    cSeg.fastack = 0;
                    cSeg.resendts = m_nCurrent + cSeg.rto;
                    bChange = true;
                }
                if (bNeedSend)
                {
                    // In this stub xmit only counts sends. KCP also marks the connection dead
                    // (state -1) once a segment's xmit reaches dead_link, 20 by default; this stub
                    // has no such state.
                    cSeg.xmit++;
                    WriteSegment(CMD_PUSH, cSeg.frg, nWnd, (uint)m_nCurrent, cSeg.sn, cSeg.data);
                }
            }
            if (m_cBuffer.WriterIndex() > 0)
            {
                m_cOutput.output(m_cBuffer, this, null);
                m_cBuffer.SetIndex(0, 0);
            }

            if (bChange)
            {
                int nInflight = (int)(m_unSndNxt - m_unSndUna);
                m_nSsthresh = Math.Max(nInflight / 2, 2);
                m_nCwnd = m_nSsthresh + nResent;
                m_nIncr = m_nCwnd * m_nMss;
            }
            if (bLost)
            {
                m_nSsthresh = Math.Max(nCwnd / 2, 2);
                m_nCwnd = 1;
                m_nIncr = m_nMss;
            }
            if (m_nCwnd < 1)
            {
                m_nCwnd = 1;
                m_nIncr = m_nMss;
            }
        }

        void WriteSegment(int nCmd, int nFrg, int nWnd, uint unTs, uint unSn, byte[] arrData)
        {
            int nLen = arrData == null ? 0 : arrData.Length;
            // A datagram never grows past the mtu: hand over what is there first.
            if (m_cBuffer.WriterIndex() + OVERHEAD + nLen > m_nMtu)
            {
                m_cOutput.output(m_cBuffer, this, null);
                m_cBuffer.SetIndex(0, 0);
            }
            byte[] arrHead = new byte[OVERHEAD];
            WriteU32(arrHead, 0, m_unConv);
            arrHead[4] = (byte)nCmd;
            arrHead[5] = (byte)nFrg;
            arrHead[6] = (byte)nWnd;
            arrHead[7] = (byte)(nWnd >> 8);
            WriteU32(arrHead, 8, unTs);
            WriteU32(arrHead, 12, unSn);
            WriteU32(arrHead, 16, m_unRcvNxt);
            WriteU32(arrHead, 20, (uint)nLen);
            m_cBuffer.WriteBytes(arrHead, 0, OVERHEAD);
            if (nLen > 0)
            {
                m_cBuffer.WriteBytes(arrData, 0, nLen);
            }
        }

        void UpdateAck(int nRtt)
        {
            if (m_nRxSrtt == 0)
            {
                m_nRxSrtt = nRtt;
                m_nRxRttval = nRtt / 2;
            }
            else
            {
                int nDelta = Math.Abs(nRtt - m_nRxSrtt);
                m_nRxRttval = (3 * m_nRxRttval + nDelta) / 4;
                m_nRxSrtt = Math.Max((7 * m_nRxSrtt + nRtt) / 8, 1);
            }
            int nRto = m_nRxSrtt + Math.Max(m_nInterval, 4 * m_nRxRttval);
            m_nRxRto = Math.Min(Math.Max(nRto, m_nRxMinRto), 60000);
        }

        // Everything below una has arrived.
        void ParseUna(uint unUna)
        {
            while (m_lstSndBuf.Count > 0 && (int)(unUna - m_lstSndBuf.First.Value.sn) > 0)
            {
                m_lstSndBuf.RemoveFirst();
            }
        }

        void ParseAck(uint unSn)
        {
            for (LinkedListNode<Segment> cNode = m_lstSndBuf.First; cNode != null; cNode = cNode.Next)
            {
                if (cNode.Value.sn == unSn)
                {
                    m_lstSndBuf.Remove(cNode);
                    break;
                }
                if ((int)(unSn - cNode.Value.sn) < 0)
                {
                    break;
                }
            }
        }

        void ShrinkBuf()
        {
            m_unSndUna = m_lstSndBuf.Count > 0 ? m_lstSndBuf.First.Value.sn : m_unSndNxt;
        }

        // Keeps rcv_buf sorted by sn without repeats, then moves what is in order to rcv_queue.
        void ParseData(Segment cNew)
        {
            LinkedListNode<Segment> cNode = m_lstRcvBuf.Last;
            while (cNode != null && (int)(cNode.Value.sn - cNew.sn) > 0)
            {
                cNode = cNode.Previous;
            }
            if (cNode != null && cNode.Value.sn == cNew.sn)
            {
                return;
            }
            if (cNode == null)
            {
                m_lstRcvBuf.AddFirst(cNew);
            }
            else
            {
                m_lstRcvBuf.AddAfter(cNode, cNew);
            }
            MoveToRcvQueue();
        }

        void MoveToRcvQueue()
        {
            while (m_lstRcvBuf.Count > 0 && m_lstRcvBuf.First.Value.sn == m_unRcvNxt && m_lstRcvQueue.Count < m_nRcvWnd)
            {
                m_lstRcvQueue.AddLast(m_lstRcvBuf.First.Value);
                m_lstRcvBuf.RemoveFirst();
                m_unRcvNxt++;
            }
        }

        static uint ReadU32(byte[] arrData, int nOffset)
        {
            return (uint)(arrData[nOffset] | (arrData[nOffset + 1] << 8) | (arrData[nOffset + 2] << 16) | (arrData[nOffset + 3] << 24));
        }

        static void WriteU32(byte[] arrData, int nOffset, uint unValue)
        {
            arrData[nOffset] = (byte)unValue;
            arrData[nOffset + 1] = (byte)(unValue >> 8);
            arrData[nOffset + 2] = (byte)(unValue >> 16);
            arrData[nOffset + 3] = (byte)(unValue >> 24);
        }
    }
}
