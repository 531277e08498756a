using System.Text.Json.Serialization;
using WELRETEC.ClientAPI.Client;

namespace WELRETEC.ClientAPI.Model
{
    /// <summary>
    /// ClientOrdersDateNumberGet200Response
    /// </summary>
    public class ClientOrdersDateNumberGet200Response : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientOrdersDateNumberGet200Response" /> class.
        /// </summary>
        /// <param name="success">Успешность завершения запроса</param>
        /// <param name="result">Результат запроса. Объект заказа</param>
        /// <param name="error">Ошибка выполнения запроса</param>
        [JsonConstructor]
        public ClientOrdersDateNumberGet200Response(Option<bool?> success = default, Option<ExtendedOrder?> result = default, Option<string?> error = default)
        {
            // Default Options leave fields unset, so they are left out when written.
            SuccessOption = success;
            ResultOption = result;
            ErrorOption = error;
        }

        /// <summary>
        /// Успешность завершения запроса
        /// </summary>
        /// <example>true</example>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<bool?> SuccessOption { get; private set; }

        /// <summary>
        /// Успешность завершения запроса
        /// </summary>
        /// <example>true</example>
        [JsonPropertyName("success")]
        public bool? Success { get { return this.SuccessOption; } set { this.SuccessOption = new Option<bool?>(value); } }

        /// <summary>
        /// Результат запроса. Объект заказа
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<ExtendedOrder?> ResultOption { get; private set; }

        /// <summary>
        /// Результат запроса. Объект заказа
        /// </summary>
        [JsonPropertyName("result")]
        public ExtendedOrder? Result { get { return this.ResultOption; } set { this.ResultOption = new Option<ExtendedOrder?>(value); } }

        /// <summary>
        /// Ошибка выполнения запроса
        /// </summary>
        /// <example>Wrong request data</example>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> ErrorOption { get; private set; }

        /// <summary>
        /// Ошибка выполнения запроса
        /// </summary>
        /// <example>Wrong request data</example>
        [JsonPropertyName("error")]
        public string? Error { get { return this.ErrorOption; } set { this.ErrorOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Result is appended through its own ToString.
            var sb = new System.Text.StringBuilder();
            sb.Append("class ClientOrdersDateNumberGet200Response {\n");
            sb.Append("  Success: ").Append(Success).Append("\n");
            sb.Append("  Result: ").Append(Result).Append("\n");
            sb.Append("  Error: ").Append(Error).Append("\n");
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
            // Nothing is validated here; the converter enforces the nullability rules.
            yield break;
        }
    }
}
