/*
 * Abstract callback through which Kcp passes outgoing packets to a transport.
 */
using System;

namespace UdpKcp
{
    public abstract class KcpOutput
    {
        public abstract void output(ByteBuf msg, Kcp kcp, Object user);
    }
}
