// Stand-in for the ByteBuf of the KCP plug-in: a byte array with a reader and a writer index.
using System;

/// <summary>
/// Keeps bytes in an array with a reader and a writer index; writes append at the writer index,
/// resizing to the needed length or to double, whichever is larger.
/// </summary>
public class ByteBuf
{
    private byte[] m_arrData;
    internal int m_nReaderIndex;
    internal int m_nWriterIndex;

    public ByteBuf(int nCapacity)
    {
        m_arrData = new byte[nCapacity];
    }

    /// <summary>
    /// Wraps arrData; all of it is readable.
    /// </summary>
    public ByteBuf(byte[] arrData)
    {
        m_arrData = arrData;
        m_nWriterIndex = arrData.Length;
    }

    public void SetIndex(int nReaderIndex, int nWriterIndex)
    {
        m_nReaderIndex = nReaderIndex;
        m_nWriterIndex = nWriterIndex;
    }

    public void WriteShortLE(short nValue)
    {
        EnsureWritable(2);
        m_arrData[m_nWriterIndex++] = (byte)nValue;
        m_arrData[m_nWriterIndex++] = (byte)(nValue >> 8);
    }

    public void WriteBytes(byte[] arrSrc, int nOffset, int nLen)
    {
        EnsureWritable(nLen);
        Buffer.BlockCopy(arrSrc, nOffset, m_arrData, m_nWriterIndex, nLen);
        m_nWriterIndex += nLen;
    }

    public byte[] GetRaw()
    {
        return m_arrData;
    }

    public int WriterIndex()
    {
        return m_nWriterIndex;
    }

    public int ReadableBytes()
    {
        return m_nWriterIndex - m_nReaderIndex;
    }

    private void EnsureWritable(int nLen)
    {
        if (m_nWriterIndex + nLen > m_arrData.Length)
        {
            Array.Resize(ref m_arrData, Math.Max(m_nWriterIndex + nLen, m_arrData.Length * 2));
        }
    }
}
