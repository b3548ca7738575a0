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
}
