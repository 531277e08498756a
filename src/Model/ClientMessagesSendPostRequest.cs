using System.Text.Json.Serialization;
using WELRETEC.ClientAPI.Client;

namespace WELRETEC.ClientAPI.Model
{
    /// <summary>
    /// ClientMessagesSendPostRequest
    /// </summary>
    public class ClientMessagesSendPostRequest : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientMessagesSendPostRequest" /> class.
        /// </summary>
        /// <param name="user">Получатель</param>
        /// <param name="title">Заголовок сообщения</param>
        /// <param name="text">Текст сообщения</param>
        /// <param name="html">Альтернативный текст сообщения. При передаче параметра &#x60;Text&#x60; передавать &#x60;Html&#x60; не обязательно</param>
        [JsonConstructor]
        public ClientMessagesSendPostRequest(Option<string?> user = default, Option<string?> title = default, Option<string?> text = default, Option<string?> html = default)
        {
            // A default Option leaves the field unset; a caller passing only text therefore sends
            // no "user", "title" or "html".
            UserOption = user;
            TitleOption = title;
            TextOption = text;
            HtmlOption = html;
        }

        /// <summary>
        /// Получатель
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> UserOption { get; private set; }

        /// <summary>
        /// Получатель
        /// </summary>
        [JsonPropertyName("user")]
        public string? User { get { return this.UserOption; } set { this.UserOption = new Option<string?>(value); } }

        /// <summary>
        /// Заголовок сообщения
        /// </summary>
        /// <example>Новое сообщение</example>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> TitleOption { get; private set; }

        /// <summary>
        /// Заголовок сообщения
        /// </summary>
        /// <example>Новое сообщение</example>
        [JsonPropertyName("title")]
        public string? Title { get { return this.TitleOption; } set { this.TitleOption = new Option<string?>(value); } }

        /// <summary>
        /// Текст сообщения
        /// </summary>
        /// <example>Текст сообщения</example>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> TextOption { get; private set; }

        /// <summary>
        /// Текст сообщения
        /// </summary>
        /// <example>Текст сообщения</example>
        [JsonPropertyName("text")]
        public string? Text { get { return this.TextOption; } set { this.TextOption = new Option<string?>(value); } }

        /// <summary>
        /// Альтернативный текст сообщения. При передаче параметра &#x60;Text&#x60; передавать &#x60;Html&#x60; не обязательно
        /// </summary>
        /// <example>&lt;b&gt;Текст&lt;/b&gt; сообщения</example>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> HtmlOption { get; private set; }

        /// <summary>
        /// Альтернативный текст сообщения. При передаче параметра &#x60;Text&#x60; передавать &#x60;Html&#x60; не обязательно
        /// </summary>
        /// <example>&lt;b&gt;Текст&lt;/b&gt; сообщения</example>
        [JsonPropertyName("html")]
        public string? Html { get { return this.HtmlOption; } set { this.HtmlOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("class ClientMessagesSendPostRequest {\n");
            sb.Append("  User: ").Append(User).Append("\n");
            sb.Append("  Title: ").Append(Title).Append("\n");
            sb.Append("  Text: ").Append(Text).Append("\n");
            sb.Append("  Html: ").Append(Html).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // No rules are checked; the nullability checks live in the JSON converter instead.
            yield break;
        }
    }
}
