/*
 * Models a service zone with an optional number and name, and converts it to and from JSON by
 * hand. Each field is held in an Option, so that a field missing from the JSON can be told apart
 * from one that is present, and the public Id and Name setters wrap every value they get in a new
 * Option. ZoneJsonConverter.Read walks the tokens of one value, fills the two Options, refuses
 * fields present with a null value and hands them to the constructor, while Write puts out only
 * the fields that are set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using WELRETEC.ClientAPI.Client;

namespace WELRETEC.ClientAPI.Model
{
    /// <summary>
    /// A service zone; its number is its id
    /// </summary>
    public class Zone : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Zone" /> class.
        /// </summary>
        /// <param name="id">Номер зоны</param>
        /// <param name="name">Название зоны</param>
        [JsonConstructor]
        public Zone(Option<decimal?> id = default, Option<string?> name = default)
        {
            IdOption = id;
            NameOption = name;
        }


        /// <summary>
        /// Номер зоны
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> IdOption { get; private set; }

        /// <summary>
        /// Номер зоны
        /// </summary>
        [JsonPropertyName("id")]
        public decimal? Id { get { return this.IdOption; } set { this.IdOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Название зоны
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> NameOption { get; private set; }

        /// <summary>
        /// Название зоны
        /// </summary>
        [JsonPropertyName("name")]
        public string? Name { get { return this.NameOption; } set { this.NameOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        public override string ToString()
        {
            // Each property gets its own line, and a null Id or Name appends nothing after the
            // label, so Id 5 with a null name gives "  Id: 5" and then "  Name: ".
            var sb = new StringBuilder();
            sb.Append("class Zone {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are checked here; the null checks live in the converter.
            yield break;
        }
    }

    /// <summary>
    /// Custom JSON converter for Zone
    /// </summary>
    public class ZoneJsonConverter : JsonConverter<Zone>
    {
        /// <summary>
        /// Deserializes json to <see cref="Zone"/>
        /// </summary>
        public override Zone Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // An array start is accepted too, and the loop then stops at the matching EndArray.
            // Property names inside an array's elements lie two levels down, so a Zone read from
            // [{"id":1}] has no field set.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<decimal?> id = default;
            Option<string?> name = default;

            while (utf8JsonReader.Read())
            {
                // The depth of the opening token decides which end token closes the loop, so an
                // EndObject of a nested object, being deeper, is passed over.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only properties one level below the start are fields of this object.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the property's value, which the switch reads. If that value is an
                    // object or an array, later turns of the loop walk its tokens, and the depth
                    // test ignores them.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        // Matching is case-sensitive, so a property "Id" falls to the default case
                        // and is dropped along with its value.
                        case "id":
                            // A JSON null is kept as a set Option holding null. Any other token
                            // goes to GetDecimal, which throws unless it is a number that fits a
                            // decimal.
                            id = new Option<decimal?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                            break;
                        case "name":
                            name = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Null checks run only after the whole value is read. A present null is refused and an
            // absent field stays unset: {"id":null} throws ArgumentNullException, not
            // JsonException, while {} gives a Zone with neither field set.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class Zone.");

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class Zone.");

            return new Zone(id, name);
        }

        /// <summary>
        /// Serializes a <see cref="Zone"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, Zone zone, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only name and value pairs, so it needs an object already
            // opened on the writer, as this method does around it.
            WriteProperties(writer, zone, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="Zone"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, Zone zone, JsonSerializerOptions jsonSerializerOptions)
        {
            if (zone.NameOption.IsSet && zone.Name == null)
                throw new ArgumentNullException(nameof(zone.Name), "Property is required for class Zone.");

            // Unset fields are left out entirely, so a Zone with only its name set writes
            // {"name":"North"} with no id key.
            if (zone.IdOption.IsSet)
                writer.WriteNumber("id", zone.IdOption.Value!.Value);

            if (zone.NameOption.IsSet)
                writer.WriteString("name", zone.Name);
        }
    }
}
