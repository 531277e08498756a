/*
 * Converts ExtendedOrder to and from JSON with System.Text.Json. Read walks the reader token by
 * token and captures each known property one level below the starting token into a local Option.
 * It then rejects any captured field that arrived as null and passes all twenty Options to the
 * ExtendedOrder constructor. Write opens an object and hands off to WriteProperties, which first
 * checks every set reference field for null and then writes only the set fields, in a fixed order.
 * Nested types go back through JsonSerializer with the same options, so any converters registered
 * there handle them.
 */
using WELRETEC.ClientAPI.Client;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace WELRETEC.ClientAPI.Model 
{
    /// <summary>
    /// A Json converter for type <see cref="ExtendedOrder" />
    /// </summary>
    public class ExtendedOrderJsonConverter : JsonConverter<ExtendedOrder>
    {
        /// <summary>
        /// Deserializes json to <see cref="ExtendedOrder" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ExtendedOrder Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The property names of this object sit one level deeper,
            // and its closing token sits at this same depth. For a top-level object this is 0: its
            // fields report depth 1, and a nested object's fields report depth 2.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already sit on the opening token. A scalar or a JSON null here
            // throws JsonException before any further token is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so the loop knows which closing token ends this value. An array start is
            // accepted, but array elements carry no property names at depth plus one. The loop
            // therefore reads to the matching EndArray and no field is captured.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every field starts as a default Option. A property missing from the JSON keeps that
            // default and reaches the constructor unchanged, while a property present with null is
            // captured and rejected after the loop.
            Option<decimal?> id = default;
            Option<string> timeFrom = default;
            Option<string> timeTo = default;
            Option<string> address = default;
            Option<string> buyerName = default;
            Option<string> goods = default;
            Option<string> number = default;
            Option<string> additionalInfo = default;
            Option<decimal?> price = default;
            Option<string> phone = default;
            Option<Dimensions> dimensions = default;
            Option<decimal?> duration = default;
            Option<List<string>> qualifications = default;
            Option<GeoCoordinate> coordinate = default;
            Option<ExtendedOrder.CoordinatePrecisionEnum?> coordinatePrecision = default;
            Option<string> planTime = default;
            Option<Identifier> courier = default;
            Option<Identifier> warehouse = default;
            Option<Delivery> delivery = default;
            Option<List<Zone>> zones = default;

            // Each Read advances one token. Values handed to JsonSerializer.Deserialize are
            // consumed whole. Values of unknown properties are stepped through token by token and
            // ignored, because their depth never matches the property test below.
            while (utf8JsonReader.Read())
            {
                // Only a closing token at the starting depth ends the read. The closing brace of a
                // nested or skipped object is deeper and does not stop the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    // Moves from the name to its value, so each case below reads the value token.
                    // If the same name appears twice, the later value overwrites the earlier one.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // A JSON null stores a set Option holding null, which the checks after
                            // the loop reject. GetDecimal throws InvalidOperationException if the
                            // token is not a number, for example a quoted "12.5".
                            id = new Option<decimal?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetDecimal() : (decimal?)null);
                            break;
                        case "timeFrom":
                            // GetString returns null for a JSON null, which is rejected after the
                            // loop. It throws InvalidOperationException for a number, boolean or
                            // other non-string token, so an unquoted value fails here.
                            timeFrom = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "timeTo":
                            timeTo = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "address":
                            address = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "buyerName":
                            buyerName = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "goods":
                            goods = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "number":
                            number = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "additionalInfo":
                            additionalInfo = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "price":
                            price = new Option<decimal?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetDecimal() : (decimal?)null);
                            break;
                        case "phone":
                            phone = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "dimensions":
                            // The serializer reads the whole nested value and leaves the reader on
                            // its last token, so the outer loop resumes after it. A JSON null
                            // deserializes to null, which the checks below reject.
                            dimensions = new Option<Dimensions>(JsonSerializer.Deserialize<Dimensions>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "duration":
                            duration = new Option<decimal?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetDecimal() : (decimal?)null);
                            break;
                        case "qualifications":
                            // The whole JSON array is read as a list of strings. An element that
                            // is not a string makes the serializer throw JsonException.
                            qualifications = new Option<List<string>>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "coordinate":
                            coordinate = new Option<GeoCoordinate>(JsonSerializer.Deserialize<GeoCoordinate>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "coordinatePrecision":
                            // Unlike every other field, a JSON null here leaves the Option unset
                            // instead of storing null. It therefore passes the checks and reaches
                            // the constructor as absent.
                            string coordinatePrecisionRawValue = utf8JsonReader.GetString();

                            // Only non-null text is mapped. If the lookup yields null for an
                            // unrecognized text, the Option is set with null and the check after
                            // the loop throws ArgumentNullException.
                            if (coordinatePrecisionRawValue != null)
                                coordinatePrecision = new Option<ExtendedOrder.CoordinatePrecisionEnum?>(ExtendedOrder.CoordinatePrecisionEnumFromStringOrDefault(coordinatePrecisionRawValue));
                            break;
                        case "planTime":
                            planTime = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "courier":
                            courier = new Option<Identifier>(JsonSerializer.Deserialize<Identifier>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "warehouse":
                            warehouse = new Option<Identifier>(JsonSerializer.Deserialize<Identifier>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "delivery":
                            delivery = new Option<Delivery>(JsonSerializer.Deserialize<Delivery>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "zones":
                            // Zones are read as a JSON array. Each element goes through whatever
                            // converter the options hold for Zone.
                            zones = new Option<List<Zone>>(JsonSerializer.Deserialize<List<Zone>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown property names are ignored. Their values are not read here; the
                        // loop walks past them.
                        default:
                            break;
                    }
                }
            }

            // These checks run only after the whole object is read, so one null field fails the
            // entire read even when the other fields are valid. Example: {"id": null} sets id with
            // null and throws here, while {} leaves id unset and passes.
            if (id.IsSet)
                if (id.Value == null)
                    throw new ArgumentNullException(nameof(id), "Property is not nullable for class ExtendedOrder.");

            // String and nested fields follow the same rule as the numbers: present with null is
            // an error, absent is allowed.
            if (timeFrom.IsSet && timeFrom.Value == null)
                throw new ArgumentNullException(nameof(timeFrom), "Property is not nullable for class ExtendedOrder.");

            if (timeTo.IsSet && timeTo.Value == null)
                throw new ArgumentNullException(nameof(timeTo), "Property is not nullable for class ExtendedOrder.");

            if (address.IsSet && address.Value == null)
                throw new ArgumentNullException(nameof(address), "Property is not nullable for class ExtendedOrder.");

            if (buyerName.IsSet && buyerName.Value == null)
                throw new ArgumentNullException(nameof(buyerName), "Property is not nullable for class ExtendedOrder.");

            if (goods.IsSet && goods.Value == null)
                throw new ArgumentNullException(nameof(goods), "Property is not nullable for class ExtendedOrder.");

            if (number.IsSet && number.Value == null)
                throw new ArgumentNullException(nameof(number), "Property is not nullable for class ExtendedOrder.");

            if (additionalInfo.IsSet && additionalInfo.Value == null)
                throw new ArgumentNullException(nameof(additionalInfo), "Property is not nullable for class ExtendedOrder.");

            if (price.IsSet)
                if (price.Value == null)
                    throw new ArgumentNullException(nameof(price), "Property is not nullable for class ExtendedOrder.");

            if (phone.IsSet && phone.Value == null)
                throw new ArgumentNullException(nameof(phone), "Property is not nullable for class ExtendedOrder.");

            if (dimensions.IsSet && dimensions.Value == null)
                throw new ArgumentNullException(nameof(dimensions), "Property is not nullable for class ExtendedOrder.");

            if (duration.IsSet)
                if (duration.Value == null)
                    throw new ArgumentNullException(nameof(duration), "Property is not nullable for class ExtendedOrder.");

            if (qualifications.IsSet && qualifications.Value == null)
                throw new ArgumentNullException(nameof(qualifications), "Property is not nullable for class ExtendedOrder.");

            if (coordinate.IsSet && coordinate.Value == null)
                throw new ArgumentNullException(nameof(coordinate), "Property is not nullable for class ExtendedOrder.");

            // Reached with null only when a non-null text mapped to nothing, since a JSON null
            // never sets this Option.
            if (coordinatePrecision.IsSet)
                if (coordinatePrecision.Value == null)
                    throw new ArgumentNullException(nameof(coordinatePrecision), "Property is not nullable for class ExtendedOrder.");

            if (planTime.IsSet && planTime.Value == null)
                throw new ArgumentNullException(nameof(planTime), "Property is not nullable for class ExtendedOrder.");

            if (courier.IsSet && courier.Value == null)
                throw new ArgumentNullException(nameof(courier), "Property is not nullable for class ExtendedOrder.");

            if (warehouse.IsSet && warehouse.Value == null)
                throw new ArgumentNullException(nameof(warehouse), "Property is not nullable for class ExtendedOrder.");

            if (delivery.IsSet && delivery.Value == null)
                throw new ArgumentNullException(nameof(delivery), "Property is not nullable for class ExtendedOrder.");

            if (zones.IsSet && zones.Value == null)
                throw new ArgumentNullException(nameof(zones), "Property is not nullable for class ExtendedOrder.");

            // Arguments must follow the constructor's parameter order. Several neighbours share a
            // type, such as the string fields or courier and warehouse, so a swap would still
            // compile but exchange values.
            return new ExtendedOrder(id, timeFrom, timeTo, address, buyerName, goods, number, additionalInfo, price, phone, dimensions, duration, qualifications, coordinate, coordinatePrecision, planTime, courier, warehouse, delivery, zones);
        }

        /// <summary>
        /// Serializes a <see cref="ExtendedOrder" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="extendedOrder"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ExtendedOrder extendedOrder, JsonSerializerOptions jsonSerializerOptions)
        {
            // The braces are written here and the fields by WriteProperties, which is public and
            // can add the same fields inside an object opened elsewhere.
            writer.WriteStartObject();

            WriteProperties(writer, extendedOrder, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="ExtendedOrder" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="extendedOrder"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ExtendedOrder extendedOrder, JsonSerializerOptions jsonSerializerOptions)
        {
            // All null checks run before the first property is written, so a failing check throws
            // without writing any field of the order. Only reference-typed fields are checked
            // here; a field whose Option is set but holds null throws.
            if (extendedOrder.TimeFromOption.IsSet && extendedOrder.TimeFrom == null)
                throw new ArgumentNullException(nameof(extendedOrder.TimeFrom), "Property is required for class ExtendedOrder.");

            if (extendedOrder.TimeToOption.IsSet && extendedOrder.TimeTo == null)
                throw new ArgumentNullException(nameof(extendedOrder.TimeTo), "Property is required for class ExtendedOrder.");

            if (extendedOrder.AddressOption.IsSet && extendedOrder.Address == null)
                throw new ArgumentNullException(nameof(extendedOrder.Address), "Property is required for class ExtendedOrder.");

            if (extendedOrder.BuyerNameOption.IsSet && extendedOrder.BuyerName == null)
                throw new ArgumentNullException(nameof(extendedOrder.BuyerName), "Property is required for class ExtendedOrder.");

            if (extendedOrder.GoodsOption.IsSet && extendedOrder.Goods == null)
                throw new ArgumentNullException(nameof(extendedOrder.Goods), "Property is required for class ExtendedOrder.");

            if (extendedOrder.NumberOption.IsSet && extendedOrder.Number == null)
                throw new ArgumentNullException(nameof(extendedOrder.Number), "Property is required for class ExtendedOrder.");

            if (extendedOrder.AdditionalInfoOption.IsSet && extendedOrder.AdditionalInfo == null)
                throw new ArgumentNullException(nameof(extendedOrder.AdditionalInfo), "Property is required for class ExtendedOrder.");

            if (extendedOrder.PhoneOption.IsSet && extendedOrder.Phone == null)
                throw new ArgumentNullException(nameof(extendedOrder.Phone), "Property is required for class ExtendedOrder.");

            if (extendedOrder.DimensionsOption.IsSet && extendedOrder.Dimensions == null)
                throw new ArgumentNullException(nameof(extendedOrder.Dimensions), "Property is required for class ExtendedOrder.");

            if (extendedOrder.QualificationsOption.IsSet && extendedOrder.Qualifications == null)
                throw new ArgumentNullException(nameof(extendedOrder.Qualifications), "Property is required for class ExtendedOrder.");

            if (extendedOrder.CoordinateOption.IsSet && extendedOrder.Coordinate == null)
                throw new ArgumentNullException(nameof(extendedOrder.Coordinate), "Property is required for class ExtendedOrder.");

            if (extendedOrder.PlanTimeOption.IsSet && extendedOrder.PlanTime == null)
                throw new ArgumentNullException(nameof(extendedOrder.PlanTime), "Property is required for class ExtendedOrder.");

            if (extendedOrder.CourierOption.IsSet && extendedOrder.Courier == null)
                throw new ArgumentNullException(nameof(extendedOrder.Courier), "Property is required for class ExtendedOrder.");

            if (extendedOrder.WarehouseOption.IsSet && extendedOrder.Warehouse == null)
                throw new ArgumentNullException(nameof(extendedOrder.Warehouse), "Property is required for class ExtendedOrder.");

            if (extendedOrder.DeliveryOption.IsSet && extendedOrder.Delivery == null)
                throw new ArgumentNullException(nameof(extendedOrder.Delivery), "Property is required for class ExtendedOrder.");

            if (extendedOrder.ZonesOption.IsSet && extendedOrder.Zones == null)
                throw new ArgumentNullException(nameof(extendedOrder.Zones), "Property is required for class ExtendedOrder.");

            // Id, price and duration are not checked above. Value.Value unwraps the nullable
            // decimal and throws InvalidOperationException when the set value is null.
            if (extendedOrder.IdOption.IsSet)
                writer.WriteNumber("id", extendedOrder.IdOption.Value.Value);

            // Fields are written only when their Option is set, in this fixed order regardless of
            // the order they were read in. An unset field is left out rather than written as null.
            if (extendedOrder.TimeFromOption.IsSet)
                writer.WriteString("timeFrom", extendedOrder.TimeFrom);

            if (extendedOrder.TimeToOption.IsSet)
                writer.WriteString("timeTo", extendedOrder.TimeTo);

            if (extendedOrder.AddressOption.IsSet)
                writer.WriteString("address", extendedOrder.Address);

            if (extendedOrder.BuyerNameOption.IsSet)
                writer.WriteString("buyerName", extendedOrder.BuyerName);

            if (extendedOrder.GoodsOption.IsSet)
                writer.WriteString("goods", extendedOrder.Goods);

            if (extendedOrder.NumberOption.IsSet)
                writer.WriteString("number", extendedOrder.Number);

            if (extendedOrder.AdditionalInfoOption.IsSet)
                writer.WriteString("additionalInfo", extendedOrder.AdditionalInfo);

            if (extendedOrder.PriceOption.IsSet)
                writer.WriteNumber("price", extendedOrder.PriceOption.Value.Value);

            if (extendedOrder.PhoneOption.IsSet)
                writer.WriteString("phone", extendedOrder.Phone);

            // Nested values go through JsonSerializer with the same options, so any converter
            // registered for the nested type writes the content that follows the property name.
            if (extendedOrder.DimensionsOption.IsSet)
            {
                writer.WritePropertyName("dimensions");
                JsonSerializer.Serialize(writer, extendedOrder.Dimensions, jsonSerializerOptions);
            }
            if (extendedOrder.DurationOption.IsSet)
                writer.WriteNumber("duration", extendedOrder.DurationOption.Value.Value);

            if (extendedOrder.QualificationsOption.IsSet)
            {
                writer.WritePropertyName("qualifications");
                JsonSerializer.Serialize(writer, extendedOrder.Qualifications, jsonSerializerOptions);
            }
            if (extendedOrder.CoordinateOption.IsSet)
            {
                writer.WritePropertyName("coordinate");
                JsonSerializer.Serialize(writer, extendedOrder.Coordinate, jsonSerializerOptions);
            }
            // The enum value is converted to its JSON text by ExtendedOrder's mapping method
            // before writing. As with the numbers, Value.Value requires the set value to be
            // non-null.
            if (extendedOrder.CoordinatePrecisionOption.IsSet)
            {
                string coordinatePrecisionRawValue = ExtendedOrder.CoordinatePrecisionEnumToJsonValue(extendedOrder.CoordinatePrecisionOption.Value.Value);
                writer.WriteString("coordinatePrecision", coordinatePrecisionRawValue);
            }

            if (extendedOrder.PlanTimeOption.IsSet)
                writer.WriteString("planTime", extendedOrder.PlanTime);

            if (extendedOrder.CourierOption.IsSet)
            {
                writer.WritePropertyName("courier");
                JsonSerializer.Serialize(writer, extendedOrder.Courier, jsonSerializerOptions);
            }
            if (extendedOrder.WarehouseOption.IsSet)
            {
                writer.WritePropertyName("warehouse");
                JsonSerializer.Serialize(writer, extendedOrder.Warehouse, jsonSerializerOptions);
            }
            if (extendedOrder.DeliveryOption.IsSet)
            {
                writer.WritePropertyName("delivery");
                JsonSerializer.Serialize(writer, extendedOrder.Delivery, jsonSerializerOptions);
            }
            // Zones are written last. The serializer writes the list as a JSON array, with each
            // element passed to the converter the options hold for Zone.
            if (extendedOrder.ZonesOption.IsSet)
            {
                writer.WritePropertyName("zones");
                JsonSerializer.Serialize(writer, extendedOrder.Zones, jsonSerializerOptions);
            }
        }
    }
}
