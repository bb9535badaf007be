/*
 * Internal interface that exposes an IProtoSerializer through one read-only property.
 */
namespace ProtoBuf.Serializers
{
    internal interface ISerializerProxy
    {
        IProtoSerializer Serializer { get; }

    }
}
