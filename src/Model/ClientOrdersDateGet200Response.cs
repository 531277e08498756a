using System.Text.Json.Serialization;
using WELRETEC.ClientAPI.Client;

namespace WELRETEC.ClientAPI.Model
{
    /// <summary>
    /// ClientOrdersDateGet200Response
    /// </summary>
    public class ClientOrdersDateGet200Response : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientOrdersDateGet200Response" /> class.
        /// </summary>
        /// <param name="success">Успешность завершения запроса</param>
        /// <param name="result">Результат запроса. Массив объектов заказов</param>
        /// <param name="error">Ошибка выполнения запроса</param>
        [JsonConstructor]
        public ClientOrdersDateGet200Response(Option<bool?> success = default, Option<System.Collections.Generic.List<ExtendedOrder>?> result = default, Option<string?> error = default)
        {
            // Default Options leave a field unset, which means it is absent from any JSON written
            // back.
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
        /// Результат запроса. Массив объектов заказов
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<System.Collections.Generic.List<ExtendedOrder>?> ResultOption { get; private set; }

        /// <summary>
        /// Результат запроса. Массив объектов заказов
        /// </summary>
        [JsonPropertyName("result")]
        public System.Collections.Generic.List<ExtendedOrder>? Result { get { return this.ResultOption; } set { this.ResultOption = new Option<System.Collections.Generic.List<ExtendedOrder>?>(value); } }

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
            // Result is appended as an object, so the text shows the list type rather than its
            // orders.
            var sb = new System.Text.StringBuilder();
            sb.Append("class ClientOrdersDateGet200Response {\n");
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
            // No validation is done here; null checks happen in the converter.
            yield break;
        }
    }
}
