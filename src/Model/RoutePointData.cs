/*
 * Models the place behind a route point, with a text id, an address, a coordinate and an order
 * number, and converts it to and from JSON with RoutePointDataJsonConverter. The constructor takes
 * each property's Option as given and each setter replaces it, so assigning null marks a property
 * as set. Read collects the four keys found at the top level of one object and throws
 * ArgumentNullException for any that arrived as null. WriteProperties rejects any set but null
 * property before writing anything, then emits the set ones.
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
    /// RoutePointData
    /// </summary>
    public class RoutePointData : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RoutePointData" /> class.
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="address">address</param>
        /// <param name="coordinate">coordinate</param>
        /// <param name="orderId">orderId</param>
        [JsonConstructor]
        public RoutePointData(Option<string?> id = default, Option<string?> address = default, Option<GeoCoordinate?> coordinate = default, Option<int?> orderId = default)
        {
            // Arguments are stored unchanged, so defaults leave keys unset and absent from written
            // JSON.
            IdOption = id;
            AddressOption = address;
            CoordinateOption = coordinate;
            OrderIdOption = orderId;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> IdOption { get; private set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string? Id { get { return this.IdOption; } set { this.IdOption = new Option<string?>(value); } }

        /// <summary>
        /// Gets or Sets Address
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> AddressOption { get; private set; }

        /// <summary>
        /// Gets or Sets Address
        /// </summary>
        [JsonPropertyName("address")]
        public string? Address { get { return this.AddressOption; } set { this.AddressOption = new Option<string?>(value); } }

        /// <summary>
        /// Gets or Sets Coordinate
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<GeoCoordinate?> CoordinateOption { get; private set; }

        /// <summary>
        /// Gets or Sets Coordinate
        /// </summary>
        [JsonPropertyName("coordinate")]
        public GeoCoordinate? Coordinate { get { return this.CoordinateOption; } set { this.CoordinateOption = new Option<GeoCoordinate?>(value); } }

        /// <summary>
        /// Gets or Sets OrderId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> OrderIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets OrderId
        /// </summary>
        [JsonPropertyName("orderId")]
        public int? OrderId { get { return this.OrderIdOption; } set { this.OrderIdOption = new Option<int?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Puts each property on its own line. A null value appends nothing, and Coordinate
            // shows through its own ToString.
            var sb = new StringBuilder();
            sb.Append("class RoutePointData {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Address: ").Append(Address).Append("\n");
            sb.Append("  Coordinate: ").Append(Coordinate).Append("\n");
            sb.Append("  OrderId: ").Append(OrderId).Append("\n");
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
            // An empty sequence means DataAnnotations validation reports no errors. The null rules
            // exist only in the converter.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="RoutePointData" />
    /// </summary>
    public class RoutePointDataJsonConverter : JsonConverter<RoutePointData>
    {
        /// <summary>
        /// Reads one RoutePointData from a start token to the matching end token, taking as keys
        /// only property names one level below the start.
        /// </summary>
        public override RoutePointData Read(ref Utf8JsonReader utf8JsonReader, System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the start token. A key counts only when its depth is this plus
            // one, and only an end token at this depth stops the loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start passes this check but contains no keys at the needed depth, so it
            // yields a RoutePointData with nothing set.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            Option<string?> id = default;
            Option<string?> address = default;
            Option<GeoCoordinate?> coordinate = default;
            Option<int?> orderId = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarPropertyName = utf8JsonReader.GetString();
                    // Moves onto the value so each case reads it from its first token.
                    utf8JsonReader.Read();

                    switch (localVarPropertyName)
                    {
                        case "id":
                            // The null-forgiving operator does not stop a JSON null from giving
                            // null, which is stored as set and rejected after the loop. A number
                            // token here makes GetString throw.
                            id = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "address":
                            address = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "coordinate":
                            // The serializer, using the given options, consumes the whole nested
                            // value and leaves the reader on its last token.
                            coordinate = new Option<GeoCoordinate?>(JsonSerializer.Deserialize<GeoCoordinate>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "orderId":
                            // A JSON null is kept as a set null for the check below. Otherwise
                            // GetInt32 needs a whole number within Int32, so 42 reads but 4.2
                            // throws.
                            orderId = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        // Other keys are ignored, and their nested tokens are too deep to be taken
                        // as keys.
                        default:
                            break;
                    }
                }
            }

            // Each key that was present as null throws ArgumentNullException named after the
            // local, and absent keys pass.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class RoutePointData.");

            if (address.IsSet && address.Value == null)
                throw new ArgumentNullException(nameof(address), "Property is not nullable for class RoutePointData.");

            if (coordinate.IsSet && coordinate.Value == null)
                throw new ArgumentNullException(nameof(coordinate), "Property is not nullable for class RoutePointData.");

            if (orderId.IsSet && !orderId.Value.HasValue)
                throw new ArgumentNullException(nameof(orderId), "Property is not nullable for class RoutePointData.");

            // The Options are passed as collected, so absent keys stay unset.
            return new RoutePointData(id, address, coordinate, orderId);
        }

        /// <summary>
        /// Serializes a <see cref="RoutePointData"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="routePointData"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, RoutePointData routePointData, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds the braces and WriteProperties the members, so WriteProperties can also
            // write into an object opened elsewhere.
            writer.WriteStartObject();

            WriteProperties(writer, routePointData, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="RoutePointData"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="routePointData"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, RoutePointData routePointData, JsonSerializerOptions jsonSerializerOptions)
        {
            // All four members are checked, so every set member is known to be non-null before the
            // first write. The double unwrap of OrderId below therefore meets a value.
            if (routePointData.IdOption.IsSet && routePointData.Id == null)
                throw new ArgumentNullException(nameof(routePointData.Id), "Property is required for class RoutePointData.");

            if (routePointData.AddressOption.IsSet && routePointData.Address == null)
                throw new ArgumentNullException(nameof(routePointData.Address), "Property is required for class RoutePointData.");

            if (routePointData.CoordinateOption.IsSet && routePointData.Coordinate == null)
                throw new ArgumentNullException(nameof(routePointData.Coordinate), "Property is required for class RoutePointData.");

            if (routePointData.OrderIdOption.IsSet && routePointData.OrderId == null)
                throw new ArgumentNullException(nameof(routePointData.OrderId), "Property is required for class RoutePointData.");

            // Members are written in the order id, address, coordinate, orderId, each only when
            // its Option is set.
            if (routePointData.IdOption.IsSet)
                writer.WriteString("id", routePointData.Id);

            if (routePointData.AddressOption.IsSet)
                writer.WriteString("address", routePointData.Address);

            if (routePointData.CoordinateOption.IsSet)
            {
                writer.WritePropertyName("coordinate");
                // Coordinate goes through the serializer with the given options.
                JsonSerializer.Serialize(writer, routePointData.Coordinate, jsonSerializerOptions);
            }

            if (routePointData.OrderIdOption.IsSet)
                writer.WriteNumber("orderId", routePointData.OrderIdOption.Value.Value);
        }
    }
}
