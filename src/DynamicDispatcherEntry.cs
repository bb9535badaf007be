/*
 * Poolable pair of an integer key and an argument object; Reset drops the argument.
 */
using UnityEngine;

public class DynamicDispatcherEntry : IPoolable
{
    public int Key { get; set; }
    public object Args { get; set; }

    public void Reset()
    {
        this.Args = null;
    }
}
