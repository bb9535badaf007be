namespace ProtoBuf
{
    /// <summary>
    /// How should implicit-fields be serialized.
    /// </summary>
    public enum ImplicitFields
    {
        /// <summary>
        /// Disables support for implicit fields.
        /// </summary>
        None = 0,
        /// <summary>
        /// All public fields are considered for serialization.
        /// </summary>
        AllPublic = 1,
        /// <summary>
        /// All fields are considered for serialization.
        /// </summary>
        AllFields = 2
    }
}
