/// <summary>
/// One registered IDynamicDispatcherObj of an EDynamicDispatcher, or an add/remove held back
/// while a dispatch runs.
/// </summary>
public class DynamicDispatcherObjEntry : IPoolable
{
    public enum EntryPriority
    {
        LOW = 0,    //低优先级
        NORMAL = 1, //一般优先级
        HIGH = 2,   //高优先级
        COUNT = 3,  //优先级个数
    }

    public enum EntryStatus
    {
        ACTIVE = 0,
        TOINSERT = 1,
        TODELETE = 2,
    }

    public int Key { get; set; }
    public IDynamicDispatcherObj Obj { get; set; }
    public EntryPriority Priority { get; set; }
    public EntryStatus Status { get; set; }

    public void Reset()
    {
        Obj = null;
        Status = EntryStatus.ACTIVE;
        Priority = EntryPriority.NORMAL;
    }
}
