/*
 * Background thread that polls every registered NetClient, appends newly read bytes to its receive
 * buffer, and cuts the buffer into messages for NetSys.AddMsg. Each top-level unit starts with a
 * one-byte mask. A nonzero mask opens a frame packet whose header gives a message count and a
 * frame id, and those messages follow without masks. A zero mask marks a single message handled
 * outside frames. The client's curPacketMsgIdx and curPacketMsgCount carry the parse position
 * across reads, so a packet may arrive split over many reads.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;

public class NetThread
{
    public static int FRAME_PACKET_HEAD_SIZE = 1 + 2 + 4; //FrameMask + PacketFrameMsg 带着帧号
    public static int MSG_HEAD_SIZE = 2 + 2 + 1;//Opcode +Length + FrameMask

    Thread m_cThread;
    List<NetClient> m_lstNetClient = new List<NetClient>();
    private volatile bool m_bIsOver;
    /// <summary>
    /// Cleared whenever a client yields data, so the loop sleeps 10 ms only after a pass in which
    /// nothing arrived.
    /// </summary>
    private bool m_bNeedSleep;

    //__attribute
    public bool isOver
    {
        get { return m_bIsOver; }
        set { m_bIsOver = value; }
    }

    public NetThread()
    {
        m_cThread = new Thread(ThreadProc);
        m_cThread.Priority = System.Threading.ThreadPriority.AboveNormal;
        m_cThread.IsBackground = true;
        m_bIsOver = false;
    }

    public void AddNetClient(NetClient cClient)
    {
        lock (m_lstNetClient)
        {
            if (cClient == null)
            {
                return;
            }
            if (m_lstNetClient.IndexOf(cClient) < 0)
            {
                m_lstNetClient.Add(cClient);
            }
        }
    }

    public void RemoveNetClient(NetClient cClient)
    {
        lock (m_lstNetClient)
        {
            if (cClient == null)
            {
                return;
            }
            m_lstNetClient.Remove(cClient);
        }
    }

    public void Start()
    {
        m_cThread.Start(this);
        this.m_bIsOver = false;
    }

    public void Stop()
    {
        m_lstNetClient.Clear();
        m_bIsOver = true;
        m_cThread.Abort();
    }

    public bool IsAlive()
    {
        return m_cThread.IsAlive;
    }

    static private void ThreadProc(object obj)
    {
        NetThread cNetThread = (NetThread)obj;
        cNetThread.Main();
    }

    void Main()
    {
        while (!m_bIsOver)
        {
            this.m_bNeedSleep = true;
            lock (m_lstNetClient)
            {
                // The list lock is held for the whole pass, so AddNetClient and RemoveNetClient on
                // other threads wait until the pass ends.
                for (int nIdx = m_lstNetClient.Count - 1; nIdx >= 0; --nIdx)
                {
                    NetClient cClient = m_lstNetClient[nIdx];
                    if (cClient.IsConnected())
                    {
                        try
                        {
                            this.ProcessRecv(cClient);
                        }
                        catch (Exception e)
                        {
                            CUility.LogError(e.Message + e.StackTrace);
                            cClient.netError = true;
                        }
                    }
                }
            }

            if (this.m_bNeedSleep)
            {
                Thread.Sleep(10);
            }
        }

        m_lstNetClient.Clear();
    }

    void ProcessRecv(NetClient cClient)
    {
        int nRecvBytes = cClient.OnRecvMsg();

        if (nRecvBytes == 0)
        {   //没有收到数据
            return;
        }

        this.m_bNeedSleep = false;

        byte[] arrBuffer = cClient.GetRecvBuffer();
        lock (arrBuffer)
        {
            cClient.recvBuffOffset += nRecvBytes;
            cClient.totalBytes += nRecvBytes;

            while (cClient.recvBuffOffset >= MSG_HEAD_SIZE && !this.m_bIsOver)
            {   //每次收取一个完整的数据包
                // Inside an unfinished frame packet the next message has no mask byte; otherwise
                // byte 0 is the mask, and any nonzero value means a frame packet header.
                bool bIsFrameMsg = cClient.curPacketMsgIdx < cClient.curPacketMsgCount || BitConverter.ToBoolean(arrBuffer, 0);
                if (bIsFrameMsg && cClient.curPacketMsgIdx >= cClient.curPacketMsgCount)
                {
                    // The header is mask, short count and int frame id, 7 bytes in all. For
                    // example, mask 1, count 2, frame id 10 resets the index to 0, expects 2
                    // messages and sets netFrameId to 10. With fewer than 7 bytes buffered, the
                    // loop waits for more.
                    if (cClient.recvBuffOffset >= FRAME_PACKET_HEAD_SIZE)
                    {
                        cClient.curPacketMsgIdx = 0;
                        cClient.curPacketMsgCount = BitConverter.ToInt16(arrBuffer, 1);
                        Singleton<NetSys>.instance.netFrameId = BitConverter.ToInt32(arrBuffer, 3);
                        if (FRAME_PACKET_HEAD_SIZE == cClient.recvBuffOffset)
                        {
                            cClient.recvBuffOffset = 0;
                        }
                        else
                        {
                            int nSrcIdx = FRAME_PACKET_HEAD_SIZE;
                            int nDesIdx = 0;
                            while (nSrcIdx < cClient.recvBuffOffset)
                            {
                                arrBuffer[nDesIdx] = arrBuffer[nSrcIdx];
                                ++nSrcIdx;
                                ++nDesIdx;
                            }

                            cClient.recvBuffOffset -= FRAME_PACKET_HEAD_SIZE;
                        }
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }

                // Messages inside a frame packet start at byte 0; a standalone message skips its
                // mask byte.
                int nOffsetIdx = cClient.curPacketMsgIdx < cClient.curPacketMsgCount ? 0 : 1;

                short nOpcode = BitConverter.ToInt16(arrBuffer, nOffsetIdx);
                nOffsetIdx += 2;
                int nPacketLength = (int)BitConverter.ToInt16(arrBuffer, nOffsetIdx);
                nOffsetIdx += 2;
                // Example: a standalone message with length 3 has its opcode at 1, its length at 3
                // and its payload at 5 to 7, so it ends at 8.
                int nDstRecvBuffOffset = nPacketLength + nOffsetIdx;

                // A negative length, or a message longer than the buffer, can never complete, so
                // the client is flagged and all buffered bytes are dropped.
                if (nPacketLength < 0 || nDstRecvBuffOffset > arrBuffer.Length)
                {   //包长超出接收缓冲区范围
                    cClient.netError = true;
                    cClient.recvBuffOffset = 0;
                    break;
                }

                if (cClient.recvBuffOffset < nDstRecvBuffOffset)
                {   //收取的数据还没有数据包长
                    break;
                }

                //将客户端数据包缓冲区拷贝到用户数据缓冲区
                Singleton<NetSys>.instance.AddMsg(cClient.attachChannel, nOpcode, arrBuffer, nOffsetIdx, nPacketLength, !bIsFrameMsg);

                // Leftover bytes, the start of the next message, are moved to index 0 so that
                // parsing always begins at the front of the buffer.
                if (cClient.recvBuffOffset > nDstRecvBuffOffset)
                {
                    //把紧接着包长那一部分的头移动到第一个
                    int nSrcIdx = nDstRecvBuffOffset;
                    int nDesIdx = 0;
                    while (nSrcIdx < cClient.recvBuffOffset)
                    {
                        arrBuffer[nDesIdx] = arrBuffer[nSrcIdx];
                        ++nSrcIdx;
                        ++nDesIdx;
                    }
                    cClient.recvBuffOffset -= nDstRecvBuffOffset;
                }
                else
                {
                    cClient.recvBuffOffset = 0;
                }

                ++cClient.curPacketMsgIdx;
                // After the last message of the packet, the frame id moves one past it, and that
                // is what lets NetSys.CanUpdateFrame release the frame.
                if (cClient.curPacketMsgIdx == cClient.curPacketMsgCount)
                {
                    Singleton<NetSys>.instance.netFrameId = Singleton<NetSys>.instance.netFrameId + 1;
                }
            }
        }
    }
}
