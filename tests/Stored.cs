using System.Collections.Generic;
using com.torvinex.wolf.config;
using raksha;

static class Stored
{
    /// <summary>
    /// Writes the item and reads it back into a new one through the config.
    /// </summary>
    public static T RoundTrip<T>(T item, GameConfig config) where T : RakshaItem, new()
    {
        T read = new T();
        new ProtoInput(Bytes(item), config).ReadObject(read);
        return read;
    }

    /// <summary>
    /// What the item writes.
    /// </summary>
    public static byte[] Bytes(ProtoItem item)
    {
        ProtoOutput output = new ProtoOutput();
        item.Write(output);
        return output.ToArray();
    }

    /// <summary>
    /// The keys of the fields that the item writes, in order.
    /// </summary>
    public static List<int> Keys(ProtoItem item)
    {
        ProtoInput input = new ProtoInput(Bytes(item), null);
        List<int> keys = new List<int>();
        for (int key = input.ReadFieldHeader(); key != 0; key = input.ReadFieldHeader())
        {
            keys.Add(key);
            input.Skip();
        }
        return keys;
    }
}
