/*
 * Declares four marker attributes for methods run before or after serialization and
 * deserialization, plus helpers that read and append extension fields on IExtensible objects.
 * Reading opens the extension's stream with BeginQuery, deserializes values matching a tag through
 * a ProtoReader, and then recycles the reader and calls EndQuery. Appending writes one tagged
 * value through a ProtoWriter into a stream from BeginAppend. It then calls EndAppend with a flag
 * saying whether the write completed. The generic read overload runs against
 * RuntimeTypeModel.Default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using ProtoBuf.Meta;

namespace ProtoBuf
{
    /// <summary>
    /// Indicates a method to be invoked before serialization.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false), ImmutableObject(true)]
    public sealed class ProtoBeforeSerializationAttribute : Attribute
    {
        public ProtoBeforeSerializationAttribute() { }
    }

    /// <summary>
    /// Indicates a method to be invoked after serialization.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false), ImmutableObject(true)]
    public sealed class ProtoAfterSerializationAttribute : Attribute
    {
        public ProtoAfterSerializationAttribute() { }
    }

    /// <summary>
    /// Indicates a method to be invoked before deserialization.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false), ImmutableObject(true)]
    public sealed class ProtoBeforeDeserializationAttribute : Attribute
    {
        public ProtoBeforeDeserializationAttribute() { }
    }

    /// <summary>
    /// Indicates a method to be invoked after deserialization.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false), ImmutableObject(true)]
    public sealed class ProtoAfterDeserializationAttribute : Attribute
    {
        public ProtoAfterDeserializationAttribute() { }
    }

    static class ExtensibleUtil
    {
        /// <summary>
        /// Generic wrapper over the non-generic overload; the foreach casts each yielded object to
        /// TValue.
        /// </summary>
        internal static IEnumerable<TValue> GetExtendedValues<TValue>(IExtensible instance, int tag, DataFormat format, bool singleton, bool allowDefinedTag)
        {
            foreach (TValue value in GetExtendedValues(RuntimeTypeModel.Default,
				typeof(TValue), instance, tag, format, singleton, allowDefinedTag))
            {
                yield return value;
            }
        }
        /// <summary>
        /// This is an iterator, so the argument checks and the query only run once enumeration
        /// starts; a tag of zero or below throws.
        /// </summary>
        internal static System.Collections.IEnumerable GetExtendedValues(TypeModel model, Type type, IExtensible instance, int tag, DataFormat format, bool singleton, bool allowDefinedTag)
        {
            if (instance == null) throw new ArgumentNullException("instance");
            if (tag <= 0) throw new ArgumentOutOfRangeException("tag");
            // Passing false means reading does not create an extension object; if none exists, the
            // sequence ends empty before any stream is opened.
            IExtension extn = instance.GetExtensionObject(false);
            if (extn == null) yield break;
            Stream stream = extn.BeginQuery();
            object value = null;
            ProtoReader reader = null;
            try
            {
                SerializationContext ctx = new SerializationContext();
                reader = ProtoReader.Create(stream, model, ctx);
                // Each call reads the next field matching tag into value by ref; the loop ends
                // when no further match is read or value stays null.
                while (model.TryDeserializeAuxiliaryType(reader, format, tag, type, ref value, true, false, false, false) && value != null)
                {
                    // In singleton mode value is not reset, so it is passed back into each read
                    // and yielded only once, after the loop.
                    if (!singleton)
                    {
                        yield return value;
                        value = null; // fresh item each time
                    }
                }
                if (singleton && value != null) yield return value;
            }
            finally
            {
                // Runs when enumeration finishes or the enumerator is disposed early, releasing
                // the reader before the extension's query is ended.
                ProtoReader.Recycle(reader);
                extn.EndQuery(stream);
            }
        }
        /// <summary>
        /// Unlike reading, passes true so an extension object is requested when none exists; a null
        /// instance or value throws ArgumentNullException.
        /// </summary>
        internal static void AppendExtendValue(TypeModel model, IExtensible instance, int tag, DataFormat format, object value)
        {
            if (instance == null) throw new ArgumentNullException("instance");
            if (value == null) throw new ArgumentNullException("value");
            IExtension extn = instance.GetExtensionObject(true);
            if (extn == null) throw new InvalidOperationException("No extension object available; appended data would be lost.");
            bool commit = false;
            Stream stream = extn.BeginAppend();
            try
            {
                using (ProtoWriter writer = new ProtoWriter(stream, model))
                {
                    model.TrySerializeAuxiliaryType(writer, null, format, tag, value, false);
                    // Closing inside the try means a failure here also leaves commit false.
                    writer.Close();
                }
                // Reached only when serialization and Close did not throw, so EndAppend receives
                // false after any failed write.
                commit = true;
            }
            finally
            {
                extn.EndAppend(stream, commit);
            }
        }
    }
}
