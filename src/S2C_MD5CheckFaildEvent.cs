/*
 * Handles a server report that clients disagree on a frame: it logs the frame index and the two
 * names from the message, then saves that frame's data through GameFrameState.
 */
using UnityEngine;

[MessageAttribute]
public class S2C_MD5CheckFaildEvent : MsgBase<Proto.S2C_MD5CheckFaildData>
{
    public S2C_MD5CheckFaildEvent()
    {
    }

    public override void Run(Proto.S2C_MD5CheckFaildData scData)
    {
        Debug.LogError("客户端不一致：" + scData.errorIndex+","+ scData.name_1+","+ scData.name_2);
        GameFrameState.instance.SaveFrameData(scData.errorIndex);
    }

}
