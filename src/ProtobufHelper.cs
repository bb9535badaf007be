using System;
using System.IO;

public static class ProtobufHelper
{
    /// <summary>
    /// Decodes nCount bytes from nOffset as an instance of cType; an empty body gives a default
    /// instance.
    /// </summary>
    public static object FromBytes(Type cType, byte[] arrBytes, int nOffset, int nCount)
    {
        using (MemoryStream cStream = new MemoryStream(arrBytes, nOffset, nCount, false))
        {
            return ProtoBuf.Meta.RuntimeTypeModel.Default.Deserialize(cStream, null, cType);
        }
    }
}
