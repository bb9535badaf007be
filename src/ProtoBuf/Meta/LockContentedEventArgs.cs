namespace ProtoBuf.Meta
{
    /// <summary>
    /// Event signature for notification of lock contention
    /// </summary>
    public delegate void LockContentedEventHandler(object sender, LockContentedEventArgs args);
}
