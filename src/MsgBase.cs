/*
 * Lets typed message handlers take untyped payloads: NetChannel instantiates each MsgBase<T>
 * subclass marked with MessageAttribute and feeds it.
 */
using UnityEngine;

public class MessageAttribute:System.Attribute {
    public MessageAttribute() { }
}

public abstract class MsgBase<T> : ISeverMessage where T : class
{
    
    public abstract void Run(T cMsg);

    protected MsgBase()
    {

    }

    public void RunMsg(object objData)
    {
        var cMsg = objData as T;
        Run(cMsg);
    }
   
}
