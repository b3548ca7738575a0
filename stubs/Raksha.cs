// Stand-in for the raksha runtime (no registry serves it): the base classes of the config records,
// and the writer and reader of the raksha stored format, written from what the records call.
//
// The stored format:
// - A field is a header and a value. The header is a varint holding key << 3 | kind; the keys are
//   the records' own. Header 0 ends a record, and the end of the data reads as header 0 too.
// - Kinds: 0 varint (bool, uint, and the zigzag int or long of the Z calls, so negatives stay
//   small), 1 float (4 bytes), 2 string (varint byte count, then UTF-8), 3 object (its fields,
//   then header 0), 4 string array, 5 float array, 6 zigzag int array, 7 object array. An array
//   is a varint count, then its elements as above, each object as its fields and header 0.
// - An array written by one Write call is one field, written even when empty. An enum list is
//   written as one uint field an element; ReadUints gathers the run of fields of that key.
// - Skip passes over the value of the last header read, whatever its kind.
// - At the top level an item's fields stand alone: item.Write(output) writes them, and
//   new ProtoInput(bytes, root).ReadObject(item) reads them back. Every item read gets that root.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace raksha
{
    public abstract class ProtoItem
    {
        public abstract void Write(ProtoOutput _output);
    }

    public class RakshaRoot
    {
    }

    /// <summary>
    /// Marks a record whose static ReadAndCreate picks the type to make.
    /// </summary>
    public interface DerivedRakshaItem
    {
    }

    public class RakshaItem : ProtoItem
    {
        internal RakshaRoot root;

        public RakshaItem() { }
        public RakshaItem(RakshaRoot root) { this.root = root; }

        public override void Write(ProtoOutput _output) { }

        protected virtual void ReadKey(int _key, ProtoInput _input)
        {
            _input.Skip();
        }

        internal void ReadFields(ProtoInput _input)
        {
            for (int key = _input.ReadFieldHeader(); key != 0; key = _input.ReadFieldHeader())
            {
                ReadKey(key, _input);
            }
        }

        protected T GetDb<T>() where T : RakshaRoot
        {
            return (T)root;
        }

        /// <summary>
        /// True when nothing is cached or the cached record's id is no longer the wanted one.
        /// </summary>
        protected bool _IsPropertyDirty(object cached, string id)
        {
            return cached == null || (string)cached.GetType().GetField("id").GetValue(cached) != id;
        }
    }

    public class StringKeyStringValuePair : RakshaItem
    {
    }

    public class ProtoOutput
    {
        private readonly MemoryStream stream = new MemoryStream();

        public byte[] ToArray() { return stream.ToArray(); }

        public void Write(int key, string value) { Header(key, 2); String(value); }
        public void Write(int key, bool value) { Header(key, 0); Varint(value ? 1UL : 0UL); }
        public void Write(int key, uint value) { Header(key, 0); Varint(value); }
        public void Write(int key, float value) { Header(key, 1); Float(value); }
        public void Write(int key, ProtoItem value) { Header(key, 3); Object(value); }
        public void Write(int key, string[] values) { Header(key, 4); Elements(values, String); }
        public void Write(int key, float[] values) { Header(key, 5); Elements(values, Float); }
        public void Write(int key, ProtoItem[] values) { Header(key, 7); Elements(values, Object); }
        public void WriteZ(int key, int value) { WriteZ(key, (long)value); }
        public void WriteZ(int key, long value) { Header(key, 0); Varint(Zigzag(value)); }
        public void WriteZ(int key, int[] values) { Header(key, 6); Elements(values, value => Varint(Zigzag(value))); }

        private static ulong Zigzag(long value) { return (ulong)((value << 1) ^ (value >> 63)); }

        private void Header(int key, int kind) { Varint((ulong)(uint)key << 3 | (uint)kind); }

        private void Varint(ulong value)
        {
            for (; value >= 0x80; value >>= 7)
            {
                stream.WriteByte((byte)(value | 0x80));
            }
            stream.WriteByte((byte)value);
        }

        private void String(string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            Varint((ulong)bytes.Length);
            stream.Write(bytes, 0, bytes.Length);
        }

        private void Float(float value) { stream.Write(BitConverter.GetBytes(value), 0, 4); }

        private void Object(ProtoItem value)
        {
            value.Write(this);
            Varint(0);
        }

        private void Elements<T>(T[] values, Action<T> write)
        {
            Varint((ulong)values.Length);
            foreach (T value in values)
            {
                write(value);
            }
        }
    }

    public class ProtoInput
    {
        /// <summary>
        /// A reading position to come back to.
        /// </summary>
        public class CheckpointItem
        {
            internal int position;
        }

        private readonly byte[] data;
        private readonly RakshaRoot root;
        private int position;
        private int key;
        private int kind;

        public ProtoInput(byte[] data, RakshaRoot root)
        {
            this.data = data;
            this.root = root;
        }

        /// <summary>
        /// Returns the next field's key, or 0 where a record or the data ends.
        /// </summary>
        public int ReadFieldHeader()
        {
            if (position >= data.Length)
            {
                return key = 0;
            }
            ulong header = Varint();
            kind = (int)(header & 7);
            return key = (int)(header >> 3);
        }

        public CheckpointItem StartCheckPoint() { return new CheckpointItem { position = position }; }

        public void RestoreCheckpoint(CheckpointItem item) { position = item.position; }

        public string ReadString()
        {
            int length = (int)Varint();
            position += length;
            return Encoding.UTF8.GetString(data, position - length, length);
        }

        public bool ReadBool() { return Varint() != 0; }
        public uint ReadUint() { return (uint)Varint(); }
        public int ReadIntZ() { return (int)ReadLongZ(); }
        public long ReadLongZ() { ulong value = Varint(); return (long)(value >> 1) ^ -(long)(value & 1); }

        public float ReadFloat()
        {
            position += 4;
            return BitConverter.ToSingle(data, position - 4);
        }

        public string[] ReadStrings() { return Elements(ReadString); }
        public float[] ReadFloats() { return Elements(ReadFloat); }
        public int[] ReadIntsZ() { return Elements(ReadIntZ); }

        /// <summary>
        /// The uint of the field just read and of every field of the same key right after it.
        /// </summary>
        public uint[] ReadUints()
        {
            int first = key;
            List<uint> values = new List<uint> { ReadUint() };
            CheckpointItem next;
            for (next = StartCheckPoint(); ReadFieldHeader() == first; next = StartCheckPoint())
            {
                values.Add(ReadUint());
            }
            RestoreCheckpoint(next);
            return values.ToArray();
        }

        public object ReadObject(Type type)
        {
            object item = Activator.CreateInstance(type);
            ReadObject(item);
            return item;
        }

        /// <summary>
        /// Reads fields into the item up to the header 0 that ends it.
        /// </summary>
        public void ReadObject(object item)
        {
            ((RakshaItem)item).root = root;
            ((RakshaItem)item).ReadFields(this);
        }

        public Array ReadObjects(Type type)
        {
            return ReadObjects(type, input => input.ReadObject(type));
        }

        /// <summary>
        /// Calls create at the start of each element, which reads that element and returns it.
        /// </summary>
        public Array ReadObjects(Type type, Func<ProtoInput, object> create)
        {
            Array items = Array.CreateInstance(type, (int)Varint());
            for (int i = 0; i < items.Length; ++i)
            {
                items.SetValue(create(this), i);
            }
            return items;
        }

        public void Skip()
        {
            switch (kind)
            {
                case 0: Varint(); break;
                case 1: ReadFloat(); break;
                case 2: ReadString(); break;
                case 3: ReadObject(typeof(RakshaItem)); break;
                case 4: ReadStrings(); break;
                case 5: ReadFloats(); break;
                case 6: ReadIntsZ(); break;
                default: ReadObjects(typeof(RakshaItem)); break;
            }
        }

        private ulong Varint()
        {
            ulong value = 0;
            for (int shift = 0; ; shift += 7)
            {
                byte b = data[position++];
                value |= (ulong)(b & 0x7f) << shift;
                if (b < 0x80)
                {
                    return value;
                }
            }
        }

        private T[] Elements<T>(Func<T> read)
        {
            T[] values = new T[(int)Varint()];
            for (int i = 0; i < values.Length; ++i)
            {
                values[i] = read();
            }
            return values;
        }
    }
}
