/*
 * Models a supplier with an integer id, a name, an address and an integer city id, and converts it
 * to and from JSON. Each field is held in an Option that the public properties read and write
 * through, so absent and given values stay distinct. The C# property VarAddress maps to the JSON
 * name "address" in both directions. SupplierJsonConverter.Read takes the four fields from the top
 * level of a JSON object and throws on any explicit null. WriteProperties checks both string
 * fields for null before writing id, name, address and cityId in that order.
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
    /// A supplier
    /// </summary>
    public class Supplier : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Supplier" /> class.
        /// </summary>
        /// <param name="id">Идентификатор</param>
        /// <param name="name">Название</param>
        /// <param name="varAddress">Адрес</param>
        /// <param name="cityId">Идентификатор города</param>
        [JsonConstructor]
        public Supplier(Option<int?> id = default, Option<string?> name = default, Option<string?> varAddress = default, Option<int?> cityId = default)
        {
            // Options are stored as passed, with no checks on any field.
            IdOption = id;
            NameOption = name;
            VarAddressOption = varAddress;
            CityIdOption = cityId;
        }


        /// <summary>
        /// Идентификатор
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> IdOption { get; private set; }

        /// <summary>
        /// Идентификатор
        /// </summary>
        [JsonPropertyName("id")]
        public int? Id { get { return this.IdOption; } set { this.IdOption = new Option<int?>(value); } }

        /// <summary>
        /// Название
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> NameOption { get; private set; }

        /// <summary>
        /// Название
        /// </summary>
        [JsonPropertyName("name")]
        public string? Name { get { return this.NameOption; } set { this.NameOption = new Option<string?>(value); } }

        /// <summary>
        /// Адрес
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> VarAddressOption { get; private set; }

        /// <summary>
        /// Адрес
        /// </summary>
        [JsonPropertyName("address")]
        public string? VarAddress { get { return this.VarAddressOption; } set { this.VarAddressOption = new Option<string?>(value); } }

        /// <summary>
        /// Идентификатор города
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> CityIdOption { get; private set; }

        /// <summary>
        /// Идентификатор города
        /// </summary>
        [JsonPropertyName("cityId")]
        public int? CityId { get { return this.CityIdOption; } set { this.CityIdOption = new Option<int?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        public override string ToString()
        {
            // Fields are appended as objects, so a null one prints nothing after its label; the
            // address appears under the label "VarAddress", not "address".
            var sb = new StringBuilder();
            sb.Append("class Supplier {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  VarAddress: ").Append(VarAddress).Append("\n");
            sb.Append("  CityId: ").Append(CityId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Explicit interface implementation, so it is reached only through an IValidatableObject
        /// reference, such as from Validator.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are checked here; the null checks live in the converter.
            yield break;
        }
    }

    /// <summary>
    /// Custom JSON converter for Supplier
    /// </summary>
    public class SupplierJsonConverter : JsonConverter<Supplier>
    {
        /// <summary>
        /// Deserializes json to <see cref="Supplier"/>
        /// </summary>
        public override Supplier Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. For {"id":3,"address":"X"} at the root it is 0, the
            // property names are at depth 1, and the closing brace at depth 0 ends the loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array may start the value; anything else throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so only the matching end token stops the loop.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<int?> id = default;
            Option<string?> name = default;
            Option<string?> varAddress = default;
            // All four stay at their default Option unless the matching top-level property is
            // read.
            Option<int?> cityId = default;

            // If the reader runs out of tokens first, the supplier is built from the fields read
            // so far.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // From an array start, no property name is ever one level down, so [{"id":3}]
                // yields an instance with no field read.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only properties one level below the start are fields of this object.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token.
                    utf8JsonReader.Read();

                    // Ordinal, case-sensitive matching that ignores jsonSerializerOptions; "Id" or
                    // "varAddress" is skipped, and a repeated name keeps its last value.
                    switch (propertyName)
                    {
                        case "id":
                            // A JSON null gives a set Option holding null; GetInt32 throws
                            // FormatException for 3.5 or 3000000000, which do not fit an int, and
                            // InvalidOperationException for a string such as "3".
                            id = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "name":
                            // GetString returns null for JSON null and throws
                            // InvalidOperationException for a non-string token such as a number.
                            name = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "address":
                            // The JSON name "address" fills varAddress, read by the same GetString
                            // rules as name.
                            varAddress = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "cityId":
                            // Same int reading rules as id.
                            cityId = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        default:
                            // Unknown properties and their nested contents are ignored.
                            break;
                    }
                }
            }

            // Each explicit null throws ArgumentNullException; checks run in the order id, name,
            // varAddress, cityId, so the first null field in that order is the one named.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class Supplier.");

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class Supplier.");

            if (varAddress.IsSet && varAddress.Value == null)
                throw new ArgumentNullException(nameof(varAddress), "Property is not nullable for class Supplier.");

            if (cityId.IsSet && cityId.Value == null)
                throw new ArgumentNullException(nameof(cityId), "Property is not nullable for class Supplier.");

            // Reached only after all four checks pass.
            return new Supplier(id, name, varAddress, cityId);
        }

        /// <summary>
        /// Serializes a <see cref="Supplier"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, Supplier supplier, JsonSerializerOptions jsonSerializerOptions)
        {
            // Braces come from here; WriteProperties writes only the name/value pairs.
            writer.WriteStartObject();

            WriteProperties(writer, supplier, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="Supplier"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, Supplier supplier, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both string checks run before any write, so a name or address set to null through
            // its setter stops this method before even the id is written.
            if (supplier.NameOption.IsSet && supplier.Name == null)
                throw new ArgumentNullException(nameof(supplier.Name), "Property is required for class Supplier.");

            // Same check for the address, named by its C# property VarAddress.
            if (supplier.VarAddressOption.IsSet && supplier.VarAddress == null)
                throw new ArgumentNullException(nameof(supplier.VarAddress), "Property is required for class Supplier.");

            // An int field set to null through its setter still counts as set, and Value!.Value
            // then throws InvalidOperationException.
            if (supplier.IdOption.IsSet)
                writer.WriteNumber("id", supplier.IdOption.Value!.Value);

            if (supplier.NameOption.IsSet)
                writer.WriteString("name", supplier.Name);

            // Written under the JSON name "address", matching what Read accepts.
            if (supplier.VarAddressOption.IsSet)
                writer.WriteString("address", supplier.VarAddress);

            // Same unwrapping as id; an unset city id is omitted from the JSON.
            if (supplier.CityIdOption.IsSet)
                writer.WriteNumber("cityId", supplier.CityIdOption.Value!.Value);
        }
    }
}
