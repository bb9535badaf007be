// Stand-in server side of the client's wire format (NetClient / NetThread):
// client -> server [int16 opcode][int16 len][body]; server -> client, immediate
// [0][int16 opcode][int16 len][body]; frame [1][int16 count][int32 frameId] then count x
// [int16 opcode][int16 len][body]; all little-endian, bodies protobuf.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GameServer
{
    public static class Packets
    {
        public static byte[] Sub(short nOpcode, byte[] arrBody)
        {
            byte[] arrOut = new byte[4 + arrBody.Length];
            BitConverter.TryWriteBytes(new Span<byte>(arrOut, 0, 2), nOpcode);
            BitConverter.TryWriteBytes(new Span<byte>(arrOut, 2, 2), (short)arrBody.Length);
            Buffer.BlockCopy(arrBody, 0, arrOut, 4, arrBody.Length);
            return arrOut;
        }

        public static byte[] Immediate(short nOpcode, byte[] arrBody)
        {
            byte[] arrSub = Sub(nOpcode, arrBody);
            byte[] arrOut = new byte[1 + arrSub.Length];
            Buffer.BlockCopy(arrSub, 0, arrOut, 1, arrSub.Length);
            return arrOut;
        }

        public static byte[] Frame(int nFrameId, List<byte[]> lstSub)
        {
            MemoryStream cStream = new MemoryStream();
            cStream.WriteByte(1);
            cStream.Write(BitConverter.GetBytes((short)lstSub.Count), 0, 2);
            cStream.Write(BitConverter.GetBytes(nFrameId), 0, 4);
            for (int i = 0; i < lstSub.Count; ++i)
            {
                cStream.Write(lstSub[i], 0, lstSub[i].Length);
            }
            return cStream.ToArray();
        }

        public static byte[] Encode(object objMsg)
        {
            MemoryStream cStream = new MemoryStream();
            ProtoBuf.Serializer.Serialize(cStream, objMsg);
            return cStream.ToArray();
        }

        public static T Decode<T>(byte[] arrBody)
        {
            return ProtoBuf.Serializer.Deserialize<T>(new MemoryStream(arrBody));
        }

        /// <summary>
        /// One line per item with its public properties, for the battle-end log.
        /// </summary>
        public static string Describe<T>(List<T> lstItem)
        {
            StringBuilder cText = new StringBuilder();
            foreach (T item in lstItem)
            {
                cText.Append("\n ");
                foreach (var cProp in typeof(T).GetProperties())
                {
                    cText.Append(" " + cProp.Name + "=" + cProp.GetValue(item));
                }
            }
            return cText.ToString();
        }

        /// <summary>
        /// Cuts whole client messages off the front of the buffered stream.
        /// </summary>
        public static void Parse(MemoryStream cBuffered, Action<short, byte[]> funOnMessage)
        {
            byte[] arrData = cBuffered.GetBuffer();
            int nLength = (int)cBuffered.Length;
            int nOffset = 0;
            while (nLength - nOffset >= 4)
            {
                short nOpcode = BitConverter.ToInt16(arrData, nOffset);
                int nBodyLen = BitConverter.ToUInt16(arrData, nOffset + 2);
                if (nLength - nOffset - 4 < nBodyLen)
                {
                    break;
                }
                byte[] arrBody = new byte[nBodyLen];
                Buffer.BlockCopy(arrData, nOffset + 4, arrBody, 0, nBodyLen);
                nOffset += 4 + nBodyLen;
                funOnMessage(nOpcode, arrBody);
            }
            byte[] arrRest = new byte[nLength - nOffset];
            Buffer.BlockCopy(arrData, nOffset, arrRest, 0, arrRest.Length);
            cBuffered.SetLength(0);
            cBuffered.Write(arrRest, 0, arrRest.Length);
        }
    }
}
