/*
 * Pooled holder for a call's argument array: Init stores the array and Reset drops it.
 */
using UnityEngine;


public class DynamicDispatcherParam : IPoolable
{
    public DynamicDispatcherParam() { }

    public object[] Arg { get; private set; }

    public void Init(params object[] arg)
    {
        Arg = arg;
    }

    public void Reset()
    {
        Arg = null;
    }
}
