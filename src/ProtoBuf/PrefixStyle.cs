namespace ProtoBuf
{
    /// <summary>
    /// Indicates the style of length-prefix used for serialized message on a stream.
    /// </summary>
    public enum PrefixStyle
    {
        /// <summary>
        /// No length-prefix is used.
        /// </summary>
        None = 0,
        /// <summary>
        /// A base-128 varint length prefix is used.
        /// </summary>
        Base128 = 1,
        /// <summary>
        /// A fixed-length (little-endian) 32-bit length prefix is used.
        /// </summary>
        Fixed32 = 2,
        /// <summary>
        /// A fixed-length (big-endian) 32-bit length prefix is used.
        /// </summary>
        Fixed32BigEndian = 3
    }
}
