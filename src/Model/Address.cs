/*
 * Holds an address string and a coordinate and converts them to and from JSON. Each field is
 * stored as an Option, so a property the JSON left out stays unset and is neither checked nor
 * written back, while a present one is set. AddressJsonConverter is added to the options built by
 * HostConfiguration.CreateJsonSerializerOptions, so any JsonSerializer call with those options
 * reads and writes Address through Read and Write. The coordinate in turn goes through whatever
 * converter those options hold for GeoCoordinate. The converter rejects null values in both
 * directions; the model's own validation checks nothing.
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
    /// A courier's start or end address
    /// </summary>
    public class Address : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Address" /> class.
        /// </summary>
        /// <param name="varAddress">Адрес</param>
        /// <param name="coordinate">Координаты</param>
        [JsonConstructor]
        public Address(Option<string?> varAddress = default, Option<GeoCoordinate?> coordinate = default)
        {
            // The Options are stored as passed, so a default argument stays unset; the public
            // setters, by contrast, always wrap the value in a new set Option, even a null one.
            VarAddressOption = varAddress;
            CoordinateOption = coordinate;
        }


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
        /// Координаты
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<GeoCoordinate?> CoordinateOption { get; private set; }

        /// <summary>
        /// Координаты
        /// </summary>
        [JsonPropertyName("coordinate")]
        public GeoCoordinate? Coordinate { get { return this.CoordinateOption; } set { this.CoordinateOption = new Option<GeoCoordinate?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        public override string ToString()
        {
            // StringBuilder.Append of a null string or object adds nothing, so an unset or null
            // field shows as an empty value after its label; Coordinate is printed through its own
            // ToString.
            var sb = new StringBuilder();
            sb.Append("class Address {\n");
            sb.Append("  VarAddress: ").Append(VarAddress).Append("\n");
            sb.Append("  Coordinate: ").Append(Coordinate).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// An explicit interface implementation, reachable only through an IValidatableObject
        /// reference such as the one the DataAnnotations Validator uses; it yields no results, so
        /// that validation of an Address always passes.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are checked here; the null checks live in the converter.
            yield break;
        }
    }

    /// <summary>
    /// Custom JSON converter for Address
    /// </summary>
    public class AddressJsonConverter : JsonConverter<Address>
    {
        /// <summary>
        /// Deserializes json to <see cref="Address"/>
        /// </summary>
        public override Address Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token marks where this object ends: for {"address":"a"}
            // read from the top level it is 0, the property name sits at 1 and the closing brace
            // is back at 0.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, a bare string or null say, is rejected with JsonException
            // before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> varAddress = default;
            Option<GeoCoordinate?> coordinate = default;

            while (utf8JsonReader.Read())
            {
                // A closing brace at a deeper level belongs to a nested value, such as the
                // coordinate object, and does not stop the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only properties one level below the start are fields of this object.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, so the cases below start on the
                    // value's first token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "address":
                            // GetString returns null for a JSON null, which the check after the
                            // loop then rejects; a number or other non-string token makes it throw
                            // InvalidOperationException.
                            varAddress = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "coordinate":
                            // Deserialize reads the whole nested value with the same options and
                            // leaves the reader on its last token, so the loop resumes after it.
                            coordinate = new Option<GeoCoordinate?>(JsonSerializer.Deserialize<GeoCoordinate?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown names are ignored but their values are not skipped: the loop
                        // walks through their tokens, and any names inside them fail the depth
                        // test.
                        default:
                            break;
                    }
                }
            }

            // A property present as JSON null is refused with ArgumentNullException, not
            // JsonException, while an absent one stays unset and passes; for {"address":null} this
            // line throws.
            if (varAddress.IsSet && varAddress.Value == null)
                throw new ArgumentNullException(nameof(varAddress), "Property is not nullable for class Address.");

            if (coordinate.IsSet && coordinate.Value == null)
                throw new ArgumentNullException(nameof(coordinate), "Property is not nullable for class Address.");

            return new Address(varAddress, coordinate);
        }

        /// <summary>
        /// Serializes a <see cref="Address"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, Address address, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties adds no braces of its own, so it can also write these fields into an
            // object a caller has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, address, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="Address"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, Address address, JsonSerializerOptions jsonSerializerOptions)
        {
            // A property set to null through its setter, Coordinate = null say, makes writing
            // throw instead of emitting a JSON null.
            if (address.VarAddressOption.IsSet && address.VarAddress == null)
                throw new ArgumentNullException(nameof(address.VarAddress), "Property is required for class Address.");

            if (address.CoordinateOption.IsSet && address.Coordinate == null)
                throw new ArgumentNullException(nameof(address.Coordinate), "Property is required for class Address.");

            // Only set properties are written, so an Address built with no arguments serializes as
            // {}.
            if (address.VarAddressOption.IsSet)
                writer.WriteString("address", address.VarAddress);

            if (address.CoordinateOption.IsSet)
            {
                writer.WritePropertyName("coordinate");
                // Coordinate is written through the options, so the converter registered there for
                // GeoCoordinate decides its shape.
                JsonSerializer.Serialize(writer, address.Coordinate, jsonSerializerOptions);
            }
        }
    }
}
