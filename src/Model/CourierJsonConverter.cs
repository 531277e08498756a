/*
 * Converts a Courier to and from JSON with System.Text.Json, one field at a time. Read walks the
 * tokens of one object and fills one Option per known property. It then rejects properties that
 * were present but null, and passes all sixteen options to the Courier constructor. Nested lists
 * and addresses are handed back to JsonSerializer with the same options. Write opens an object and
 * calls WriteProperties, which checks the reference-typed values first and then emits each field
 * whose option is set, in a fixed order, so a field left unset on either side is simply absent
 * from the JSON.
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
    /// Курьер
    /// </summary>
    public class CourierJsonConverter : JsonConverter<Courier>
    {
        /// <summary>
        /// Expects the reader on the value's opening token and returns a new Courier whose options
        /// record exactly which properties the JSON contained.
        /// </summary>
        public override Courier Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token, e.g. 0 for a top-level object. Its own
            // property names then sit at depth 1 and its closing brace is back at 0.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a string or a number, cannot hold a Courier and is
            // rejected before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so that the loop stops only on a closing token of the same kind it
            // started with.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each option starts at default and is assigned only when its property is met. This
            // lets the checks after the loop and the Courier constructor tell an absent property
            // from a present one.
            Option<int?> id = default;
            Option<string> name = default;
            Option<string> workStartTime = default;
            Option<string> workEndTime = default;
            Option<Courier.TransportEnum?> transport = default;
            Option<string> phone = default;
            Option<string> city = default;
            Option<decimal?> maxWeight = default;
            Option<decimal?> maxHeight = default;
            Option<decimal?> maxLength = default;
            Option<decimal?> maxWidth = default;
            Option<List<string>> qualifications = default;
            Option<string> color = default;
            Option<Address> start = default;
            Option<Address> end = default;
            Option<Courier.TrackingPrecisionEnum?> trackingPrecision = default;

            // Each Read advances one token. The values of unknown properties are stepped through
            // here token by token, because the default case does not consume them.
            while (utf8JsonReader.Read())
            {
                // An EndObject counts only at the starting depth. The closing braces of nested
                // unknown objects arrive at deeper levels and do not end the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // When the value began as an array, no property name sits exactly one level below
                // it. The loop then just runs to the matching EndArray, and every option stays
                // unset.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test keeps out names that belong to nested values. For
                // {"extra":{"id":5},"id":7}, the inner id is at depth 2 and is skipped, while the
                // outer id at depth 1 sets id to 7.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, which each case below reads in
                    // place.
                    utf8JsonReader.Read();

                    // Names are matched exactly and case-sensitively. A repeated property
                    // overwrites the earlier value, and an unknown name falls to default.
                    switch (propertyName)
                    {
                        case "id":
                            // A JSON null is kept as null so that the check after the loop can
                            // reject it. A number outside the Int32 range, such as 3000000000,
                            // makes GetInt32 throw FormatException.
                            id = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "name":
                            // GetString returns null for a JSON null, and that null is stored
                            // despite the ! so the later check throws. A non-string token such as
                            // 5 makes GetString throw InvalidOperationException.
                            name = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "workStartTime":
                            workStartTime = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "workEndTime":
                            workEndTime = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "transport":
                            // A null transport leaves the option unset rather than set to null, so
                            // the field counts as absent. Any other string is passed to
                            // Courier.TransportEnumFromStringOrDefault.
                            string? transportRawValue = utf8JsonReader.GetString();
                            if (transportRawValue != null)
                                transport = new Option<Courier.TransportEnum?>(Courier.TransportEnumFromStringOrDefault(transportRawValue));
                            break;
                        case "phone":
                            phone = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "city":
                            city = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "maxWeight":
                            // GetDecimal accepts a JSON number such as 12.5 but throws on a quoted
                            // "12.5". The reader does not consult the serializer's number-handling
                            // options.
                            maxWeight = new Option<decimal?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                            break;
                        case "maxHeight":
                            maxHeight = new Option<decimal?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                            break;
                        case "maxLength":
                            maxLength = new Option<decimal?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                            break;
                        case "maxWidth":
                            maxWidth = new Option<decimal?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                            break;
                        case "qualifications":
                            // JsonSerializer consumes the whole array and leaves the reader on its
                            // closing bracket, so the loop resumes after it. A JSON null yields
                            // null and fails the check below.
                            qualifications = new Option<List<string>>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "color":
                            color = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "start":
                            // The nested address is read with the caller's options, so any
                            // converter those options hold for Address is used here.
                            start = new Option<Address>(JsonSerializer.Deserialize<Address>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "end":
                            end = new Option<Address>(JsonSerializer.Deserialize<Address>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "trackingPrecision":
                            // Follows the same pattern as transport: a null string leaves the
                            // option unset instead of failing.
                            string? trackingPrecisionRawValue = utf8JsonReader.GetString();
                            if (trackingPrecisionRawValue != null)
                                trackingPrecision = new Option<Courier.TrackingPrecisionEnum?>(Courier.TrackingPrecisionEnumFromStringOrDefault(trackingPrecisionRawValue));
                            break;
                        default:
                            break;
                    }
                }
            }

            // These checks run only after the whole object has been consumed. A null in any
            // property therefore fails the read with ArgumentNullException, even if valid fields
            // follow it.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class Courier.");

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class Courier.");

            if (workStartTime.IsSet && workStartTime.Value == null)
                throw new ArgumentNullException(nameof(workStartTime), "Property is not nullable for class Courier.");

            if (workEndTime.IsSet && workEndTime.Value == null)
                throw new ArgumentNullException(nameof(workEndTime), "Property is not nullable for class Courier.");

            if (transport.IsSet && transport.Value == null)
                throw new ArgumentNullException(nameof(transport), "Property is not nullable for class Courier.");

            if (phone.IsSet && phone.Value == null)
                throw new ArgumentNullException(nameof(phone), "Property is not nullable for class Courier.");

            if (city.IsSet && city.Value == null)
                throw new ArgumentNullException(nameof(city), "Property is not nullable for class Courier.");

            if (maxWeight.IsSet && maxWeight.Value == null)
                throw new ArgumentNullException(nameof(maxWeight), "Property is not nullable for class Courier.");

            if (maxHeight.IsSet && maxHeight.Value == null)
                throw new ArgumentNullException(nameof(maxHeight), "Property is not nullable for class Courier.");

            if (maxLength.IsSet && maxLength.Value == null)
                throw new ArgumentNullException(nameof(maxLength), "Property is not nullable for class Courier.");

            if (maxWidth.IsSet && maxWidth.Value == null)
                throw new ArgumentNullException(nameof(maxWidth), "Property is not nullable for class Courier.");

            if (qualifications.IsSet && qualifications.Value == null)
                throw new ArgumentNullException(nameof(qualifications), "Property is not nullable for class Courier.");

            if (color.IsSet && color.Value == null)
                throw new ArgumentNullException(nameof(color), "Property is not nullable for class Courier.");

            if (start.IsSet && start.Value == null)
                throw new ArgumentNullException(nameof(start), "Property is not nullable for class Courier.");

            if (end.IsSet && end.Value == null)
                throw new ArgumentNullException(nameof(end), "Property is not nullable for class Courier.");

            if (trackingPrecision.IsSet && trackingPrecision.Value == null)
                throw new ArgumentNullException(nameof(trackingPrecision), "Property is not nullable for class Courier.");

            // Unset options pass through unchanged, so the Courier keeps track of which fields
            // came from the JSON, and Write later omits the same ones.
            return new Courier(id, name, workStartTime, workEndTime, transport, phone, city, maxWeight, maxHeight, maxLength, maxWidth, qualifications, color, start, end, trackingPrecision);
        }

        /// <summary>
        /// Serializes a <see cref="Courier"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="courier"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Courier courier, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the braces, and WriteProperties adds only the name/value pairs
            // between them.
            writer.WriteStartObject();

            WriteProperties(writer, courier, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes properties of <see cref="Courier"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="courier"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Courier courier, JsonSerializerOptions jsonSerializerOptions)
        {
            // All of these checks run before the first property is written. A set but null Name
            // therefore throws without emitting any field of this object.
            if (courier.NameOption.IsSet && courier.Name == null)
                throw new ArgumentNullException(nameof(courier.Name), "Property is required for class Courier.");

            if (courier.WorkStartTimeOption.IsSet && courier.WorkStartTime == null)
                throw new ArgumentNullException(nameof(courier.WorkStartTime), "Property is required for class Courier.");

            if (courier.WorkEndTimeOption.IsSet && courier.WorkEndTime == null)
                throw new ArgumentNullException(nameof(courier.WorkEndTime), "Property is required for class Courier.");

            if (courier.PhoneOption.IsSet && courier.Phone == null)
                throw new ArgumentNullException(nameof(courier.Phone), "Property is required for class Courier.");

            if (courier.CityOption.IsSet && courier.City == null)
                throw new ArgumentNullException(nameof(courier.City), "Property is required for class Courier.");

            if (courier.QualificationsOption.IsSet && courier.Qualifications == null)
                throw new ArgumentNullException(nameof(courier.Qualifications), "Property is required for class Courier.");

            if (courier.ColorOption.IsSet && courier.Color == null)
                throw new ArgumentNullException(nameof(courier.Color), "Property is required for class Courier.");

            if (courier.StartOption.IsSet && courier.Start == null)
                throw new ArgumentNullException(nameof(courier.Start), "Property is required for class Courier.");

            if (courier.EndOption.IsSet && courier.End == null)
                throw new ArgumentNullException(nameof(courier.End), "Property is required for class Courier.");

            // Nullable numbers are unwrapped with .Value, so a set option holding null would throw
            // InvalidOperationException here rather than ArgumentNullException.
            if (courier.IdOption.IsSet)
                writer.WriteNumber("id", courier.IdOption.Value!.Value);

            // Output order follows the sequence of these blocks, not the order in which properties
            // were read; id precedes name whenever both are set.
            if (courier.NameOption.IsSet)
                writer.WriteString("name", courier.Name);

            if (courier.WorkStartTimeOption.IsSet)
                writer.WriteString("workStartTime", courier.WorkStartTime);

            if (courier.WorkEndTimeOption.IsSet)
                writer.WriteString("workEndTime", courier.WorkEndTime);

            // Transport and trackingPrecision are skipped when set to null, unlike the other fields, which throw.
            if (courier.TransportOption.IsSet && courier.Transport != null)
            {
                // The enum value is turned into its JSON string by
                // Courier.TransportEnumToJsonValue before it is written.
                string? transportRawValue = Courier.TransportEnumToJsonValue(courier.TransportOption.Value!.Value);
                writer.WriteString("transport", transportRawValue);
            }

            if (courier.PhoneOption.IsSet)
                writer.WriteString("phone", courier.Phone);

            if (courier.CityOption.IsSet)
                writer.WriteString("city", courier.City);

            // The decimal is written as a JSON number, e.g. 12.5m becomes 12.5, which Read's
            // GetDecimal accepts back.
            if (courier.MaxWeightOption.IsSet)
                writer.WriteNumber("maxWeight", courier.MaxWeightOption.Value!.Value);

            if (courier.MaxHeightOption.IsSet)
                writer.WriteNumber("maxHeight", courier.MaxHeightOption.Value!.Value);

            if (courier.MaxLengthOption.IsSet)
                writer.WriteNumber("maxLength", courier.MaxLengthOption.Value!.Value);

            if (courier.MaxWidthOption.IsSet)
                writer.WriteNumber("maxWidth", courier.MaxWidthOption.Value!.Value);

            if (courier.QualificationsOption.IsSet)
            {
                // Lists and nested objects need the property name written first. JsonSerializer
                // then writes the value with the same options.
                writer.WritePropertyName("qualifications");
                JsonSerializer.Serialize(writer, courier.Qualifications, jsonSerializerOptions);
            }

            if (courier.ColorOption.IsSet)
                writer.WriteString("color", courier.Color);

            if (courier.StartOption.IsSet)
            {
                writer.WritePropertyName("start");
                JsonSerializer.Serialize(writer, courier.Start, jsonSerializerOptions);
            }
            if (courier.EndOption.IsSet)
            {
                writer.WritePropertyName("end");
                JsonSerializer.Serialize(writer, courier.End, jsonSerializerOptions);
            }
            // As with transport, a null value here produces no field at all rather than an
            // exception.
            if (courier.TrackingPrecisionOption.IsSet && courier.TrackingPrecision != null)
            {
                string? trackingPrecisionRawValue = Courier.TrackingPrecisionEnumToJsonValue(courier.TrackingPrecisionOption.Value!.Value);
                writer.WriteString("trackingPrecision", trackingPrecisionRawValue);
            }
        }
    }
}
