namespace ProtoBuf
{
    /// <summary>
    /// Signifies that an implementing type has support for protocol-buffer extensions.
    /// </summary>
    public interface IExtensible
    {
        /// <summary>
        /// Retrieves the extension object, optionally creating it if it does not exist.
        /// </summary>
        /// <param name="createIfMissing">Should a new extension object be created if it does not already exist?</param>
        /// <returns>The extension object, or null if it does not exist and createIfMissing is false. </returns>
        IExtension GetExtensionObject(bool createIfMissing);

    }
    /// <summary>
    /// Represents an unknown element (and its sub-type) encountered during parsing, allows support for retaining 
    /// data that is not understood by this version of the consuming software.
    /// </summary>
    public interface IExtension
    {
        /// <summary>
        /// Starts writing data to the extension store; the caller is responsible for ending the write operation.
        /// </summary>
        /// <returns>A stream where the data can be written</returns>
        System.IO.Stream BeginAppend();
        /// <summary>
        /// Indicates that all related writes have been completed.
        /// </summary>
        /// <param name="stream">The stream that was written to</param>
        /// <param name="commit">If false, indicates that the write operation should not be committed (i.e. the instance should be ignored)</param>
        void EndAppend(System.IO.Stream stream, bool commit);
        
        /// <summary>
        /// Starts reading data from the extension store; the caller is responsible for ending the access operation.
        /// </summary>
        /// <returns>A stream from which the data can be read</returns>
        System.IO.Stream BeginQuery();
        /// <summary>
        /// Indicates that all related reads have been completed
        /// </summary>
        /// <param name="stream">The stream that was read from</param>
        void EndQuery(System.IO.Stream stream);
        /// <summary>
        /// Gets the length of the stored data.
        /// </summary>
        int GetLength();
    }
}
