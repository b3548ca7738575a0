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
        ProtoOutput output = new ProtoOutput();
        item.Write(output);
        T read = new T();
        new ProtoInput(output.ToArray(), config).ReadObject(read);
        return read;
    }

    /// <summary>
    /// The keys of the fields that the item writes, in order.
    /// </summary>
    public static List<int> Keys(ProtoItem item)
    {
        ProtoOutput output = new ProtoOutput();
        item.Write(output);
        ProtoInput input = new ProtoInput(output.ToArray(), null);
        List<int> keys = new List<int>();
        for (int key = input.ReadFieldHeader(); key != 0; key = input.ReadFieldHeader())
        {
            keys.Add(key);
            input.Skip();
        }
        return keys;
    }
}
