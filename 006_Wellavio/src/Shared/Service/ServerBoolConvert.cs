/*
 * A Json.NET converter for bool and bool? members: ReadJson maps each token kind to a boolean, and
 * WriteJson emits 0 or 1.
 */
using System;
using Newtonsoft.Json;

namespace Wellavio.Shared.Service
{
    /// <summary>
    /// Server booleans: read from 0/1, "0"/"1" or true/false (any non-zero number is true, null is
    /// false), written as 0/1.
    /// </summary>
    public class ServerBoolConvert : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(bool) || objectType == typeof(bool?);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            switch (reader.TokenType)
            {
                case JsonToken.Null:
                case JsonToken.Undefined:
                    // A null token gives null for bool? but false for bool, which cannot hold
                    // null.
                    return objectType == typeof(bool?) ? null : (object)false;
                case JsonToken.Boolean:
                    return (bool)reader.Value;
                case JsonToken.Integer:
                case JsonToken.Float:
                    // Numbers are compared as double, so 0.0 reads false while 2 or -1 read true.
                    return Convert.ToDouble(reader.Value) != 0;
                case JsonToken.String:
                    var text = ((string)reader.Value).Trim();
                    // Invariant culture parses "1.5" the same way in any locale. Text that is not
                    // a number is true only for "true", in any letter case, so "yes" reads false.
                    if (double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var number))
                    {
                        return number != 0;
                    }
                    return string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
                default:
                    // Arrays, objects and other token kinds throw rather than guess a value.
                    throw new JsonSerializationException("无法转换为布尔值：" + reader.TokenType);
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // A null bool? is written as JSON null, not 0.
            if (value == null)
            {
                writer.WriteNull();
            }
            else
            {
                writer.WriteValue((bool)value ? 1 : 0);
            }
        }
    }
}
