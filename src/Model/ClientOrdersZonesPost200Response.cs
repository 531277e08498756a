/*
 * Converts the JSON reply that carries a list of zones to a ClientOrdersZonesPost200Response and
 * back, and keeps fields missing from the JSON apart from fields that were sent. Success, Result
 * and Error each sit in an Option, and setting a property, even to null, replaces its Option with
 * a set one. Read gathers the top-level "success", "result" and "error" values, rejects a present
 * but null success or result, and constructs the reply. Write opens an object and lets
 * WriteProperties add the set fields in the order success, result, error.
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
    /// ClientOrdersZonesPost200Response
    /// </summary>
    public class ClientOrdersZonesPost200Response : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientOrdersZonesPost200Response" /> class.
        /// </summary>
        /// <param name="success">Успешность завершения запроса</param>
        /// <param name="result">Результат запроса. Список зон</param>
        /// <param name="error">Ошибка выполнения запроса</param>
        [JsonConstructor]
        public ClientOrdersZonesPost200Response(Option<bool?> success = default, Option<List<Zone>?> result = default, Option<string?> error = default)
        {
            // Stored as passed. A default here is the same value Read uses for a property the JSON
            // lacks.
            SuccessOption = success;
            ResultOption = result;
            ErrorOption = error;
        }


        /// <summary>
        /// Успешность завершения запроса
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> SuccessOption { get; private set; }

        /// <summary>
        /// Успешность завершения запроса
        /// </summary>
        [JsonPropertyName("success")]
        public bool? Success { get { return this.SuccessOption; } set { this.SuccessOption = new Option<bool?>(value); } }

        /// <summary>
        /// Результат запроса. Список зон
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<Zone>?> ResultOption { get; private set; }

        /// <summary>
        /// Результат запроса. Список зон
        /// </summary>
        [JsonPropertyName("result")]
        public List<Zone>? Result { get { return this.ResultOption; } set { this.ResultOption = new Option<List<Zone>?>(value); } }

        /// <summary>
        /// Ошибка выполнения запроса
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ErrorOption { get; private set; }

        /// <summary>
        /// Ошибка выполнения запроса
        /// </summary>
        [JsonPropertyName("error")]
        public string? Error { get { return this.ErrorOption; } set { this.ErrorOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        public override string ToString()
        {
            // Values go through StringBuilder.Append(object). A List shows its type's name, not
            // its zones, and a null value shows nothing, so Error null prints "  Error: ".
            var sb = new StringBuilder();
            sb.Append("class ClientOrdersZonesPost200Response {\n");
            sb.Append("  Success: ").Append(Success).Append("\n");
            sb.Append("  Result: ").Append(Result).Append("\n");
            sb.Append("  Error: ").Append(Error).Append("\n");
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
    /// Custom JSON converter for ClientOrdersZonesPost200Response
    /// </summary>
    public class ClientOrdersZonesPost200ResponseJsonConverter : JsonConverter<ClientOrdersZonesPost200Response>
    {
        /// <summary>
        /// Deserializes json to <see cref="ClientOrdersZonesPost200Response"/>
        /// </summary>
        public override ClientOrdersZonesPost200Response Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The start depth lets the loop find its own closing token and pick out only
            // properties one level below it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A start that is not an object or array, such as true or a string, throws
            // JsonException immediately.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // An array start passes the check above, but no property name inside an array is only
            // one level deeper, so all three fields remain at their defaults.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field changes from default only when its property is read.
            Option<bool?> success = default;
            Option<List<Zone>?> result = default;
            Option<string?> error = default;

            while (utf8JsonReader.Read())
            {
                // EndObject tokens of zones nested in "result" are deeper than the start, so only
                // this object's own closing brace stops the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only properties one level below the start are fields of this object.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    // Names are matched exactly and case-sensitively. "Error" would be ignored,
                    // and these literals govern reading whatever the JsonPropertyName attributes
                    // say.
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the name to the value token that the matching case reads.
                    utf8JsonReader.Read();

                    // A repeated name overwrites the value read earlier.
                    switch (propertyName)
                    {
                        case "success":
                            // null is kept as a set null and rejected after the loop. A token
                            // other than true, false or null makes GetBoolean throw
                            // InvalidOperationException.
                            success = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "result":
                            // The serializer reads the full array of Zone with the same options
                            // and leaves the reader on its closing bracket. [] gives an empty,
                            // non-null list.
                            result = new Option<List<Zone>?>(JsonSerializer.Deserialize<List<Zone>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "error":
                            // A JSON null gives a set null error, which is allowed. A non-string
                            // token makes GetString throw InvalidOperationException.
                            error = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        // Unknown properties are ignored, and any names inside their values are
                        // too deep to match.
                        default:
                            break;
                    }
                }
            }

            // Present and null is refused: {"success": null} throws ArgumentNullException. An
            // absent success is allowed.
            if (success.IsSet && success.Value == null)
                throw new ArgumentNullException(nameof(success), "Property is not nullable for class ClientOrdersZonesPost200Response.");

            // {"result": null} is refused likewise, while an empty zone list passes.
            if (result.IsSet && result.Value == null)
                throw new ArgumentNullException(nameof(result), "Property is not nullable for class ClientOrdersZonesPost200Response.");

            // The Options go to the constructor unchanged, so whether each field was present
            // survives into the object.
            return new ClientOrdersZonesPost200Response(success, result, error);
        }

        /// <summary>
        /// Serializes a <see cref="ClientOrdersZonesPost200Response"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ClientOrdersZonesPost200Response clientOrdersZonesPost200Response, JsonSerializerOptions jsonSerializerOptions)
        {
            // The brace is opened before WriteProperties checks Result, so an exception there
            // leaves the object unclosed in the writer.
            writer.WriteStartObject();

            // WriteProperties writes no braces and is public, so other code can also use it to put
            // these fields into an object it opened.
            WriteProperties(writer, clientOrdersZonesPost200Response, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ClientOrdersZonesPost200Response"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ClientOrdersZonesPost200Response clientOrdersZonesPost200Response, JsonSerializerOptions jsonSerializerOptions)
        {
            // A Result assigned null counts as set and is refused before any output is written.
            if (clientOrdersZonesPost200Response.ResultOption.IsSet && clientOrdersZonesPost200Response.Result == null)
                throw new ArgumentNullException(nameof(clientOrdersZonesPost200Response.Result), "Property is required for class ClientOrdersZonesPost200Response.");

            // A Success assigned null gets past the check above and throws
            // InvalidOperationException at Value!.Value.
            if (clientOrdersZonesPost200Response.SuccessOption.IsSet)
                writer.WriteBoolean("success", clientOrdersZonesPost200Response.SuccessOption.Value!.Value);

            if (clientOrdersZonesPost200Response.ResultOption.IsSet)
            {
                writer.WritePropertyName("result");
                // The zones are written by the serializer with the same options. An empty list
                // becomes [].
                JsonSerializer.Serialize(writer, clientOrdersZonesPost200Response.Result, jsonSerializerOptions);
            }

            // A set null is written as an explicit JSON null.
            if (clientOrdersZonesPost200Response.ErrorOption.IsSet)
                if (clientOrdersZonesPost200Response.ErrorOption.Value != null)
                    writer.WriteString("error", clientOrdersZonesPost200Response.Error);
                else
                    writer.WriteNull("error");
        }
    }
}
