/*
 * Converts the request body that sends a list of orders to a ClientOrdersDatePostRequest and back,
 * built around one Option-wrapped field. Orders reads through OrdersOption, and assigning it, null
 * included, stores a new set Option. The converter's Read looks for a top-level "orders" property,
 * deserializes it as a list of ExtendedOrder, refuses a present null, and passes the Option to the
 * constructor. Write wraps WriteProperties in an object, and WriteProperties writes "orders" only
 * when the Option is set and non-null.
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
    /// ClientOrdersDatePostRequest
    /// </summary>
    public class ClientOrdersDatePostRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientOrdersDatePostRequest" /> class.
        /// </summary>
        /// <param name="orders">Заказы</param>
        [JsonConstructor]
        public ClientOrdersDatePostRequest(Option<List<ExtendedOrder>?> orders = default)
        {
            // The Option is stored as given. Left at default, it equals what Read keeps when the
            // JSON has no "orders".
            OrdersOption = orders;
        }


        /// <summary>
        /// Заказы
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<ExtendedOrder>?> OrdersOption { get; private set; }

        /// <summary>
        /// Заказы
        /// </summary>
        [JsonPropertyName("orders")]
        public List<ExtendedOrder>? Orders { get { return this.OrdersOption; } set { this.OrdersOption = new Option<List<ExtendedOrder>?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        public override string ToString()
        {
            // Append(object) uses List's ToString, which gives the type's name rather than the
            // orders, and a null Orders prints nothing after the label.
            var sb = new StringBuilder();
            sb.Append("class ClientOrdersDatePostRequest {\n");
            sb.Append("  Orders: ").Append(Orders).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are checked here; the null checks live in the converter.
            yield break;
        }
    }

    /// <summary>
    /// Custom JSON converter for ClientOrdersDatePostRequest
    /// </summary>
    public class ClientOrdersDatePostRequestJsonConverter : JsonConverter<ClientOrdersDatePostRequest>
    {
        /// <summary>
        /// Deserializes json to <see cref="ClientOrdersDatePostRequest"/>
        /// </summary>
        public override ClientOrdersDatePostRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Kept to recognise the matching closing token and to accept only properties one level
            // deeper than the start.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything but an object or array start throws JsonException before any field is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // An array start is accepted, but property names inside it sit at least two levels
            // deeper, so "orders" is never found and the result is an empty request.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Stays at default unless a top-level "orders" appears.
            Option<List<ExtendedOrder>?> orders = default;

            while (utf8JsonReader.Read())
            {
                // Braces closing the nested orders are deeper than the start and do not end the
                // loop. Only the EndObject at the start depth does.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only properties one level below the start are fields of this object.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    // Matching is exact and case-sensitive, so "Orders" is ignored. The literal
                    // below, not the JsonPropertyName attribute, decides what Read accepts.
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps onto the value so that Deserialize starts at its first token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "orders":
                            // Reads the whole array with the same options and stops on its closing
                            // bracket. If "orders" appears twice, the second value wins. An empty
                            // array gives a set, empty, non-null list.
                            orders = new Option<List<ExtendedOrder>?>(JsonSerializer.Deserialize<List<ExtendedOrder>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Other properties are ignored, and their nested tokens are walked by the
                        // loop without matching the depth test.
                        default:
                            break;
                    }
                }
            }

            // {"orders": null} throws ArgumentNullException here, while a body without "orders"
            // returns a request whose Option is left at default.
            if (orders.IsSet && orders.Value == null)
                throw new ArgumentNullException(nameof(orders), "Property is not nullable for class ClientOrdersDatePostRequest.");

            return new ClientOrdersDatePostRequest(orders);
        }

        /// <summary>
        /// Serializes a <see cref="ClientOrdersDatePostRequest"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ClientOrdersDatePostRequest clientOrdersDatePostRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // The brace is written before WriteProperties can throw, so a failure there leaves the
            // object open in the writer.
            writer.WriteStartObject();

            // WriteProperties writes no braces and is public, so it can also emit "orders" into an
            // object opened elsewhere.
            WriteProperties(writer, clientOrdersDatePostRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ClientOrdersDatePostRequest"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ClientOrdersDatePostRequest clientOrdersDatePostRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // Orders assigned null through its setter is set but null, and is refused here before
            // anything is written.
            if (clientOrdersDatePostRequest.OrdersOption.IsSet && clientOrdersDatePostRequest.Orders == null)
                throw new ArgumentNullException(nameof(clientOrdersDatePostRequest.Orders), "Property is required for class ClientOrdersDatePostRequest.");

            if (clientOrdersDatePostRequest.OrdersOption.IsSet)
            {
                writer.WritePropertyName("orders");
                // Each ExtendedOrder is written by the serializer with the same options. An empty
                // list is written as [].
                JsonSerializer.Serialize(writer, clientOrdersDatePostRequest.Orders, jsonSerializerOptions);
            }
        }
    }
}
