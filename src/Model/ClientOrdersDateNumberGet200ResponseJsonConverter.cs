/*
 * Converts a single-order response to and from JSON, with keys success, result and error. Read
 * walks the top-level keys of the current object and passes the result value to the serializer to
 * build one ExtendedOrder. It rejects success or result given as null, then calls the response
 * constructor with what it found. Write opens an object around WriteProperties, which refuses a
 * set-but-null result and then writes only the set members. It serializes the order with the same
 * options that Read used.
 */
using System.Text.Json;
using WELRETEC.ClientAPI.Client;

namespace WELRETEC.ClientAPI.Model
{
    /// <summary>
    /// Custom JSON converter for ClientOrdersDateNumberGet200Response
    /// </summary>
    public class ClientOrdersDateNumberGet200ResponseJsonConverter : System.Text.Json.Serialization.JsonConverter<ClientOrdersDateNumberGet200Response>
    {
        /// <summary>
        /// Deserializes json to <see cref="ClientOrdersDateNumberGet200Response"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ClientOrdersDateNumberGet200Response Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth anchor: the scan stops at the closing token on this depth and reads keys only
            // one level below it. An order's own keys sit two levels down and are left to the
            // nested deserialization.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            // Selects the closing token that ends the scan; an array start leads to no keys being
            // read.
            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<bool?> success = default;
            Option<ExtendedOrder?> result = default;
            Option<string?> error = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The Read() after the key advances to its value.
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "success":
                            // A JSON null is kept as a set null so the check after the loop sees
                            // it.
                            success = new Option<bool?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "result":
                            // The serializer reads the whole order object and stops on its closing
                            // brace. That brace is deeper than the start, so the outer loop
                            // neither breaks nor treats it as a key. A JSON null gives a null
                            // order, refused below.
                            result = new Option<ExtendedOrder?>(JsonSerializer.Deserialize<ExtendedOrder?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "error":
                            // A null error is accepted and stored as a set null.
                            error = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // A success or result present as null makes the read throw ArgumentNullException;
            // missing keys are fine.
            if (success.IsSet && success.Value == null)
                throw new System.ArgumentNullException(nameof(success), "Property is not nullable for class ClientOrdersDateNumberGet200Response.");

            if (result.IsSet && result.Value == null)
                throw new System.ArgumentNullException(nameof(result), "Property is not nullable for class ClientOrdersDateNumberGet200Response.");

            // Error may reach the constructor as a set null.
            return new ClientOrdersDateNumberGet200Response(success, result, error);
        }

        /// <summary>
        /// Serializes a <see cref="ClientOrdersDateNumberGet200Response"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="clientOrdersDateNumberGet200Response"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, ClientOrdersDateNumberGet200Response clientOrdersDateNumberGet200Response, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // The braces come from here, so WriteProperties writes members only and must run
            // between them.
            writer.WriteStartObject();

            WriteProperties(writer, clientOrdersDateNumberGet200Response, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ClientOrdersDateNumberGet200Response"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="clientOrdersDateNumberGet200Response"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, ClientOrdersDateNumberGet200Response clientOrdersDateNumberGet200Response, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // A result set to null is refused before any of the object's members are written.
            if (clientOrdersDateNumberGet200Response.ResultOption.IsSet && clientOrdersDateNumberGet200Response.Result == null)
                throw new System.ArgumentNullException(nameof(clientOrdersDateNumberGet200Response.Result), "Property is required for class ClientOrdersDateNumberGet200Response.");

            if (clientOrdersDateNumberGet200Response.SuccessOption.IsSet)
                writer.WriteBoolean("success", clientOrdersDateNumberGet200Response.SuccessOption.Value!.Value);

            if (clientOrdersDateNumberGet200Response.ResultOption.IsSet)
            {
                // The property name and the nested order are written in two steps because the
                // serializer produces the value, not a typed writer call.
                writer.WritePropertyName("result");
                JsonSerializer.Serialize(writer, clientOrdersDateNumberGet200Response.Result, jsonSerializerOptions);
            }

            // A set null error becomes JSON null; an unset one leaves the key out.
            if (clientOrdersDateNumberGet200Response.ErrorOption.IsSet)
                if (clientOrdersDateNumberGet200Response.ErrorOption.Value != null)
                    writer.WriteString("error", clientOrdersDateNumberGet200Response.Error);
                else
                    writer.WriteNull("error");
        }
    }
}
