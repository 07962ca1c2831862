// Stand-in for the FlatBuffers C# runtime that a Unity project keeps in Assets/Plugins.
// It hands on to the Google.FlatBuffers package; only the names the generated code uses differ
// (StartObject/EndObject, assignable Table fields, the offset structs of src/FlatBuffers).
using System;

namespace FlatBuffers
{
    public interface IFlatbufferObject
    {
        void __init(int _i, ByteBuffer _bb);
        ByteBuffer ByteBuffer { get; }
    }

    public class ByteBuffer : Google.FlatBuffers.ByteBuffer
    {
        public ByteBuffer(byte[] buffer) : base(buffer) { }
        public ByteBuffer(byte[] buffer, int pos) : base(buffer, pos) { }
    }

    public class FlatBufferBuilder : Google.FlatBuffers.FlatBufferBuilder
    {
        public FlatBufferBuilder(int initialSize) : base(initialSize) { }

        public void StartObject(int numfields) { StartTable(numfields); }
        public int EndObject() { return EndTable(); }
        public void AddOffset(int x) { base.AddOffset(x); }
        public new StringOffset CreateString(string s) { return new StringOffset(base.CreateString(s).Value); }
        public new VectorOffset EndVector() { return new VectorOffset(base.EndVector().Value); }

        public VectorOffset CreateVectorOfTables<T>(Offset<T>[] offsets) where T : struct
        {
            StartVector(4, offsets.Length, 4);
            for (int i = offsets.Length - 1; i >= 0; i--) AddOffset(offsets[i].Value);
            return EndVector();
        }

        public new ByteBuffer DataBuffer
        {
            get { return new ByteBuffer(base.DataBuffer.ToFullArray(), base.DataBuffer.Position); }
        }
    }

    public struct Table
    {
        public int bb_pos;
        public ByteBuffer bb;

        public int __offset(int vtableOffset)
        {
            int vtable = bb_pos - bb.GetInt(bb_pos);
            return vtableOffset < bb.GetShort(vtable) ? (int)bb.GetShort(vtable + vtableOffset) : 0;
        }

        public int __indirect(int offset) { return offset + bb.GetInt(offset); }

        public string __string(int offset)
        {
            offset += bb.GetInt(offset);
            int len = bb.GetInt(offset);
            return bb.GetStringUTF8(offset + sizeof(int), len);
        }

        public int __vector_len(int offset)
        {
            offset += bb_pos;
            offset += bb.GetInt(offset);
            return bb.GetInt(offset);
        }

        public int __vector(int offset)
        {
            offset += bb_pos;
            return offset + bb.GetInt(offset) + sizeof(int);
        }

        public ArraySegment<byte>? __vector_as_arraysegment(int vectorOffset)
        {
            int o = __offset(vectorOffset);
            if (o == 0) return null;
            int pos = __vector(o);
            int len = __vector_len(o);
            return bb.ToArraySegment(pos, len);
        }

        public T[] __vector_as_array<T>(int vectorOffset) where T : struct
        {
            int o = __offset(vectorOffset);
            if (o == 0) return null;
            int pos = __vector(o);
            int len = __vector_len(o);
            return bb.ToArray<T>(pos, len);
        }
    }
}
