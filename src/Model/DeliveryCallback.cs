/*
 * Declares the DeliveryCallback model and its System.Text.Json converter. The model holds three
 * optional fields, each stored as an Option so that an absent value differs from a set one. Its
 * plain properties read through the option and replace it when assigned.
 * DeliveryCallbackJsonConverter.Read collects the delivery, point and distance from one JSON
 * object, delegates the two nested objects to JsonSerializer with the caller's options, rejects
 * explicit nulls, and builds the model through its constructor. Write emits only the set options,
 * checking the object-valued ones for null first.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using WELRETEC.ClientAPI.Client;

namespace WELRETEC.ClientAPI.Model { 
    /// <summary>
    /// Обратный вызов доставки
    /// </summary>
    public class DeliveryCallback : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeliveryCallback" />.
        /// </summary>
        [JsonConstructorAttribute]
        public DeliveryCallback(Option<Delivery?> delivery = default, Option<ExtendedRoutePoint?> point = default, Option<decimal?> distanceFromOrder = default)
        {
            // The parameters default to unset options, so new DeliveryCallback() yields an
            // instance whose fields are all omitted by WriteProperties.
            DeliveryOption = delivery;
            PointOption = point;
            DistanceFromOrderOption = distanceFromOrder;
        }

        /// <summary>
        /// Gets or Sets Delivery
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Delivery?> DeliveryOption { get; private set; }

        /// <summary>
        /// Gets or Sets Delivery
        /// </summary>
        [JsonPropertyName("delivery")]
        public Delivery? Delivery { get { return this.DeliveryOption; } set { this.DeliveryOption = new Option<Delivery?>(value); } }
        /// <summary>
        /// Gets or Sets Point
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ExtendedRoutePoint?> PointOption { get; private set; }

        /// <summary>
        /// Gets or Sets Point
        /// </summary>
        [JsonPropertyName("point")]
        public ExtendedRoutePoint? Point { get { return this.PointOption; } set { this.PointOption = new Option<ExtendedRoutePoint?>(value); } }
        /// <summary>
        /// Расстояние между курьером и точкой забора (в километрах)
        /// </summary>
        /// <value>Расстояние между курьером и точкой забора (в километрах)</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> DistanceFromOrderOption { get; private set; }

        /// <summary>
        /// Расстояние между курьером и точкой забора (в километрах)
        /// </summary>
        /// <value>Расстояние между курьером и точкой забора (в километрах)</value>
        [JsonPropertyName("distanceFromOrder")]
        public decimal? DistanceFromOrder { get { return this.DistanceFromOrderOption; } set { this.DistanceFromOrderOption = new Option<decimal?>(value); } }
        
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each value is appended through its own ToString. A null value appends nothing after
            // its label.
            var sb = new StringBuilder();
            sb.Append("class DeliveryCallback {\n");
            sb.Append("  Delivery: ").Append(Delivery).Append("\n");
            sb.Append("  Point: ").Append(Point).Append("\n");
            // DistanceFromOrder is appended as a boxed decimal, so a value like 1.5 is formatted
            // with the current culture, and null leaves the line empty.
            sb.Append("  DistanceFromOrder: ").Append(DistanceFromOrder).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // There are no rules to check, so validation always produces an empty sequence.
            yield break;
        }
    }

    /// <summary>
    /// Custom JSON converter for DeliveryCallback
    /// </summary>
    public class DeliveryCallbackJsonConverter : JsonConverter<DeliveryCallback>
    {
        /// <summary>
        /// Deserializes json to <see cref="DeliveryCallback"/>
        /// </summary>
        public override DeliveryCallback Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Recorded so the loop can recognise this object's own closing token among those of
            // nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Input that is neither an object nor an array, e.g. a number, is rejected before any
            // field is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<Delivery?> delivery = default;
            Option<ExtendedRoutePoint?> point = default;
            Option<decimal?> distanceFromOrder = default;

            while (utf8JsonReader.Read())
            {
                // A nested object's EndObject arrives at a deeper depth, so only the one at the
                // starting depth ends the read.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only properties one level below the start are fields of this object.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps onto the value, which each case then consumes. For nested objects,
                    // JsonSerializer leaves the reader on their closing brace.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "delivery":
                            // The delivery is read with the caller's options, so whatever
                            // converter they hold for Delivery is used. A JSON null yields null
                            // and is rejected after the loop.
                            delivery = new Option<Delivery?>(JsonSerializer.Deserialize<Delivery?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "point":
                            point = new Option<ExtendedRoutePoint?>(JsonSerializer.Deserialize<ExtendedRoutePoint?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "distanceFromOrder":
                            // A JSON null is stored as null only so it can be rejected below. A
                            // quoted number makes GetDecimal throw.
                            distanceFromOrder = new Option<decimal?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Explicit nulls fail with ArgumentNullException once the object has been fully read.
            // Properties missing from the JSON pass, because their options stay unset.
            if (delivery.IsSet && delivery.Value == null)
                throw new ArgumentNullException(nameof(delivery), "Property is not nullable for class DeliveryCallback.");

            if (point.IsSet && point.Value == null)
                throw new ArgumentNullException(nameof(point), "Property is not nullable for class DeliveryCallback.");

            if (distanceFromOrder.IsSet && distanceFromOrder.Value == null)
                throw new ArgumentNullException(nameof(distanceFromOrder), "Property is not nullable for class DeliveryCallback.");

            // All three options go to the constructor as read, so absent fields stay unset.
            return new DeliveryCallback(delivery, point, distanceFromOrder);
        }

        /// <summary>
        /// Serializes a <see cref="DeliveryCallback"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, DeliveryCallback deliveryCallback, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the braces, and WriteProperties writes only the fields.
            writer.WriteStartObject();

            WriteProperties(writer, deliveryCallback, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="DeliveryCallback"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, DeliveryCallback deliveryCallback, JsonSerializerOptions jsonSerializerOptions)
        {
            // The nested objects are checked for null before anything is written.
            // DistanceFromOrder is not checked here and is unwrapped directly below.
            if (deliveryCallback.DeliveryOption.IsSet && deliveryCallback.Delivery == null)
                throw new ArgumentNullException(nameof(deliveryCallback.Delivery), "Property is required for class DeliveryCallback.");

            if (deliveryCallback.PointOption.IsSet && deliveryCallback.Point == null)
                throw new ArgumentNullException(nameof(deliveryCallback.Point), "Property is required for class DeliveryCallback.");

            // The property name is written first, then JsonSerializer writes the nested object
            // with the same options.
            if (deliveryCallback.DeliveryOption.IsSet)
            {
                writer.WritePropertyName("delivery");
                JsonSerializer.Serialize(writer, deliveryCallback.Delivery, jsonSerializerOptions);
            }

            if (deliveryCallback.PointOption.IsSet)
            {
                writer.WritePropertyName("point");
                JsonSerializer.Serialize(writer, deliveryCallback.Point, jsonSerializerOptions);
            }

            // A set value like 3.2m is written as the number 3.2. The .Value!.Value unwrap needs a
            // non-null decimal whenever the option is set.
            if (deliveryCallback.DistanceFromOrderOption.IsSet)
                writer.WriteNumber("distanceFromOrder", deliveryCallback.DistanceFromOrderOption.Value!.Value);
        }
    }
}
