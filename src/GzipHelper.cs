/*
 * Turns gzip bytes back into plain bytes, and compresses bytes into gzip, entirely in memory.
 */
using System.IO;
using System.IO.Compression;

/// <summary>
/// Gzip payloads of the install package and the update server.
/// </summary>
public static class GzipHelper
{
    public static byte[] GzipDecompress(byte[] arrData)
    {
        using (MemoryStream msIn = new MemoryStream(arrData))
        using (GZipStream gz = new GZipStream(msIn, CompressionMode.Decompress))
        using (MemoryStream msOut = new MemoryStream())
        {
            gz.CopyTo(msOut);
            return msOut.ToArray();
        }
    }

    public static byte[] GzipCompress(byte[] arrData)
    {
        using (MemoryStream msOut = new MemoryStream())
        {
            // This inner using must end before ToArray. Disposing the GZipStream writes the last
            // block and the gzip footer; MemoryStream.ToArray still works after the stream is
            // closed.
            using (GZipStream gz = new GZipStream(msOut, CompressionMode.Compress))
            {
                gz.Write(arrData, 0, arrData.Length);
            }
            return msOut.ToArray();
        }
    }
}
