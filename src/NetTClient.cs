/*
 * TCP transport for NetClient. It connects asynchronously, writes framed bytes straight to the
 * NetworkStream, and reads whatever is available into the receive buffer for NetThread to parse.
 * The connect result goes back to the main thread through MainThreadRunner.
 */
using UnityEngine;
using System;
using System.Net.Sockets;

public class NetTClient : NetClient
{
    TcpClient m_cTcpClient;
    private NetworkStream m_cNetworkStream;

    public NetTClient()
    {
    }

    public override void ConnectServer(string strAddr, int nPort, System.Action<bool> funHandler)
    {
        // Closing first drops any previous socket. It must come before base.ConnectServer, because
        // CloseConnect clears the result handler that call stores.
        CloseConnect();

        base.ConnectServer(strAddr, nPort, funHandler);

        if (m_cTcpClient == null)
        {
            // CloseConnect above always nulls the client, so a fresh TcpClient is created for
            // every attempt.
            m_cTcpClient = new TcpClient(AddressFamily.InterNetwork);
        }

        try
        {
            m_cTcpClient.BeginConnect(strAddr, nPort, ConnectResultCallBack, m_cTcpClient);
        }
        catch (Exception cError)
        {
            CloseConnect();
            CUility.LogError(cError.Message);
        }
    }

    public override void CloseConnect()
    {
        base.CloseConnect();

        if (m_cTcpClient != null)
        {
            if (m_cNetworkStream != null)
            {
                m_cNetworkStream.Close();
                m_cNetworkStream = null;
            }
            m_cTcpClient.Close();
            m_cTcpClient = null;
        }
    }

    public override void OnSendMsg(byte[] arrBytes, int nLen)
    {
        if (m_cTcpClient.Connected && m_cNetworkStream.CanWrite)
        {
            try
            {
                m_cNetworkStream.Write(arrBytes, 0, nLen);
            }
            catch (Exception)
            {
                m_bNetError = true;
            }
        }
    }

    public override int OnRecvMsg()
    {
        // Reading only when DataAvailable keeps Read from blocking the polling thread, and
        // returning 0 tells NetThread nothing arrived.
        if (m_cTcpClient.Connected && m_cNetworkStream.DataAvailable)
        {
            try
            {
                int rt = m_cNetworkStream.Read(m_arrRecvBuffer, m_nRecvBuffOffset, m_arrRecvBuffer.Length - m_nRecvBuffOffset);
                return rt;
            }
            catch (Exception)
            {
                this.m_bNetError = true;
            }
        }
        return 0;
    }

    private void ConnectResultCallBack(IAsyncResult asyncresult)
    {
        bool bSuccess = false;
        // The client this attempt was made with; a refused connect throws here, on a pool thread.
        TcpClient cTcpClient = (TcpClient)asyncresult.AsyncState;
        try
        {
            // The exception is dropped, and the Connected check below decides success.
            cTcpClient.EndConnect(asyncresult);
        }
        catch (Exception)
        {
        }
        if (cTcpClient.Connected)
        {
            cTcpClient.NoDelay = true;
            cTcpClient.SendTimeout = 3000;
            cTcpClient.ReceiveTimeout = 3000;

            m_cNetworkStream = cTcpClient.GetStream();
            bSuccess = true;
            m_bIsConnect = true;
            m_bNetError = false;
        }

        // The handler is looked up only when this action runs on the main thread, so a
        // CloseConnect or RemoveConnectCallback issued before then means no one is told.
        MainThreadRunner.instance.RunAction(() =>
        {
            if (m_funConnectResultHandler != null)
            {
                m_funConnectResultHandler.Invoke(bSuccess);
            }
        });
    }
}
