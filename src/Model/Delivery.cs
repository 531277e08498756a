using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using WELRETEC.ClientAPI.Client;

namespace WELRETEC.ClientAPI.Model { 
    /// <summary>
    /// Доставка
    /// </summary>
    public class Delivery : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Delivery" />.
        /// </summary>
        [JsonConstructorAttribute]
        public Delivery(Option<string?> time = default, Option<string?> comment = default, Option<decimal?> money = default, Option<Identifier?> state = default, Option<GeoCoordinate?> coordinate = default, Option<List<string>?> files = default)
        {
            // The options record whether each field was given, which decides whether the converter
            // writes it.
            TimeOption = time;
            CommentOption = comment;
            MoneyOption = money;
            StateOption = state;
            CoordinateOption = coordinate;
            FilesOption = files;
        }

        /// <summary>
        /// Gets or Sets Time
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> TimeOption { get; private set; }

        /// <summary>
        /// Gets or Sets Time
        /// </summary>
        [JsonPropertyName("time")]
        public string? Time { get { return this.TimeOption; } set { this.TimeOption = new Option<string?>(value); } }
        /// <summary>
        /// Gets or Sets Comment
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CommentOption { get; private set; }

        /// <summary>
        /// Gets or Sets Comment
        /// </summary>
        [JsonPropertyName("comment")]
        public string? Comment { get { return this.CommentOption; } set { this.CommentOption = new Option<string?>(value); } }
        /// <summary>
        /// Gets or Sets Money
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> MoneyOption { get; private set; }

        /// <summary>
        /// Gets or Sets Money
        /// </summary>
        [JsonPropertyName("money")]
        public decimal? Money { get { return this.MoneyOption; } set { this.MoneyOption = new Option<decimal?>(value); } }
        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Identifier?> StateOption { get; private set; }

        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [JsonPropertyName("state")]
        public Identifier? State { get { return this.StateOption; } set { this.StateOption = new Option<Identifier?>(value); } }
        /// <summary>
        /// Gets or Sets Coordinate
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<GeoCoordinate?> CoordinateOption { get; private set; }

        /// <summary>
        /// Gets or Sets Coordinate
        /// </summary>
        [JsonPropertyName("coordinate")]
        public GeoCoordinate? Coordinate { get { return this.CoordinateOption; } set { this.CoordinateOption = new Option<GeoCoordinate?>(value); } }
        /// <summary>
        /// Gets or Sets Files
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<string>?> FilesOption { get; private set; }

        /// <summary>
        /// Gets or Sets Files
        /// </summary>
        [JsonPropertyName("files")]
        public List<string>? Files { get { return this.FilesOption; } set { this.FilesOption = new Option<List<string>?>(value); } }
        
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each value is appended as is, so State, Coordinate and Files show whatever their own
            // ToString returns.
            var sb = new StringBuilder();
            sb.Append("class Delivery {\n");
            sb.Append("  Time: ").Append(Time).Append("\n");
            sb.Append("  Comment: ").Append(Comment).Append("\n");
            sb.Append("  Money: ").Append(Money).Append("\n");
            sb.Append("  State: ").Append(State).Append("\n");
            sb.Append("  Coordinate: ").Append(Coordinate).Append("\n");
            sb.Append("  Files: ").Append(Files).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No field rules are checked; validation always succeeds.
            yield break;
        }
    }
}
