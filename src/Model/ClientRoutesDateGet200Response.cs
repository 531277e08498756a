/*
 * Holds a response envelope made of a success flag, a list of Route results and an error message,
 * with a System.Text.Json converter for it. Fields live in Option wrappers, so a property left out
 * of the JSON stays distinguishable from one sent as null. Read gathers the three fields from one
 * object's top-level properties, throws if success or result came as an explicit null, then builds
 * the instance. Write puts braces around WriteProperties, which emits only the set fields.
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
    /// ClientRoutesDateGet200Response
    /// </summary>
    public class ClientRoutesDateGet200Response : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientRoutesDateGet200Response" /> class.
        /// </summary>
        /// <param name="success">Успешность завершения запроса</param>
        /// <param name="result">Результат запроса. Список маршрутов</param>
        /// <param name="error">Ошибка выполнения запроса</param>
        [JsonConstructor]
        public ClientRoutesDateGet200Response(Option<bool?> success = default, Option<List<Route>?> result = default, Option<string?> error = default)
        {
            // No validation happens on construction; the null rules apply only when the converter
            // reads or writes.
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
        /// Результат запроса. Список маршрутов
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<Route>?> ResultOption { get; private set; }

        /// <summary>
        /// Результат запроса. Список маршрутов
        /// </summary>
        [JsonPropertyName("result")]
        public List<Route>? Result { get { return this.ResultOption; } set { this.ResultOption = new Option<List<Route>?>(value); } }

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
            var sb = new StringBuilder();
            sb.Append("class ClientRoutesDateGet200Response {\n");
            sb.Append("  Success: ").Append(Success).Append("\n");
            // List<T> does not override ToString, so this prints the list's type name rather than
            // its routes; a null list prints nothing.
            sb.Append("  Result: ").Append(Result).Append("\n");
            sb.Append("  Error: ").Append(Error).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// As an explicit implementation it is reached only through the interface, for example by
        /// DataAnnotations validators, which receive an empty result.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are checked here; the null checks live in the converter.
            yield break;
        }
    }

    /// <summary>
    /// Custom JSON converter for ClientRoutesDateGet200Response
    /// </summary>
    public class ClientRoutesDateGet200ResponseJsonConverter : JsonConverter<ClientRoutesDateGet200Response>
    {
        /// <summary>
        /// Deserializes json to <see cref="ClientRoutesDateGet200Response"/>
        /// </summary>
        public override ClientRoutesDateGet200Response Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Saved so the loop can tell this object's closing token and its own property names
            // apart from those of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Lets a start on StartArray end at the matching EndArray instead of waiting for an
            // EndObject.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<bool?> success = default;
            Option<List<Route>?> result = default;
            Option<string?> error = default;

            // Walks every token, including those inside unknown properties, because only the
            // result case consumes a nested value wholesale.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only properties one level below the start are fields of this object.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps from the property name onto its value, which each case reads in place.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "success":
                            // Null, true and false are accepted. A null is kept as set so the
                            // check after the loop can reject it.
                            success = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "result":
                            // Deserialize reads the whole array and stops on its EndArray, so the
                            // loop continues after it. Example: [] gives an empty, non-null list
                            // that passes the checks, while null gives a set null that is refused
                            // below.
                            result = new Option<List<Route>?>(JsonSerializer.Deserialize<List<Route>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "error":
                            // GetString yields null for a JSON null, so error may end up set to
                            // null without any exception.
                            error = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            if (success.IsSet && success.Value == null)
                throw new ArgumentNullException(nameof(success), "Property is not nullable for class ClientRoutesDateGet200Response.");

            // Unlike error, a set-but-null result is rejected: {"result":null} throws
            // ArgumentNullException here.
            if (result.IsSet && result.Value == null)
                throw new ArgumentNullException(nameof(result), "Property is not nullable for class ClientRoutesDateGet200Response.");

            return new ClientRoutesDateGet200Response(success, result, error);
        }

        /// <summary>
        /// Serializes a <see cref="ClientRoutesDateGet200Response"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ClientRoutesDateGet200Response clientRoutesDateGet200Response, JsonSerializerOptions jsonSerializerOptions)
        {
            // The object braces come from here, not from WriteProperties.
            writer.WriteStartObject();

            WriteProperties(writer, clientRoutesDateGet200Response, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ClientRoutesDateGet200Response"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ClientRoutesDateGet200Response clientRoutesDateGet200Response, JsonSerializerOptions jsonSerializerOptions)
        {
            // Runs before any output, so this method throws before writing a single property when
            // Result was set to null.
            if (clientRoutesDateGet200Response.ResultOption.IsSet && clientRoutesDateGet200Response.Result == null)
                throw new ArgumentNullException(nameof(clientRoutesDateGet200Response.Result), "Property is required for class ClientRoutesDateGet200Response.");

            if (clientRoutesDateGet200Response.SuccessOption.IsSet)
                writer.WriteBoolean("success", clientRoutesDateGet200Response.SuccessOption.Value!.Value);

            if (clientRoutesDateGet200Response.ResultOption.IsSet)
            {
                writer.WritePropertyName("result");
                // Uses the caller's options, so a converter registered there for Route applies to
                // each list element.
                JsonSerializer.Serialize(writer, clientRoutesDateGet200Response.Result, jsonSerializerOptions);
            }

            // A set null is written as an explicit JSON null.
            if (clientRoutesDateGet200Response.ErrorOption.IsSet)
                if (clientRoutesDateGet200Response.ErrorOption.Value != null)
                    writer.WriteString("error", clientRoutesDateGet200Response.Error);
                else
                    writer.WriteNull("error");
        }
    }
}
