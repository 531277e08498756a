/*
 * Models a point on the map as an optional latitude and longitude in decimals and converts it to
 * and from JSON. Each coordinate lives in an Option, with the public decimal? properties reading
 * and writing through it, so a coordinate that was never given is kept apart from one that was.
 * GeoCoordinateJsonConverter.Read takes both numbers from the top level of a JSON object and
 * throws on an explicit null. WriteProperties writes back only the set ones, latitude first.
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
    /// A point on the map
    /// </summary>
    public class GeoCoordinate : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GeoCoordinate" /> class.
        /// </summary>
        /// <param name="latitude">Широта</param>
        /// <param name="longitude">Долгота</param>
        [JsonConstructor]
        public GeoCoordinate(Option<decimal?> latitude = default, Option<decimal?> longitude = default)
        {
            // Options are stored as passed, with no range or null check on the coordinates; a
            // latitude of 200 is kept as is.
            LatitudeOption = latitude;
            LongitudeOption = longitude;
        }


        /// <summary>
        /// Широта
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> LatitudeOption { get; private set; }

        /// <summary>
        /// Широта
        /// </summary>
        [JsonPropertyName("latitude")]
        public decimal? Latitude { get { return this.LatitudeOption; } set { this.LatitudeOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Долгота
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> LongitudeOption { get; private set; }

        /// <summary>
        /// Долгота
        /// </summary>
        [JsonPropertyName("longitude")]
        public decimal? Longitude { get { return this.LongitudeOption; } set { this.LongitudeOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        public override string ToString()
        {
            // Values are appended as objects, so decimals follow the current culture's format and
            // a null coordinate prints nothing after its label.
            var sb = new StringBuilder();
            sb.Append("class GeoCoordinate {\n");
            sb.Append("  Latitude: ").Append(Latitude).Append("\n");
            sb.Append("  Longitude: ").Append(Longitude).Append("\n");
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
    /// Custom JSON converter for GeoCoordinate
    /// </summary>
    public class GeoCoordinateJsonConverter : JsonConverter<GeoCoordinate>
    {
        /// <summary>
        /// Deserializes json to <see cref="GeoCoordinate"/>
        /// </summary>
        public override GeoCoordinate Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. For {"latitude":55.7,"longitude":37.6} at the root it is
            // 0, both names are at depth 1, and the closing brace back at depth 0 ends the loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A value that is neither an object nor an array, such as a bare number, throws
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so only the matching end token stops the loop.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<decimal?> latitude = default;
            Option<decimal?> longitude = default;

            // If the reader runs out of tokens first, the loop ends and the coordinates read so
            // far are used.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // With an array start, no property name can sit one level down, so
                // [{"latitude":1}] gives an instance with neither coordinate read.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only properties one level below the start are fields of this object.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token.
                    utf8JsonReader.Read();

                    // Case-sensitive matching that ignores jsonSerializerOptions; "Latitude" is
                    // skipped, and a repeated name keeps its last value.
                    switch (propertyName)
                    {
                        case "latitude":
                            // JSON null gives a set Option holding null, rejected after the loop;
                            // a string such as "55.7" makes GetDecimal throw
                            // InvalidOperationException.
                            latitude = new Option<decimal?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                            break;
                        case "longitude":
                            // Same reading rules as latitude.
                            longitude = new Option<decimal?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                            break;
                        default:
                            // Unknown properties and their nested contents are ignored.
                            break;
                    }
                }
            }

            // An explicit null throws ArgumentNullException; latitude is checked first, so if both
            // are null the error names latitude.
            if (latitude.IsSet && latitude.Value == null)
                throw new ArgumentNullException(nameof(latitude), "Property is not nullable for class GeoCoordinate.");

            if (longitude.IsSet && longitude.Value == null)
                throw new ArgumentNullException(nameof(longitude), "Property is not nullable for class GeoCoordinate.");

            // Built only after both null checks pass.
            return new GeoCoordinate(latitude, longitude);
        }

        /// <summary>
        /// Serializes a <see cref="GeoCoordinate"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, GeoCoordinate geoCoordinate, JsonSerializerOptions jsonSerializerOptions)
        {
            // Braces come from here, since WriteProperties writes only the name/value pairs.
            writer.WriteStartObject();

            WriteProperties(writer, geoCoordinate, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="GeoCoordinate"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, GeoCoordinate geoCoordinate, JsonSerializerOptions jsonSerializerOptions)
        {
            // A latitude set to null through its setter still counts as set, and Value!.Value then
            // throws InvalidOperationException instead of writing null.
            if (geoCoordinate.LatitudeOption.IsSet)
                writer.WriteNumber("latitude", geoCoordinate.LatitudeOption.Value!.Value);

            // Same rule as latitude; an unset longitude is omitted.
            if (geoCoordinate.LongitudeOption.IsSet)
                writer.WriteNumber("longitude", geoCoordinate.LongitudeOption.Value!.Value);
        }
    }
}
