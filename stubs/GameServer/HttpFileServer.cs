// Stand-in for the resource server: serves the files of one folder over HTTP GET.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace GameServer
{
    public static class HttpFileServer
    {
        public static void Listen(int nPort, string strRoot)
        {
            string strFullRoot = Path.GetFullPath(strRoot);
            HttpListener cListener = new HttpListener();
            cListener.Prefixes.Add("http://127.0.0.1:" + nPort + "/");
            cListener.Start();
            Console.WriteLine("http listening on 127.0.0.1:" + nPort + " serving " + strFullRoot);
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext cContext = cListener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Serve(cContext, strFullRoot));
                }
            }) { IsBackground = true }.Start();
        }

        private static void Serve(HttpListenerContext cContext, string strRoot)
        {
            string strPath = Uri.UnescapeDataString(cContext.Request.Url.AbsolutePath).TrimStart('/');
            string strFile = Path.GetFullPath(Path.Combine(strRoot, strPath));
            HttpListenerResponse cResponse = cContext.Response;
            if (strFile.StartsWith(strRoot) && File.Exists(strFile))
            {
                byte[] arrData = File.ReadAllBytes(strFile);
                cResponse.StatusCode = 200;
                cResponse.ContentLength64 = arrData.Length;
                cResponse.OutputStream.Write(arrData, 0, arrData.Length);
            }
            else
            {
                cResponse.StatusCode = 404;
            }
            Console.WriteLine("http " + cContext.Request.Url.AbsolutePath + " " + cResponse.StatusCode);
            cResponse.Close();
        }
    }
}
