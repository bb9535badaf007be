/*
 * A protobuf-net message that carries a required integer x and z pair as fields 1 and 2. Both use
 * ZigZag encoding, which keeps negative values as short as positive ones. Through IExtensible,
 * fields it does not know about are kept in an extension object that is created only when first
 * needed.
 */
using ProtoBuf;
using System;
namespace Proto
{
    [ProtoContract(Name="CSPoint")]
    [Serializable]
    public class CSPoint : IExtensible
    {
        private IExtension extensionObject;
        private int _x;
        private int _z;
        
        [ProtoMember(1, IsRequired=true, Name="x", DataFormat=DataFormat.ZigZag)]
        public int x
        {
            get
            {
                return this._x;
            }
            set
            {
                this._x = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="z", DataFormat=DataFormat.ZigZag)]
        public int z
        {
            get
            {
                return this._z;
            }
            set
            {
                this._z = value;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // The extension store is created only when createIfMissing asks for it.
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
