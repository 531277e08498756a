/*
 * Models a route point whose fields are each kept in an Option, so a field never assigned can be
 * told apart from one assigned null; the file also holds the JSON converter for the type. Every
 * public property reads through its Option, and every setter wraps the new value in a fresh
 * Option, marking the field as set even when the value is null. The static enum helpers map the
 * three point type texts to PointTypeEnum and back. The converter reads with the lenient lookup
 * and writes with the strict mapping. Reading collects Options and calls the constructor; writing
 * emits only set fields and rejects set reference fields that hold null.
 */
using WELRETEC.ClientAPI.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace WELRETEC.ClientAPI.Model 
{
    /// <summary>
    /// ExtendedRoutePoint
    /// </summary>
    public partial class ExtendedRoutePoint : IValidatableObject
    {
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
        /// <param name="value"></param>
        /// <returns><see cref="PointTypeEnum"/></returns>
        public static PointTypeEnum PointTypeEnumFromString(string value)
        {
            // The comparison is ordinal and case-sensitive, so "Order" does not match. A null
            // value throws NullReferenceException from the Equals call.
            if (value.Equals("order"))
                return PointTypeEnum.Order;

            if (value.Equals("supplier"))
                return PointTypeEnum.Supplier;

            if (value.Equals("warehouse"))
                return PointTypeEnum.Warehouse;

            // Any other text throws NotImplementedException rather than returning a value.
            // PointTypeEnumFromStringOrDefault handles input that may contain unknown texts.
            throw new NotImplementedException($"Could not convert value to type PointTypeEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="PointTypeEnum?"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="PointTypeEnum?"/></returns>
        public static PointTypeEnum? PointTypeEnumFromStringOrDefault(string value)
        {
            // Same matching as PointTypeEnumFromString, including the case-sensitive comparison
            // and the exception on null input.
            if (value.Equals("order"))
                return PointTypeEnum.Order;

            if (value.Equals("supplier"))
                return PointTypeEnum.Supplier;

            if (value.Equals("warehouse"))
                return PointTypeEnum.Warehouse;

            // An unrecognized text gives null instead of throwing. The converter's check after
            // reading then turns that into an ArgumentNullException.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="PointTypeEnum"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="string"/></returns>
        public static string PointTypeEnumToJsonValue(PointTypeEnum? value)
        {
            // Takes a nullable so callers can pass an Option's value directly. Null, and any
            // number outside 1 to 3, match no branch and reach the throw; default(PointTypeEnum)
            // is 0, so it also throws.
            if (value == PointTypeEnum.Order)
                return "order";

            if (value == PointTypeEnum.Supplier)
                return "supplier";

            // The texts returned here are the same lowercase texts both lookups accept, so a
            // written value reads back to the same member.
            if (value == PointTypeEnum.Warehouse)
                return "warehouse";
                
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedRoutePoint" /> class.
        /// </summary>
        /// <param name="pointType">pointType.</param>
        /// <param name="arriveTime">Date in 2006-01-02T15:04:05+07:00 format.</param>
        /// <param name="point">point.</param>
        /// <param name="distanceFromFirstPoint">Distance from first point in the route.</param>
        /// <param name="distanceFromPreviousPoint">Distance from the previous point.</param>
        /// <param name="courier">courier.</param>
        /// <param name="warehouse">warehouse.</param>
        /// <param name="routeDate">Date in 2006-01-02 format.</param>
        [JsonConstructorAttribute]
        public ExtendedRoutePoint(Option<PointTypeEnum?> pointType = default, Option<string> arriveTime = default, Option<RoutePointData> point = default, Option<decimal?> distanceFromFirstPoint = default, Option<decimal?> distanceFromPreviousPoint = default, Option<Identifier> courier = default, Option<Identifier> warehouse = default, Option<DateTime?> routeDate = default)
        {
            // Options are stored exactly as given. With no arguments, every field keeps its
            // default Option, which is the same state the converter gives a property missing from
            // the JSON.
            PointTypeOption = pointType;
            ArriveTimeOption = arriveTime;
            PointOption = point;
            DistanceFromFirstPointOption = distanceFromFirstPoint;
            DistanceFromPreviousPointOption = distanceFromPreviousPoint;
            CourierOption = courier;
            WarehouseOption = warehouse;
            RouteDateOption = routeDate;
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
        /// Date in 2006-01-02T15:04:05+07:00 format
        /// </summary>
        /// <value>Date in 2006-01-02T15:04:05+07:00 format</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ArriveTimeOption { get; private set; }

        /// <summary>
        /// Date in 2006-01-02T15:04:05+07:00 format
        /// </summary>
        /// <value>Date in 2006-01-02T15:04:05+07:00 format</value>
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
        /// Distance from first point in the route
        /// </summary>
        /// <value>Distance from first point in the route</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> DistanceFromFirstPointOption { get; private set; }

        /// <summary>
        /// Distance from first point in the route
        /// </summary>
        /// <value>Distance from first point in the route</value>
        [JsonPropertyName("distanceFromFirstPoint")]
        public decimal? DistanceFromFirstPoint { get { return this.DistanceFromFirstPointOption; } set { this.DistanceFromFirstPointOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Distance from the previous point
        /// </summary>
        /// <value>Distance from the previous point</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> DistanceFromPreviousPointOption { get; private set; }

        /// <summary>
        /// Distance from the previous point
        /// </summary>
        /// <value>Distance from the previous point</value>
        [JsonPropertyName("distanceFromPreviousPoint")]
        public decimal? DistanceFromPreviousPoint { get { return this.DistanceFromPreviousPointOption; } set { this.DistanceFromPreviousPointOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Gets or Sets Courier
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Identifier> CourierOption { get; private set; }

        /// <summary>
        /// Gets or Sets Courier
        /// </summary>
        [JsonPropertyName("courier")]
        public Identifier Courier { get { return this.CourierOption; } set { this.CourierOption = new Option<Identifier>(value); } }

        /// <summary>
        /// Gets or Sets Warehouse
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Identifier> WarehouseOption { get; private set; }

        /// <summary>
        /// Gets or Sets Warehouse
        /// </summary>
        [JsonPropertyName("warehouse")]
        public Identifier Warehouse { get { return this.WarehouseOption; } set { this.WarehouseOption = new Option<Identifier>(value); } }

        /// <summary>
        /// Date in 2006-01-02 format
        /// </summary>
        /// <value>Date in 2006-01-02 format</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTime?> RouteDateOption { get; private set; }

        /// <summary>
        /// Date in 2006-01-02 format
        /// </summary>
        /// <value>Date in 2006-01-02 format</value>
        [JsonPropertyName("routeDate")]
        public DateTime? RouteDate { get { return this.RouteDateOption; } set { this.RouteDateOption = new Option<DateTime?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each field is appended through its property getter. Append of a null string or null
            // object adds nothing, so unset and null fields both show nothing after the colon.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ExtendedRoutePoint {\n");
            // The enum prints by its member name, such as Order, not by its lowercase JSON text.
            sb.Append("  PointType: ").Append(PointType).Append("\n");
            sb.Append("  ArriveTime: ").Append(ArriveTime).Append("\n");
            // Nested objects contribute whatever their own ToString returns, inserted as-is.
            sb.Append("  Point: ").Append(Point).Append("\n");
            sb.Append("  DistanceFromFirstPoint: ").Append(DistanceFromFirstPoint).Append("\n");
            sb.Append("  DistanceFromPreviousPoint: ").Append(DistanceFromPreviousPoint).Append("\n");
            sb.Append("  Courier: ").Append(Courier).Append("\n");
            sb.Append("  Warehouse: ").Append(Warehouse).Append("\n");
            // The date is formatted with the current culture's default DateTime format here, not
            // in the JSON form the converter writes.
            sb.Append("  RouteDate: ").Append(RouteDate).Append("\n");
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
            // Yields no results, so validation through IValidatableObject always reports this
            // object as valid. Because the interface is implemented explicitly, Validate is
            // reachable only through an IValidatableObject reference.
            yield break;
        }
    }

    /// <summary>
    /// Custom JSON converter for ExtendedRoutePoint
    /// </summary>
    public class ExtendedRoutePointJsonConverter : JsonConverter<ExtendedRoutePoint>
    {
        /// <summary>
        /// Deserializes json to <see cref="ExtendedRoutePoint"/>
        /// </summary>
        public override ExtendedRoutePoint Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The fields of this point are the property names exactly
            // one level deeper, and the matching closing token sits at this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must sit on the opening token. A scalar or a JSON null throws
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // For an array start, the loop runs to the matching EndArray. Array elements have no
            // property names at depth plus one, so the result has no field set.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts as a default Option. Properties missing from the JSON stay that
            // way and reach the constructor as absent.
            Option<ExtendedRoutePoint.PointTypeEnum?> pointType = default;
            Option<string> arriveTime = default;
            Option<RoutePointData> point = default;
            Option<decimal?> distanceFromFirstPoint = default;
            Option<decimal?> distanceFromPreviousPoint = default;
            Option<Identifier> courier = default;
            Option<Identifier> warehouse = default;
            Option<DateTime?> routeDate = default;

            // Values handed to JsonSerializer.Deserialize are consumed whole. Values of unknown
            // names are stepped through token by token and ignored, since their depth never
            // matches.
            while (utf8JsonReader.Read())
            {
                // Only a closing token at the starting depth ends the read. Closing braces of
                // nested values are deeper.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only properties one level below the start are fields of this object.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the name to its value. If a name repeats, the later value
                    // replaces the earlier one.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "pointType":
                            // A JSON null leaves the value unset; an unknown text becomes a set null.
                            string? pointTypeRawValue = utf8JsonReader.GetString();
                            if (pointTypeRawValue != null)
                                pointType = new Option<ExtendedRoutePoint.PointTypeEnum?>(ExtendedRoutePoint.PointTypeEnumFromStringOrDefault(pointTypeRawValue));
                            break;
                        case "arriveTime":
                            // GetString returns null for a JSON null, which the check after the
                            // loop rejects. It throws InvalidOperationException for a non-string
                            // token.
                            arriveTime = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "point":
                            // The serializer consumes the whole nested value with the same options
                            // and leaves the reader on its last token, so the loop continues after
                            // it.
                            point = new Option<RoutePointData>(JsonSerializer.Deserialize<RoutePointData>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "distanceFromFirstPoint":
                            // A JSON null stores a set null that is rejected after the loop. A
                            // quoted number makes GetDecimal throw InvalidOperationException.
                            distanceFromFirstPoint = new Option<decimal?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                            break;
                        case "distanceFromPreviousPoint":
                            distanceFromPreviousPoint = new Option<decimal?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                            break;
                        case "courier":
                            courier = new Option<Identifier>(JsonSerializer.Deserialize<Identifier>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "warehouse":
                            warehouse = new Option<Identifier>(JsonSerializer.Deserialize<Identifier>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "routeDate":
                            // GetDateTime parses an ISO 8601 string and throws FormatException for
                            // other text, or InvalidOperationException for a non-string token. A
                            // JSON null is kept as a set null for the check below.
                            routeDate = new Option<DateTime?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (DateTime?)null : utf8JsonReader.GetDateTime());
                            break;
                        // Unrecognized names are skipped without reading their values here.
                        default:
                            break;
                    }
                }
            }

            // These checks run only after the whole object is read: a field present with null
            // fails the read, while an absent field passes. Example: {"pointType": "depot"} gets
            // null from the lenient lookup and throws here, while {"pointType": null} leaves the
            // field unset and passes.
            if (pointType.IsSet && pointType.Value == null)
                throw new ArgumentNullException(nameof(pointType), "Property is not nullable for class ExtendedRoutePoint.");

            if (arriveTime.IsSet && arriveTime.Value == null)
                throw new ArgumentNullException(nameof(arriveTime), "Property is not nullable for class ExtendedRoutePoint.");

            // The nested point and the courier and warehouse identifiers follow the same rule,
            // since the serializer returns null for a JSON null.
            if (point.IsSet && point.Value == null)
                throw new ArgumentNullException(nameof(point), "Property is not nullable for class ExtendedRoutePoint.");

            if (distanceFromFirstPoint.IsSet && distanceFromFirstPoint.Value == null)
                throw new ArgumentNullException(nameof(distanceFromFirstPoint), "Property is not nullable for class ExtendedRoutePoint.");

            if (distanceFromPreviousPoint.IsSet && distanceFromPreviousPoint.Value == null)
                throw new ArgumentNullException(nameof(distanceFromPreviousPoint), "Property is not nullable for class ExtendedRoutePoint.");

            if (courier.IsSet && courier.Value == null)
                throw new ArgumentNullException(nameof(courier), "Property is not nullable for class ExtendedRoutePoint.");

            if (warehouse.IsSet && warehouse.Value == null)
                throw new ArgumentNullException(nameof(warehouse), "Property is not nullable for class ExtendedRoutePoint.");

            if (routeDate.IsSet && routeDate.Value == null)
                throw new ArgumentNullException(nameof(routeDate), "Property is not nullable for class ExtendedRoutePoint.");

            // Arguments follow the constructor's parameter order. The two distances share a type,
            // as do courier and warehouse, so swapping either pair would compile and silently
            // exchange the values.
            return new ExtendedRoutePoint(pointType, arriveTime, point, distanceFromFirstPoint, distanceFromPreviousPoint, courier, warehouse, routeDate);
        }

        /// <summary>
        /// Serializes a <see cref="ExtendedRoutePoint"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ExtendedRoutePoint extendedRoutePoint, JsonSerializerOptions jsonSerializerOptions)
        {
            // Braces are written here. WriteProperties writes only the fields and can add them
            // inside an object opened elsewhere.
            writer.WriteStartObject();

            WriteProperties(writer, extendedRoutePoint, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ExtendedRoutePoint"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ExtendedRoutePoint extendedRoutePoint, JsonSerializerOptions jsonSerializerOptions)
        {
            // All reference checks run before any property is written. Because the setter marks
            // the Option as set, a property assigned null fails here. Example: after Courier =
            // null, CourierOption is set with null and this method throws.
            if (extendedRoutePoint.ArriveTimeOption.IsSet && extendedRoutePoint.ArriveTime == null)
                throw new ArgumentNullException(nameof(extendedRoutePoint.ArriveTime), "Property is required for class ExtendedRoutePoint.");

            if (extendedRoutePoint.PointOption.IsSet && extendedRoutePoint.Point == null)
                throw new ArgumentNullException(nameof(extendedRoutePoint.Point), "Property is required for class ExtendedRoutePoint.");

            if (extendedRoutePoint.CourierOption.IsSet && extendedRoutePoint.Courier == null)
                throw new ArgumentNullException(nameof(extendedRoutePoint.Courier), "Property is required for class ExtendedRoutePoint.");

            if (extendedRoutePoint.WarehouseOption.IsSet && extendedRoutePoint.Warehouse == null)
                throw new ArgumentNullException(nameof(extendedRoutePoint.Warehouse), "Property is required for class ExtendedRoutePoint.");

            // A set null point type is skipped instead of throwing, so after PointType = null the
            // field is simply left out of the output.
            if (extendedRoutePoint.PointTypeOption.IsSet && extendedRoutePoint.PointType != null)
                writer.WriteString("pointType", ExtendedRoutePoint.PointTypeEnumToJsonValue(extendedRoutePoint.PointTypeOption.Value!.Value));

            // Fields are written only when set, in this fixed order. Unset ones are omitted rather
            // than written as null.
            if (extendedRoutePoint.ArriveTimeOption.IsSet)
                writer.WriteString("arriveTime", extendedRoutePoint.ArriveTime);

            // Nested values are written through JsonSerializer with the same options, after their
            // property name.
            if (extendedRoutePoint.PointOption.IsSet)
            {
                writer.WritePropertyName("point");
                JsonSerializer.Serialize(writer, extendedRoutePoint.Point, jsonSerializerOptions);
            }

            // The distances are not checked above, and Value!.Value on a set null decimal throws
            // InvalidOperationException. The ! operator only suppresses the nullable warning and
            // performs no check at run time.
            if (extendedRoutePoint.DistanceFromFirstPointOption.IsSet)
                writer.WriteNumber("distanceFromFirstPoint", extendedRoutePoint.DistanceFromFirstPointOption.Value!.Value);

            if (extendedRoutePoint.DistanceFromPreviousPointOption.IsSet)
                writer.WriteNumber("distanceFromPreviousPoint", extendedRoutePoint.DistanceFromPreviousPointOption.Value!.Value);

            if (extendedRoutePoint.CourierOption.IsSet)
            {
                writer.WritePropertyName("courier");
                JsonSerializer.Serialize(writer, extendedRoutePoint.Courier, jsonSerializerOptions);
            }

            if (extendedRoutePoint.WarehouseOption.IsSet)
            {
                writer.WritePropertyName("warehouse");
                JsonSerializer.Serialize(writer, extendedRoutePoint.Warehouse, jsonSerializerOptions);
            }

            // WriteString with a DateTime writes the extended ISO 8601 form, including the time of
            // day, so a route date read from date-only text is written back with a time part. A
            // set null throws here, as with the distances.
            if (extendedRoutePoint.RouteDateOption.IsSet)
                writer.WriteString("routeDate", extendedRoutePoint.RouteDateOption.Value!.Value);
        }
    }
}
