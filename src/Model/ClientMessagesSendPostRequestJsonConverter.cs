/*
 * Converts the message-send request to and from JSON, with user, title, text and html as its only
 * string keys. Read scans the top-level keys of the object it is positioned on and stores each
 * value found into a local Option. It refuses any key given as null, then passes the four Options
 * to the request's constructor. Write opens an object and calls WriteProperties, which first
 * refuses any member set to null and then emits only the members that are set. On both paths null
 * is never valid for any of the four; leaving a member out is the way to omit it.
 */
using WELRETEC.ClientAPI.Client;

namespace WELRETEC.ClientAPI.Model
{
    /// <summary>
    /// Custom JSON converter for ClientMessagesSendPostRequest
    /// </summary>
    public class ClientMessagesSendPostRequestJsonConverter : System.Text.Json.Serialization.JsonConverter<ClientMessagesSendPostRequest>
    {
        /// <summary>
        /// Deserializes json to <see cref="ClientMessagesSendPostRequest"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ClientMessagesSendPostRequest Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Anchors the scan: the loop ends on the closing token at this depth, and keys are
            // taken only one level deeper. For an object at depth 0, only depth-1 keys such as
            // "title" count.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Must be called on an object or array start; other tokens raise JsonException.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            // Kept to pick the matching end token. From an array start no key sits one level down,
            // so all four Options stay default.
            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Locals stay default for keys that never appear, and the request keeps them that way.
            Option<string?> user = default;
            Option<string?> title = default;
            Option<string?> text = default;
            Option<string?> html = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // After the key, Read() moves onto its value, which the switch consumes.
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "user":
                            // GetString returns null for a JSON null token and throws for
                            // non-string tokens such as numbers; the null is caught after the
                            // loop.
                            user = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "title":
                            title = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "text":
                            text = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "html":
                            html = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unrecognised keys are skipped; a nested value under one is stepped
                        // through by the outer loop, and its inner keys fail the depth test.
                        default:
                            break;
                    }
                }
            }

            // Four checks of the same form follow: a key present with null makes the whole read
            // fail with ArgumentNullException naming that key.
            if (user.IsSet && user.Value == null)
                throw new System.ArgumentNullException(nameof(user), "Property is not nullable for class ClientMessagesSendPostRequest.");

            if (title.IsSet && title.Value == null)
                throw new System.ArgumentNullException(nameof(title), "Property is not nullable for class ClientMessagesSendPostRequest.");

            if (text.IsSet && text.Value == null)
                throw new System.ArgumentNullException(nameof(text), "Property is not nullable for class ClientMessagesSendPostRequest.");

            if (html.IsSet && html.Value == null)
                throw new System.ArgumentNullException(nameof(html), "Property is not nullable for class ClientMessagesSendPostRequest.");

            // Every Option reaching the constructor is either default or holds a non-null string.
            return new ClientMessagesSendPostRequest(user, title, text, html);
        }

        /// <summary>
        /// Serializes a <see cref="ClientMessagesSendPostRequest"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="clientMessagesSendPostRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, ClientMessagesSendPostRequest clientMessagesSendPostRequest, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // The opening and closing braces are written here, so WriteProperties must run between
            // them.
            WriteProperties(writer, clientMessagesSendPostRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ClientMessagesSendPostRequest"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="clientMessagesSendPostRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, ClientMessagesSendPostRequest clientMessagesSendPostRequest, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // All four null checks run before any key is written. A request with a set null member
            // therefore throws with no members written, though Write has already emitted the
            // object start.
            if (clientMessagesSendPostRequest.UserOption.IsSet && clientMessagesSendPostRequest.User == null)
                throw new System.ArgumentNullException(nameof(clientMessagesSendPostRequest.User), "Property is required for class ClientMessagesSendPostRequest.");

            if (clientMessagesSendPostRequest.TitleOption.IsSet && clientMessagesSendPostRequest.Title == null)
                throw new System.ArgumentNullException(nameof(clientMessagesSendPostRequest.Title), "Property is required for class ClientMessagesSendPostRequest.");

            if (clientMessagesSendPostRequest.TextOption.IsSet && clientMessagesSendPostRequest.Text == null)
                throw new System.ArgumentNullException(nameof(clientMessagesSendPostRequest.Text), "Property is required for class ClientMessagesSendPostRequest.");

            if (clientMessagesSendPostRequest.HtmlOption.IsSet && clientMessagesSendPostRequest.Html == null)
                throw new System.ArgumentNullException(nameof(clientMessagesSendPostRequest.Html), "Property is required for class ClientMessagesSendPostRequest.");

            // Each key is written only if its Option is set; an unset member yields no key rather
            // than a null.
            if (clientMessagesSendPostRequest.UserOption.IsSet)
                writer.WriteString("user", clientMessagesSendPostRequest.User);

            if (clientMessagesSendPostRequest.TitleOption.IsSet)
                writer.WriteString("title", clientMessagesSendPostRequest.Title);

            if (clientMessagesSendPostRequest.TextOption.IsSet)
                writer.WriteString("text", clientMessagesSendPostRequest.Text);

            if (clientMessagesSendPostRequest.HtmlOption.IsSet)
                writer.WriteString("html", clientMessagesSendPostRequest.Html);
        }
    }
}
