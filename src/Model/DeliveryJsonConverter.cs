/*
 * Converts a Delivery to and from JSON with System.Text.Json. Read gathers the six properties of
 * one object into options, sending the state, coordinate and file list back through JsonSerializer
 * with the caller's options. It then rejects any property that was present but null and constructs
 * the Delivery. Write wraps WriteProperties in braces. WriteProperties refuses null strings,
 * objects and lists whose options are set, then writes each set field in a fixed order, so fields
 * absent on read stay absent on write.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using WELRETEC.ClientAPI.Client;

namespace WELRETEC.ClientAPI.Model { 
    /// <summary>
    /// Доставка
    /// </summary>
    public class DeliveryJsonConverter : JsonConverter<Delivery>
    {
        /// <summary>
        /// Expects the reader on the opening token. On return, the reader rests on the matching
        /// closing token, where the serializer expects a converter to leave it.
        /// </summary>
        public override Delivery Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Rejects any starting token other than an object or array, such as a string.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> time = default;
            Option<string?> comment = default;
            Option<decimal?> money = default;
            Option<Identifier?> state = default;
            Option<GeoCoordinate?> coordinate = default;
            Option<List<string>?> files = default;

            while (utf8JsonReader.Read())
            {
                // Only a closing token at the starting depth ends the loop. For an array input, no
                // property lies exactly one level down, so every option stays unset.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // For {"note":{"time":"x"}}, the nested time sits two levels down and is ignored,
                // because the unknown note value is stepped through token by token.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "time":
                            // A JSON null gives null here, which is rejected after the loop. A
                            // number token makes GetString throw InvalidOperationException.
                            time = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "comment":
                            comment = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "money":
                            // Null is kept so it can be rejected later. GetDecimal throws on a
                            // quoted number such as "10".
                            money = new Option<decimal?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                            break;
                        case "state":
                            // JsonSerializer consumes the whole nested value and leaves the reader
                            // on its last token, so the loop carries on after it.
                            state = new Option<Identifier?>(JsonSerializer.Deserialize<Identifier?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "coordinate":
                            coordinate = new Option<GeoCoordinate?>(JsonSerializer.Deserialize<GeoCoordinate?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "files":
                            files = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // These checks run only after the closing token, so a null in any property fails the
            // whole read with ArgumentNullException.
            if (time.IsSet && time.Value == null)
                throw new ArgumentNullException(nameof(time), "Property is not nullable for class Delivery.");

            if (comment.IsSet && comment.Value == null)
                throw new ArgumentNullException(nameof(comment), "Property is not nullable for class Delivery.");

            if (money.IsSet && money.Value == null)
                throw new ArgumentNullException(nameof(money), "Property is not nullable for class Delivery.");

            if (state.IsSet && state.Value == null)
                throw new ArgumentNullException(nameof(state), "Property is not nullable for class Delivery.");

            if (coordinate.IsSet && coordinate.Value == null)
                throw new ArgumentNullException(nameof(coordinate), "Property is not nullable for class Delivery.");

            if (files.IsSet && files.Value == null)
                throw new ArgumentNullException(nameof(files), "Property is not nullable for class Delivery.");

            return new Delivery(time, comment, money, state, coordinate, files);
        }

        /// <summary>
        /// Serializes a <see cref="Delivery"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="delivery"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Delivery delivery, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, delivery, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes properties of <see cref="Delivery"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="delivery"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Delivery delivery, JsonSerializerOptions jsonSerializerOptions)
        {
            // All checks precede output, so a set but null Time throws before any field is
            // emitted.
            if (delivery.TimeOption.IsSet && delivery.Time == null)
                throw new ArgumentNullException(nameof(delivery.Time), "Property is required for class Delivery.");

            if (delivery.CommentOption.IsSet && delivery.Comment == null)
                throw new ArgumentNullException(nameof(delivery.Comment), "Property is required for class Delivery.");

            if (delivery.StateOption.IsSet && delivery.State == null)
                throw new ArgumentNullException(nameof(delivery.State), "Property is required for class Delivery.");

            if (delivery.CoordinateOption.IsSet && delivery.Coordinate == null)
                throw new ArgumentNullException(nameof(delivery.Coordinate), "Property is required for class Delivery.");

            if (delivery.FilesOption.IsSet && delivery.Files == null)
                throw new ArgumentNullException(nameof(delivery.Files), "Property is required for class Delivery.");

            if (delivery.TimeOption.IsSet)
                writer.WriteString("time", delivery.Time);

            if (delivery.CommentOption.IsSet)
                writer.WriteString("comment", delivery.Comment);

            // For example, 19.99m is written as the number 19.99. A set option holding null would
            // make .Value throw InvalidOperationException.
            if (delivery.MoneyOption.IsSet)
                writer.WriteNumber("money", delivery.MoneyOption.Value!.Value);

            if (delivery.StateOption.IsSet)
            {
                writer.WritePropertyName("state");
                JsonSerializer.Serialize(writer, delivery.State, jsonSerializerOptions);
            }
            if (delivery.CoordinateOption.IsSet)
            {
                writer.WritePropertyName("coordinate");
                JsonSerializer.Serialize(writer, delivery.Coordinate, jsonSerializerOptions);
            }
            // The list is written as a JSON array of strings through JsonSerializer, e.g.
            // ["a","b"].
            if (delivery.FilesOption.IsSet)
            {
                writer.WritePropertyName("files");
                JsonSerializer.Serialize(writer, delivery.Files, jsonSerializerOptions);
            }
        }
    }
}
