namespace ProtoBuf.Meta
{
    /// <summary>
    /// Event signature for type-resolution assistance
    /// </summary>
    public delegate void TypeFormatEventHandler(object sender, TypeFormatEventArgs args);
}
