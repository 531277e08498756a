/*
 * Holds the response of a call that returns a success flag, a decimal result and an error text,
 * and converts it to and from JSON by hand. Each value is kept in an Option next to a plain
 * nullable property. The getter reads through the Option, and the setter wraps the value in a new
 * Option, so writing code can tell a given value from one never touched. The converter's Read
 * fills local Options only for the top-level keys it meets, checks nulls, then builds the object
 * through the constructor. Write opens an object and delegates to WriteProperties, which emits
 * only the Options that are set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using WELRETEC.ClientAPI.Client;

namespace WELRETEC.ClientAPI.Model
{
    /// <summary>
    /// ClientCouriersPost200Response
    /// </summary>
    public class ClientCouriersPost200Response : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientCouriersPost200Response" /> class.
        /// </summary>
        /// <param name="success">Успешность завершения запроса</param>
        /// <param name="result">Результат запроса. Идентификатор</param>
        /// <param name="error">Ошибка выполнения запроса</param>
        [JsonConstructor]
        public ClientCouriersPost200Response(Option<bool?> success = default, Option<decimal?> result = default, Option<string> error = default)
        {
            // The Options are stored as passed; the converter's Read passes default for every key
            // it did not find in the JSON.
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
        /// Результат запроса. Идентификатор
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> ResultOption { get; private set; }

        /// <summary>
        /// Результат запроса. Идентификатор
        /// </summary>
        [JsonPropertyName("result")]
        public decimal? Result { get { return this.ResultOption; } set { this.ResultOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Ошибка выполнения запроса
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ErrorOption { get; private set; }

        /// <summary>
        /// Ошибка выполнения запроса
        /// </summary>
        [JsonPropertyName("error")]
        public string Error { get { return this.ErrorOption; } set { this.ErrorOption = new Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        public override string ToString()
        {
            // A null value appends nothing, so an unset Success prints as "  Success: " followed
            // straight by the newline.
            var sb = new StringBuilder();
            sb.Append("class ClientCouriersPost200Response {\n");
            sb.Append("  Success: ").Append(Success).Append("\n");
            sb.Append("  Result: ").Append(Result).Append("\n");
            sb.Append("  Error: ").Append(Error).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IValidatableObject reference.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are checked here; the null checks live in the converter.
            yield break;
        }
    }

    /// <summary>
    /// Custom JSON converter for ClientCouriersPost200Response
    /// </summary>
    public class ClientCouriersPost200ResponseJsonConverter : System.Text.Json.Serialization.JsonConverter<ClientCouriersPost200Response>
    {
        /// <summary>
        /// Deserializes json to <see cref="ClientCouriersPost200Response"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ClientCouriersPost200Response Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is the anchor: the loop below stops at the end token
            // back on this depth, and only keys exactly one level deeper belong to this object.
            // For example, with the object opening at depth 0, a top-level "success" sits at depth
            // 1 and is read, while a "success" inside a nested object sits at depth 2 and is
            // ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The converter must be positioned on the value's first token; anything but an object
            // or array start is rejected with JsonException.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            // Remembered so the loop knows which end token closes the value. From an array start,
            // the keys of its element objects lie two levels down, so none are captured and every
            // Option stays default.
            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local stays default unless its key is met, so the constructor can tell a
            // missing key from a present one.
            Option<bool?> success = default;
            Option<decimal?> result = default;
            Option<string> error = default;

            while (utf8JsonReader.Read())
            {
                // End tokens of nested values sit deeper than the start and fall through here, so
                // only the matching close ends the scan.
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // After a qualifying key, Read() moves the reader onto that key's value token,
                // which the switch then consumes.
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "success":
                            // A JSON null becomes a set null rather than a default Option, so the
                            // check after the loop can reject it; any other non-boolean token
                            // makes GetBoolean throw.
                            success = new Option<bool?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "result":
                            // Same pattern for the number: null is kept as a set null, and a
                            // non-number token makes GetDecimal throw.
                            result = new Option<decimal?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                            break;
                        case "error":
                            // GetString gives null for a JSON null and nothing rejects it later,
                            // so "error": null is kept as a set null, which WriteProperties writes
                            // back as null.
                            error = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are ignored; if their value is nested, the loop steps
                        // through its tokens and the depth test skips its inner keys.
                        default:
                            break;
                    }
                }
            }

            // Only a key present with a null value is refused, with ArgumentNullException naming
            // it; keys that never appeared pass.
            if (success.IsSet && success.Value == null)
                throw new System.ArgumentNullException(nameof(success), "Property is not nullable for class ClientCouriersPost200Response.");

            if (result.IsSet && result.Value == null)
                throw new System.ArgumentNullException(nameof(result), "Property is not nullable for class ClientCouriersPost200Response.");

            // Error reaches the constructor without a null check, so it may be a set null.
            return new ClientCouriersPost200Response(success, result, error);
        }

        /// <summary>
        /// Serializes a <see cref="ClientCouriersPost200Response"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="clientCouriersPost200Response"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, ClientCouriersPost200Response clientCouriersPost200Response, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Write frames the object, while WriteProperties writes only the members. This lets
            // WriteProperties also run inside an object that another writer has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, clientCouriersPost200Response, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ClientCouriersPost200Response"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="clientCouriersPost200Response"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, ClientCouriersPost200Response clientCouriersPost200Response, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {

            // Only set Options produce a key; an unset one leaves its key out of the output
            // entirely.
            if (clientCouriersPost200Response.SuccessOption.IsSet)
                writer.WriteBoolean("success", clientCouriersPost200Response.SuccessOption.Value!.Value);

            if (clientCouriersPost200Response.ResultOption.IsSet)
                writer.WriteNumber("result", clientCouriersPost200Response.ResultOption.Value!.Value);

            // Error is the one member written as JSON null when set to null, matching Read, which
            // accepts a null error.
            if (clientCouriersPost200Response.ErrorOption.IsSet)
                if (clientCouriersPost200Response.ErrorOption.Value != null)
                    writer.WriteString("error", clientCouriersPost200Response.Error);
                else
                    writer.WriteNull("error");
        }
    }
}
