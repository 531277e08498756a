/*
 * Models the request body that carries a warehouse code and converts it to and from JSON. The code
 * is held in an Option, so the model records whether a value was given at all, and the public Name
 * property reads and writes through NameOption. ClientWarehousesPostRequestJsonConverter.Read
 * walks the reader's tokens, keeps the "name" field from the top level of the object and rejects
 * an explicit null. Write wraps WriteProperties in braces, and WriteProperties emits the name only
 * when its Option is set.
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
    /// ClientWarehousesPostRequest
    /// </summary>
    public class ClientWarehousesPostRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientWarehousesPostRequest" /> class.
        /// </summary>
        /// <param name="name">Код склада</param>
        [JsonConstructor]
        public ClientWarehousesPostRequest(Option<string?> name = default)
        {
            // The Option is stored unchanged, so whether the name counts as set is decided by the
            // Option the caller passes, not by the string inside it.
            NameOption = name;
        }


        /// <summary>
        /// Код склада
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> NameOption { get; private set; }

        /// <summary>
        /// Код склада
        /// </summary>
        [JsonPropertyName("name")]
        public string? Name { get { return this.NameOption; } set { this.NameOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        public override string ToString()
        {
            // Builds a multi-line dump; a null Name appends nothing, so the line reads "  Name: "
            // with an empty value.
            var sb = new StringBuilder();
            sb.Append("class ClientWarehousesPostRequest {\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Explicit interface implementation, so it is reached only through an IValidatableObject
        /// reference, such as from Validator, and never through the class type itself.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are checked here; the null checks live in the converter.
            yield break;
        }
    }

    /// <summary>
    /// Custom JSON converter for ClientWarehousesPostRequest
    /// </summary>
    public class ClientWarehousesPostRequestJsonConverter : JsonConverter<ClientWarehousesPostRequest>
    {
        /// <summary>
        /// Deserializes json to <see cref="ClientWarehousesPostRequest"/>
        /// </summary>
        public override ClientWarehousesPostRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, used both to find this value's own closing token and to
            // pick out direct child properties. For {"name":"A"} read at the root, currentDepth is
            // 0, the property name sits at depth 1 and the closing brace is back at 0.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or an array may start this value; any other token, for example a bare
            // string "A", throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so the loop stops only at the end token that matches how the value
            // opened.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Stays at its default unless a top-level "name" property is read.
            Option<string?> name = default;

            // If Read returns false before the closing token, the loop simply ends and the
            // instance is built from what was read so far.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Starting from an array, property names inside its elements sit at least two
                // levels deeper, so none passes the depth check below; [{"name":"A"}] returns an
                // instance whose name was never read.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only properties one level below the start are fields of this object.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token, which the switch then
                    // reads.
                    utf8JsonReader.Read();

                    // Matching is ordinal and case-sensitive and ignores jsonSerializerOptions, so
                    // "Name" falls to the default branch; a repeated "name" overwrites the earlier
                    // one, so the last value wins.
                    switch (propertyName)
                    {
                        case "name":
                            // GetString returns null for a JSON null and throws
                            // InvalidOperationException for a number, boolean, object or array.
                            name = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        // Unknown properties are skipped; a nested object under one is walked
                        // token by token by the loop, but its inner names fail the depth check.
                        default:
                            break;
                    }
                }
            }

            // An explicit "name": null is rejected here with ArgumentNullException rather than
            // JsonException; an absent name passes.
            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class ClientWarehousesPostRequest.");

            return new ClientWarehousesPostRequest(name);
        }

        /// <summary>
        /// Serializes a <see cref="ClientWarehousesPostRequest"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ClientWarehousesPostRequest clientWarehousesPostRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, clientWarehousesPostRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ClientWarehousesPostRequest"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ClientWarehousesPostRequest clientWarehousesPostRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // The Name setter always wraps its value in a new Option, so assigning null still
            // counts as set and is rejected here before this method writes anything.
            if (clientWarehousesPostRequest.NameOption.IsSet && clientWarehousesPostRequest.Name == null)
                throw new ArgumentNullException(nameof(clientWarehousesPostRequest.Name), "Property is required for class ClientWarehousesPostRequest.");

            // An unset name is left out of the JSON entirely rather than written as null.
            if (clientWarehousesPostRequest.NameOption.IsSet)
                writer.WriteString("name", clientWarehousesPostRequest.Name);
        }
    }
}
