/*
 * Models an order's weight, height, length and width as optional decimals and converts them to and
 * from JSON. Each size is kept in an Option so the model can tell a value that was given from one
 * that was not, and the public decimal? properties read and write through those Options.
 * DimensionsJsonConverter.Read collects the four numbers from the top level of a JSON object and
 * rejects any that is explicitly null. WriteProperties writes back only the ones whose Option is
 * set, in the fixed order weight, height, length, width.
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
    /// An order's weight and size
    /// </summary>
    public class Dimensions : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Dimensions" /> class.
        /// </summary>
        /// <param name="weight">Вес</param>
        /// <param name="height">Высота</param>
        /// <param name="length">Длина</param>
        /// <param name="width">Ширина</param>
        [JsonConstructor]
        public Dimensions(Option<decimal?> weight = default, Option<decimal?> height = default, Option<decimal?> length = default, Option<decimal?> width = default)
        {
            // Options are stored as passed; the constructor neither checks nor replaces a null
            // value inside a set Option.
            WeightOption = weight;
            HeightOption = height;
            LengthOption = length;
            WidthOption = width;
        }


        /// <summary>
        /// Вес
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> WeightOption { get; private set; }

        /// <summary>
        /// Вес
        /// </summary>
        [JsonPropertyName("weight")]
        public decimal? Weight { get { return this.WeightOption; } set { this.WeightOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Высота
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> HeightOption { get; private set; }

        /// <summary>
        /// Высота
        /// </summary>
        [JsonPropertyName("height")]
        public decimal? Height { get { return this.HeightOption; } set { this.HeightOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Длина
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> LengthOption { get; private set; }

        /// <summary>
        /// Длина
        /// </summary>
        [JsonPropertyName("length")]
        public decimal? Length { get { return this.LengthOption; } set { this.LengthOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Ширина
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> WidthOption { get; private set; }

        /// <summary>
        /// Ширина
        /// </summary>
        [JsonPropertyName("width")]
        public decimal? Width { get { return this.WidthOption; } set { this.WidthOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        public override string ToString()
        {
            // Each value goes through StringBuilder.Append(object), so a decimal is formatted with
            // the current culture (1.5 may print as 1,5) and a null value prints nothing after its
            // label.
            var sb = new StringBuilder();
            sb.Append("class Dimensions {\n");
            sb.Append("  Weight: ").Append(Weight).Append("\n");
            sb.Append("  Height: ").Append(Height).Append("\n");
            sb.Append("  Length: ").Append(Length).Append("\n");
            sb.Append("  Width: ").Append(Width).Append("\n");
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
    /// Custom JSON converter for Dimensions
    /// </summary>
    public class DimensionsJsonConverter : JsonConverter<Dimensions>
    {
        /// <summary>
        /// Deserializes json to <see cref="Dimensions"/>
        /// </summary>
        public override Dimensions Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, compared against in the loop. For
            // {"weight":1.5,"height":2} at the root, currentDepth is 0, both property names are at
            // depth 1 and the closing brace returns to 0, which ends the loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything but an object or array start, for example a bare number 5, throws
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so the loop stops only at the end token matching how the value opened.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // All four stay at their default Option unless the matching top-level property is
            // read.
            Option<decimal?> weight = default;
            Option<decimal?> height = default;
            Option<decimal?> length = default;
            Option<decimal?> width = default;

            // If Read returns false before the closing token, the loop ends and the instance is
            // built from the fields read so far.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // When the value opens with an array, names inside its elements are at least two
                // levels deeper and never pass the depth check below, so [{"weight":1}] yields an
                // instance with no size read.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only properties one level below the start are fields of this object.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token.
                    utf8JsonReader.Read();

                    // Ordinal, case-sensitive matching that ignores jsonSerializerOptions, so
                    // "Weight" is skipped; if a name repeats, the last value wins.
                    switch (propertyName)
                    {
                        case "weight":
                            // A JSON null becomes a set Option holding null, which the checks
                            // after the loop reject; otherwise GetDecimal throws
                            // InvalidOperationException for a string such as "1.5" and
                            // FormatException for a number too large for decimal.
                            weight = new Option<decimal?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                            break;
                        case "height":
                            // Same null handling and GetDecimal reading as weight.
                            height = new Option<decimal?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                            break;
                        case "length":
                            // Same null handling and GetDecimal reading as weight.
                            length = new Option<decimal?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                            break;
                        case "width":
                            // Same null handling and GetDecimal reading as weight.
                            width = new Option<decimal?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                            break;
                        default:
                            // Unknown properties, and any nested values under them, are passed
                            // over by the loop.
                            break;
                    }
                }
            }

            // Each explicit null throws ArgumentNullException naming its field; the checks run in
            // field order, so with both weight and width null the error names weight.
            if (weight.IsSet && weight.Value == null)
                throw new ArgumentNullException(nameof(weight), "Property is not nullable for class Dimensions.");

            if (height.IsSet && height.Value == null)
                throw new ArgumentNullException(nameof(height), "Property is not nullable for class Dimensions.");

            if (length.IsSet && length.Value == null)
                throw new ArgumentNullException(nameof(length), "Property is not nullable for class Dimensions.");

            if (width.IsSet && width.Value == null)
                throw new ArgumentNullException(nameof(width), "Property is not nullable for class Dimensions.");

            // Reached only after every null check has passed, so a rejected payload produces no
            // instance.
            return new Dimensions(weight, height, length, width);
        }

        /// <summary>
        /// Serializes a <see cref="Dimensions"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, Dimensions dimensions, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes only the name/value pairs, so the braces come from here.
            writer.WriteStartObject();

            WriteProperties(writer, dimensions, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="Dimensions"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, Dimensions dimensions, JsonSerializerOptions jsonSerializerOptions)
        {
            // Value!.Value unwraps the decimal?; a weight set to null through its setter still
            // counts as set, and Nullable.Value then throws InvalidOperationException instead of
            // writing null.
            if (dimensions.WeightOption.IsSet)
                writer.WriteNumber("weight", dimensions.WeightOption.Value!.Value);

            // Same set check and unwrapping as weight.
            if (dimensions.HeightOption.IsSet)
                writer.WriteNumber("height", dimensions.HeightOption.Value!.Value);

            // Same set check and unwrapping as weight.
            if (dimensions.LengthOption.IsSet)
                writer.WriteNumber("length", dimensions.LengthOption.Value!.Value);

            // Same set check and unwrapping as weight; an unset width is omitted from the JSON.
            if (dimensions.WidthOption.IsSet)
                writer.WriteNumber("width", dimensions.WidthOption.Value!.Value);
        }
    }
}
