// Stand-in for JsonFx's JsonIgnore attribute (JsonFx is not served by any registry): the records
// mark their lookup properties with it; nothing here reads it.
using System;

namespace JsonFx.Json
{
    public class JsonIgnoreAttribute : Attribute
    {
    }
}
