/*
 * Converts a list-of-orders response to and from JSON, with keys success, result and error. Read
 * takes the top-level keys of the current object and hands the whole result array to the
 * serializer as a List of ExtendedOrder. It rejects a null success or result, then builds the
 * response through its constructor. Write wraps WriteProperties in an object. WriteProperties
 * refuses a set-but-null result, then writes each set member, passing the list back to the
 * serializer with the same options, so the order elements use whatever converters those options
 * carry.
 */
using System.Text.Json;
using WELRETEC.ClientAPI.Client;

namespace WELRETEC.ClientAPI.Model
{
    /// <summary>
    /// Custom JSON converter for ClientOrdersDateGet200Response
    /// </summary>
    public class ClientOrdersDateGet200ResponseJsonConverter : System.Text.Json.Serialization.JsonConverter<ClientOrdersDateGet200Response>
    {
        /// <summary>
        /// Deserializes json to <see cref="ClientOrdersDateGet200Response"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ClientOrdersDateGet200Response Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // The start depth bounds the loop and filters keys. Only keys exactly one level below
            // belong to this response, so keys inside the order objects are never mistaken for its
            // own.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            // Decides which closing token ends the scan; from an array start no key is found and
            // all members stay default.
            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<bool?> success = default;
            Option<System.Collections.Generic.List<ExtendedOrder>?> result = default;
            Option<string?> error = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The Read() after the key moves onto the value token that each case expects.
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "success":
                            // A JSON null is stored as a set null for the check below; a
                            // non-boolean token makes GetBoolean throw.
                            success = new Option<bool?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "result":
                            // The serializer consumes the whole array and leaves the reader on its
                            // closing bracket. That bracket is one level deeper than the start, so
                            // the loop carries on with the next key. A JSON null here yields a
                            // null list, refused after the loop.
                            result = new Option<System.Collections.Generic.List<ExtendedOrder>?>(JsonSerializer.Deserialize<System.Collections.Generic.List<ExtendedOrder>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "error":
                            // A null error is accepted and kept as a set null.
                            error = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Only a success or result that is present but null fails, with ArgumentNullException;
            // missing keys are allowed.
            if (success.IsSet && success.Value == null)
                throw new System.ArgumentNullException(nameof(success), "Property is not nullable for class ClientOrdersDateGet200Response.");

            if (result.IsSet && result.Value == null)
                throw new System.ArgumentNullException(nameof(result), "Property is not nullable for class ClientOrdersDateGet200Response.");

            return new ClientOrdersDateGet200Response(success, result, error);
        }

        /// <summary>
        /// Serializes a <see cref="ClientOrdersDateGet200Response"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="clientOrdersDateGet200Response"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, ClientOrdersDateGet200Response clientOrdersDateGet200Response, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, clientOrdersDateGet200Response, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ClientOrdersDateGet200Response"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="clientOrdersDateGet200Response"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, ClientOrdersDateGet200Response clientOrdersDateGet200Response, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // A result set to null is refused before any member is written.
            if (clientOrdersDateGet200Response.ResultOption.IsSet && clientOrdersDateGet200Response.Result == null)
                throw new System.ArgumentNullException(nameof(clientOrdersDateGet200Response.Result), "Property is required for class ClientOrdersDateGet200Response.");

            if (clientOrdersDateGet200Response.SuccessOption.IsSet)
                writer.WriteBoolean("success", clientOrdersDateGet200Response.SuccessOption.Value!.Value);

            // The key name is written alone, and the list is serialized as its value with the same
            // options, mirroring how Read obtains it.
            if (clientOrdersDateGet200Response.ResultOption.IsSet)
            {
                writer.WritePropertyName("result");
                JsonSerializer.Serialize(writer, clientOrdersDateGet200Response.Result, jsonSerializerOptions);
            }

            // A set null error is written as JSON null; an unset one is left out.
            if (clientOrdersDateGet200Response.ErrorOption.IsSet)
                if (clientOrdersDateGet200Response.ErrorOption.Value != null)
                    writer.WriteString("error", clientOrdersDateGet200Response.Error);
                else
                    writer.WriteNull("error");
        }
    }
}
