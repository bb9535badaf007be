using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace UdpKcp
{
    /// <summary>
    /// KcpClient Implementation.
    /// </summary>
    public class KcpClient : KcpOutput
    {
        /// <summary>
        /// Instance members other than the locks and the volatile flag are meant for the thread
        /// that calls Update and Recv.
        /// </summary>
        protected UdpClient client = null;
        protected Kcp kcp;
        protected IPEndPoint serverAddr = null;
        /// <summary>
        /// LOCK guards received. SEND_LOCK guards sendList and m_lstByteBufPool, because Send may
        /// run on another thread than Update.
        /// </summary>
        protected object LOCK = new object();
        protected object SEND_LOCK = new object();
        protected LinkedList<ByteBuf> received = null;
        protected LinkedList<ByteBuf> sendList = null;
        protected int interval = 100;
        protected int nodelay, resend, nc = 0;
        protected int sndwnd= 32;
        protected int rcvwnd = 32;
        protected int mtu = 1400;
        protected volatile bool needUpdate = false;

        /// <summary>
        /// Read position inside the frame at the head of m_queReceivedPacket. It is kept between
        /// Recv calls so a partly read frame resumes where it stopped.
        /// </summary>
        private int m_nReadIdx = 0;
        private Queue<ByteBuf> m_queReceivedPacket = new Queue<ByteBuf>();

        private LinkedList<ByteBuf> m_lstByteBufPool = new LinkedList<ByteBuf>();

        public KcpClient(uint unKcpId)
        {
            kcp = new Kcp(unKcpId, this);
            // Arguments are in the order nodelay, interval, resend, nc, as documented on NoDelay
            // below.
            kcp.NoDelay(1, 10, 2, 1); //fast mode.
            kcp.WndSize(512, 512);

            received = new LinkedList<ByteBuf>();
            sendList = new LinkedList<ByteBuf>();
        }

        public void Connect(string host, int port)
        {
            // Clear the frames and read position left from an earlier connection.
            m_nReadIdx = 0;
            m_queReceivedPacket.Clear();
            // The remote host is fixed here, so output can send without giving an endpoint.
            client = new UdpClient(host, port);
            // Placeholder only. Receive overwrites it with the sender's address.
            serverAddr = new IPEndPoint(IPAddress.Any, 0);
        }

        public void Close()
        {
            if (client != null)
            {
                client.Close();
                client = null;
            }

            m_queReceivedPacket.Clear();
        }

        /// <summary>
        /// Kcp calls this for each datagram it flushes. client must be connected.
        /// </summary>
        public override void output(ByteBuf msg, Kcp kcp, object user)
        {
            //send the actual data using UdpClient here.
            client.Send(msg.GetRaw(), msg.ReadableBytes());
        }

        private void Received()
        {
            lock (LOCK)
            {
                // Checking Available keeps Receive from blocking. At most one datagram is read per
                // Update.
                if (client.Available > 0)
                {
                    byte[] rec = client.Receive(ref serverAddr);
                    if (rec != null && rec.Length > 0)
                    {
                        received.AddLast(new ByteBuf(rec));
                        needUpdate = true;
                    }
                }
            }
        }

        public void Send(byte[] arrByte, int nOffset, int nLen)
        {
            ByteBuf buf = null;
            lock (SEND_LOCK)
            {
                if (m_lstByteBufPool.Count > 0)
                {
                    buf = m_lstByteBufPool.First.Value;
                    m_lstByteBufPool.RemoveFirst();
                }
            }

            // The data is copied, so the caller may reuse arrByte once Send returns. It goes to
            // kcp on the next Update.
            buf = new ByteBuf(nLen);

            buf.WriteBytes(arrByte, nOffset, nLen);

            lock (SEND_LOCK)
            {
                sendList.AddLast(buf);
                // Forces kcp.Update on the next tick instead of waiting for the scheduled time.
                needUpdate = true;
            }
        }

        public void Update()
        {
            Received();

            lock (LOCK)
            {
                while (received.Count > 0)
                {
                    //feed the packet into kcp.
                    ByteBuf first = received.First.Value;
                    kcp.Input(first);
                    received.RemoveFirst();
                }
            }

            // Drain every complete frame now so Recv can read them byte by byte. A frame whose
            // Receive returns 0 or less is dropped.
            int nPeekSize = 0;
            while ((nPeekSize = kcp.PeekSize()) > 0)//while kcp holds a complete frame, queue it.
            {
                ByteBuf bytebuf = new ByteBuf(nPeekSize);
                int n = kcp.Receive(bytebuf);
                if (n > 0)
                {
                    m_queReceivedPacket.Enqueue(bytebuf);
                }
            }

            // Queued sends go to kcp before kcp.Update below, so they are flushed in this same
            // tick.
            lock (SEND_LOCK)
            {
                while (sendList.Count > 0)
                {
                    ByteBuf first = sendList.First.Value;
                    kcp.Send(first);
                    sendList.RemoveFirst();

                    m_lstByteBufPool.AddLast(first);
                }

            }

            int curTime = GetCurTime();
            // Update when something arrived or was queued, or when kcp's scheduled time is
            // reached.
            if (needUpdate || (curTime >= kcp.GetNextUpdate()))
            {

                kcp.Update(curTime);
                kcp.SetNextUpdate(kcp.Check(curTime));
                needUpdate = false;
            }
        }

        /// <summary>
        /// nodelay: 0:disable(default), 1:enable
        /// interval: internal update timer interval in millisec, default is 100ms 
        /// resend: 0:disable fast resend(defalut), 1:enable fast resend
        /// nc: 0:normal congestion control(default), 1:disable congestion control
        /// </summary>
        /// <param name="nodelay">0:disable(default), 1:enable</param>
        /// <param name="interval">internal update timer interval in millisec, default is 100ms</param>
        /// <param name="resend">0:disable fast resend(defalut), 1:enable fast resend</param>
        /// <param name="nc">0:normal congestion control(default), 1:disable congestion control</param>
        public void NoDelay(int nodelay, int interval, int resend, int nc)
        {
            this.nodelay = nodelay;
            this.interval = interval;
            this.resend = resend;
            this.nc = nc;
        }
        /// <summary>
        /// set maximum window size: sndwnd=32, rcvwnd=32 by default
        /// </summary>
        /// <param name="sndwnd">set maximum window size: sndwnd=32</param>
        /// <param name="rcvwnd">set maximum window size: rcvwnd=32</param>
        public void WndSize(int sndwnd, int rcvwnd)
        {
            this.sndwnd = sndwnd;
            this.rcvwnd = rcvwnd;
        }

        /// <summary>
        /// change MTU size, default is 1400
        /// </summary>
        /// <param name="mtu">change MTU size, default is 1400</param>
        public void SetMtu(int mtu)
        {
            this.mtu = mtu;
        }
        /// <summary>
        /// Determines whether is stream
        /// </summary>
        /// <returns>if true stream model,otherwise message model.</returns>
        public bool IsStream()
        {
            return kcp.IsStream();
        }
        /// <summary>
        /// Sets the kcp stream.
        /// </summary>
        /// <param name="stream">if true stream model,otherwise message model.</param>
        public void SetStream(bool stream)
        {
            kcp.SetStream(stream);
        }
        /// <summary>
        /// Sets the kcp MinRTO.
        /// </summary>
        /// <param name="min">Minimun RTO.</param>
        public void SetMinRto(int min)
        {
            kcp.SetMinRto(min);
        }

        /// <summary>
        /// Sets the conv.
        /// </summary>
        /// <param name="conv">Conv</param>
        public void SetConv(uint conv)
        {
            kcp.SetConv(conv);
        }

        public int Recv(byte[] buffer, int offset, int size)
        {
            // Every Recv call also drives the transport.
            Update();

            int nTotalReadBytes = 0;
            while (m_queReceivedPacket.Count > 0)
            {
                ByteBuf receivedPacket = m_queReceivedPacket.Peek();
                byte[] arrByteData = receivedPacket.GetRaw();
                // Copies across frame boundaries. With frames of 5 and 3 bytes and size 6, it
                // returns 6 and leaves m_nReadIdx at 1. The next call returns the last 2 bytes.
                for (int i = m_nReadIdx; i < arrByteData.Length; ++i)
                {
                    // Full before the frame ends: the frame stays queued. If the buffer fills
                    // exactly at a frame's end, that frame is dequeued first.
                    if (nTotalReadBytes >= size)
                    {
                        return size;
                    }

                    // 否则拷贝1个字节
                    buffer[nTotalReadBytes + offset] = arrByteData[m_nReadIdx];
                    m_nReadIdx += 1;
                    nTotalReadBytes += 1;
                }

                m_nReadIdx = 0;
                m_queReceivedPacket.Dequeue();
            }


            // 0 when no frame is queued.
            return nTotalReadBytes;
        }

        private int GetCurTime()
        {
            // 10000 ticks of 100 ns make 1 ms.
            long t = DateTime.Now.Ticks / 10000;
            // Keeps only the low 32 bits, so the value can be negative after the cast. It wraps
            // every 2^32 ms, about 49.7 days.
            return (int)(t & 0xffffffff);
        }
    }
}
