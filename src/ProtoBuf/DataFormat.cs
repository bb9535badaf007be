namespace ProtoBuf
{
    /// <summary>
    /// Indicates how a value should be serialized.
    /// </summary>
    public enum DataFormat
    {
        /// <summary>
        /// Uses the default encoding for the data-type.
        /// </summary>
        Default = 0,
        /// <summary>
        /// Indicates that a signed integer should use "ZigZag" encoding, which has good
        /// performance for +/- values.
        /// </summary>
        ZigZag = 1,
        /// <summary>
        /// Indicates that an integer should use twos-complement encoding.
        /// </summary>
        TwosComplement = 2,
        /// <summary>
        /// Indicates that an integer should use fixed-size encoding.
        /// </summary>
        FixedSize = 3,
        /// <summary>
        /// Indicates that a sub-item is an inline lump of data with no identifier
        /// </summary>
        Group = 4
    }
}
