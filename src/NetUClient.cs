/*
 * KCP transport for NetClient that delegates connect, send and receive to a KcpClient. Unlike the
 * TCP client, it connects synchronously and calls the handler before ConnectServer returns.
 */
using System;
using UdpKcp;

public class NetUClient : NetClient
{
    KcpClient m_cKcpClient;

    public NetUClient()
    {
    }

    public override void ConnectServer(string strAddr, int nPort, System.Action<bool> funHandler)
    {
        base.ConnectServer(strAddr, nPort, funHandler);

        // This runs after base.ConnectServer, so the stored handler is cleared again, and the
        // funHandler argument is called directly below instead.
        CloseConnect();

        if (m_cKcpClient == null)
        {
            m_cKcpClient = new KcpClient(1);
        }

        try
        {
            m_cKcpClient.Connect(strAddr, nPort);
        }
        catch (Exception cError)
        {
            CloseConnect();
            CUility.LogError(cError.Message);
            funHandler(false);
            return;
        }
        m_bIsConnect = true;
        m_bNetError = false;
        funHandler(true);
    }

    public override void CloseConnect()
    {
        base.CloseConnect();

        if (m_cKcpClient != null)
        {
            m_cKcpClient.Close();
            m_cKcpClient = null;
        }
    }

    public override void OnSendMsg(byte[] arrBytes, int nLen)
    {
        m_cKcpClient.Send(arrBytes, 0, nLen);
    }

    public override int OnRecvMsg()
    {
        // Reads into the free space after the bytes NetThread has not yet consumed.
        return m_cKcpClient.Recv(m_arrRecvBuffer, m_nRecvBuffOffset, m_arrRecvBuffer.Length - m_nRecvBuffOffset);
    }
}
