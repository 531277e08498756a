/*
 * Models one stop of a route as RoutePoint, with its kind, an arrival time kept as text, a nested
 * RoutePointData and two distances, and converts it to and from JSON with RoutePointJsonConverter.
 * Each property lives in an Option, and each public setter replaces it, so an assigned null still
 * counts as set. Read collects the five known keys at the top level of one object. It then throws
 * ArgumentNullException for a key read as null or an unknown pointType text. Write emits only set
 * properties, in a fixed order, through WriteProperties.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using WELRETEC.ClientAPI.Client;

namespace WELRETEC.ClientAPI.Model
{
    /// <summary>
    /// RoutePoint
    /// </summary>
    public class RoutePoint : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RoutePoint" /> class.
        /// </summary>
        /// <param name="pointType">pointType</param>
        /// <param name="arriveTime">arriveTime</param>
        /// <param name="point">point</param>
        /// <param name="distanceFromFirstPoint">distanceFromFirstPoint</param>
        /// <param name="distanceFromPreviousPoint">distanceFromPreviousPoint</param>
        [JsonConstructor]
        public RoutePoint(Option<PointTypeEnum?> pointType = default, Option<string> arriveTime = default, Option<RoutePointData> point = default, Option<decimal?> distanceFromFirstPoint = default, Option<decimal?> distanceFromPreviousPoint = default)
        {
            // Arguments are kept as given, so a key left at default stays unset and is omitted
            // when written.
            PointTypeOption = pointType;
            ArriveTimeOption = arriveTime;
            PointOption = point;
            DistanceFromFirstPointOption = distanceFromFirstPoint;
            DistanceFromPreviousPointOption = distanceFromPreviousPoint;
        }

        /// <summary>
        /// Defines PointType
        /// </summary>
        public enum PointTypeEnum
        {
            
            /// <summary>
            /// Enum Order for value: order
            /// </summary>
            Order = 1,
            
            /// <summary>
            /// Enum Supplier for value: supplier
            /// </summary>
            Supplier = 2,
            
            /// <summary>
            /// Enum Warehouse for value: warehouse
            /// </summary>
            Warehouse = 3
        }

        /// <summary>
        /// Returns a <see cref="PointTypeEnum"/>
        /// </summary>
        public static PointTypeEnum PointTypeEnumFromString(string value)
        {
            // This strict form matches the three texts exactly with ordinal, case-sensitive Equals
            // and throws NotImplementedException for anything else, such as "Order". The converter
            // uses the OrDefault form instead.
            if (value.Equals("order"))
                return PointTypeEnum.Order;

            if (value.Equals("supplier"))
                return PointTypeEnum.Supplier;

            if (value.Equals("warehouse"))
                return PointTypeEnum.Warehouse;

            throw new NotImplementedException($"Could not convert value to type PointTypeEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="PointTypeEnum"/>
        /// </summary>
        public static PointTypeEnum? PointTypeEnumFromStringOrDefault(string value)
        {
            // Matches the same three texts, but returns null for an unknown one. The converter
            // stores that null in a set Option and then fails the read with ArgumentNullException
            // for pointType. A null argument throws NullReferenceException at the first Equals.
            if (value.Equals("order"))
                return PointTypeEnum.Order;

            if (value.Equals("supplier"))
                return PointTypeEnum.Supplier;

            if (value.Equals("warehouse"))
                return PointTypeEnum.Warehouse;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="PointTypeEnum"/> to the json value
        /// </summary>
        public static string PointTypeEnumToJsonValue(PointTypeEnum? value)
        {
            // The comparisons are on nullables. A null argument, or a number outside 1 to 3 such
            // as the enum's default 0, matches no branch and reaches the throw.
            if (value == PointTypeEnum.Order)
                return "order";

            if (value == PointTypeEnum.Supplier)
                return "supplier";

            if (value == PointTypeEnum.Warehouse)
                return "warehouse";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets PointType
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<PointTypeEnum?> PointTypeOption { get; private set; }

        /// <summary>
        /// Gets or Sets PointType
        /// </summary>
        [JsonPropertyName("pointType")]
        public PointTypeEnum? PointType { get { return this.PointTypeOption; } set { this.PointTypeOption = new Option<PointTypeEnum?>(value); } }

        /// <summary>
        /// Gets or Sets ArriveTime
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ArriveTimeOption { get; private set; }

        /// <summary>
        /// Gets or Sets ArriveTime
        /// </summary>
        [JsonPropertyName("arriveTime")]
        public string ArriveTime { get { return this.ArriveTimeOption; } set { this.ArriveTimeOption = new Option<string>(value); } }

        /// <summary>
        /// Gets or Sets Point
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<RoutePointData> PointOption { get; private set; }

        /// <summary>
        /// Gets or Sets Point
        /// </summary>
        [JsonPropertyName("point")]
        public RoutePointData Point { get { return this.PointOption; } set { this.PointOption = new Option<RoutePointData>(value); } }

        /// <summary>
        /// Gets or Sets DistanceFromFirstPoint
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> DistanceFromFirstPointOption { get; private set; }

        /// <summary>
        /// Gets or Sets DistanceFromFirstPoint
        /// </summary>
        [JsonPropertyName("distanceFromFirstPoint")]
        public decimal? DistanceFromFirstPoint { get { return this.DistanceFromFirstPointOption; } set { this.DistanceFromFirstPointOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Gets or Sets DistanceFromPreviousPoint
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> DistanceFromPreviousPointOption { get; private set; }

        /// <summary>
        /// Gets or Sets DistanceFromPreviousPoint
        /// </summary>
        [JsonPropertyName("distanceFromPreviousPoint")]
        public decimal? DistanceFromPreviousPoint { get { return this.DistanceFromPreviousPointOption; } set { this.DistanceFromPreviousPointOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Puts each property on its own line, and a null value appends nothing. Point prints
            // through RoutePointData.ToString, so its own class block appears nested inside this
            // one.
            var sb = new StringBuilder();
            sb.Append("class RoutePoint {\n");
            sb.Append("  PointType: ").Append(PointType).Append("\n");
            sb.Append("  ArriveTime: ").Append(ArriveTime).Append("\n");
            sb.Append("  Point: ").Append(Point).Append("\n");
            sb.Append("  DistanceFromFirstPoint: ").Append(DistanceFromFirstPoint).Append("\n");
            sb.Append("  DistanceFromPreviousPoint: ").Append(DistanceFromPreviousPoint).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // An empty sequence means validation through IValidatableObject reports no errors for
            // a RoutePoint. The null rules are enforced only by RoutePointJsonConverter.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="RoutePoint" />
    /// </summary>
    public class RoutePointJsonConverter : JsonConverter<RoutePoint>
    {
        /// <summary>
        /// Reads one RoutePoint from the current start token to the end token at the same depth,
        /// treating only property names one level below the start as keys.
        /// </summary>
        public override RoutePoint Read(ref Utf8JsonReader utf8JsonReader, System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Captured before reading on. For {"point":{"id":"a"},"pointType":"order"} read from
            // depth 0, "point" and "pointType" are at depth 1 and are handled. "id" at depth 2 is
            // consumed by the RoutePointData deserialization and never reaches this loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token fails with JsonException. A starting array passes, but it
            // has no keys at the needed depth, so it yields a RoutePoint with nothing set.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            Option<RoutePoint.PointTypeEnum?> pointType = default;
            // Declared with a nullable string so that a JSON null can be stored and then rejected
            // by the check after the loop.
            Option<string?> arriveTime = default;
            Option<RoutePointData> point = default;
            Option<decimal?> distanceFromFirstPoint = default;
            Option<decimal?> distanceFromPreviousPoint = default;

            while (utf8JsonReader.Read())
            {
                // The loop stops only on the end token at the starting depth. End tokens of nested
                // values are deeper and do not stop it.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarPropertyName = utf8JsonReader.GetString();
                    // Advances from the key to its value, so each case reads the value's first
                    // token.
                    utf8JsonReader.Read();

                    switch (localVarPropertyName)
                    {
                        case "pointType":
                            // A JSON null gives a null text and leaves pointType unset without
                            // error. An unknown text gives a set Option holding null, which the
                            // check below turns into ArgumentNullException: "supplier" becomes
                            // Supplier, while "depot" fails the read.
                            string? pointTypeRawValue = utf8JsonReader.GetString();
                            if (pointTypeRawValue != null)
                                pointType = new Option<RoutePoint.PointTypeEnum?>(RoutePoint.PointTypeEnumFromStringOrDefault(pointTypeRawValue));
                            break;
                        case "arriveTime":
                            // The null-forgiving operator only affects the compiler, so a JSON
                            // null still gives null, stored as set and rejected below. The text is
                            // kept as is with no date or time parsing, and GetString throws for a
                            // token that is neither a string nor null.
                            arriveTime = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "point":
                            // The serializer consumes the whole nested object with the given
                            // options and leaves the reader on its last token, so the loop resumes
                            // at the next key.
                            point = new Option<RoutePointData>(JsonSerializer.Deserialize<RoutePointData>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "distanceFromFirstPoint":
                            // A JSON null is kept as a set null and rejected after the loop. Any
                            // other token must be a number that fits decimal, or GetDecimal
                            // throws.
                            distanceFromFirstPoint = new Option<decimal?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                            break;
                        case "distanceFromPreviousPoint":
                            // Uses the same null and number handling as distanceFromFirstPoint.
                            distanceFromPreviousPoint = new Option<decimal?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                            break;
                        // Unknown keys are skipped. Their nested tokens lie deeper than one level
                        // below the start and fall through the loop.
                        default:
                            break;
                    }
                }
            }

            // These checks run only after the whole object is read. Each throws
            // ArgumentNullException, named after the local, for a key that was present but null,
            // while an absent key passes.
            if (pointType.IsSet && (pointType.Value == null))
                throw new ArgumentNullException(nameof(pointType), "Property is not nullable for class RoutePoint.");

            if (arriveTime.IsSet && arriveTime.Value == null)
                throw new ArgumentNullException(nameof(arriveTime), "Property is not nullable for class RoutePoint.");

            if (point.IsSet && point.Value == null)
                throw new ArgumentNullException(nameof(point), "Property is not nullable for class RoutePoint.");

            if (distanceFromFirstPoint.IsSet && !distanceFromFirstPoint.Value.HasValue)
                throw new ArgumentNullException(nameof(distanceFromFirstPoint), "Property is not nullable for class RoutePoint.");

            if (distanceFromPreviousPoint.IsSet && !distanceFromPreviousPoint.Value.HasValue)
                throw new ArgumentNullException(nameof(distanceFromPreviousPoint), "Property is not nullable for class RoutePoint.");

            // Passing the Options keeps each key's set or unset status in the new RoutePoint.
            return new RoutePoint(pointType, arriveTime, point, distanceFromFirstPoint, distanceFromPreviousPoint);
        }

        /// <summary>
        /// Serializes a <see cref="RoutePoint"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="routePoint"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, RoutePoint routePoint, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds the braces and delegates the members, so WriteProperties can also fill an
            // object opened elsewhere.
            writer.WriteStartObject();

            WriteProperties(writer, routePoint, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="RoutePoint"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="routePoint"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, RoutePoint routePoint, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both checks run before anything is written and cover only the two reference-typed
            // members. PointType and the distances are not checked here.
            if (routePoint.ArriveTimeOption.IsSet && routePoint.ArriveTime == null)
                throw new ArgumentNullException(nameof(routePoint.ArriveTime), "Property is required for class RoutePoint.");

            if (routePoint.PointOption.IsSet && routePoint.Point == null)
                throw new ArgumentNullException(nameof(routePoint.Point), "Property is required for class RoutePoint.");

            // A set but null PointType is left out rather than rejected. A set value goes through
            // PointTypeEnumToJsonValue, which throws for a number outside 1 to 3.
            if (routePoint.PointTypeOption.IsSet && routePoint.PointType != null)
            {
                var pointTypeRawValue = RoutePoint.PointTypeEnumToJsonValue(routePoint.PointTypeOption.Value.Value);
                writer.WriteString("pointType", pointTypeRawValue);
            }

            if (routePoint.ArriveTimeOption.IsSet)
                writer.WriteString("arriveTime", routePoint.ArriveTime);

            if (routePoint.PointOption.IsSet)
            {
                writer.WritePropertyName("point");
                JsonSerializer.Serialize(writer, routePoint.Point, jsonSerializerOptions);
            }

            // Value.Value unwraps both the Option and the nullable decimal, so a set Option is
            // expected to hold a number.
            if (routePoint.DistanceFromFirstPointOption.IsSet)
                writer.WriteNumber("distanceFromFirstPoint", routePoint.DistanceFromFirstPointOption.Value.Value);

            // This is the last member. The full order is pointType, arriveTime, point,
            // distanceFromFirstPoint, distanceFromPreviousPoint.
            if (routePoint.DistanceFromPreviousPointOption.IsSet)
                writer.WriteNumber("distanceFromPreviousPoint", routePoint.DistanceFromPreviousPointOption.Value.Value);
        }
    }
}
