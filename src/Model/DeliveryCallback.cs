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
    /// Обратный вызов доставки
    /// </summary>
    public class DeliveryCallback : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeliveryCallback" />.
        /// </summary>
        [JsonConstructorAttribute]
        public DeliveryCallback(Option<Delivery?> delivery = default, Option<ExtendedRoutePoint?> point = default, Option<decimal?> distanceFromOrder = default)
        {
            // Each option records whether its field was supplied, which tells absent apart from
            // explicitly set.
            DeliveryOption = delivery;
            PointOption = point;
            DistanceFromOrderOption = distanceFromOrder;
        }

        /// <summary>
        /// Gets or Sets Delivery
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Delivery?> DeliveryOption { get; private set; }

        /// <summary>
        /// Gets or Sets Delivery
        /// </summary>
        [JsonPropertyName("delivery")]
        public Delivery? Delivery { get { return this.DeliveryOption; } set { this.DeliveryOption = new Option<Delivery?>(value); } }
        /// <summary>
        /// Gets or Sets Point
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ExtendedRoutePoint?> PointOption { get; private set; }

        /// <summary>
        /// Gets or Sets Point
        /// </summary>
        [JsonPropertyName("point")]
        public ExtendedRoutePoint? Point { get { return this.PointOption; } set { this.PointOption = new Option<ExtendedRoutePoint?>(value); } }
        /// <summary>
        /// Расстояние между курьером и точкой забора (в километрах)
        /// </summary>
        /// <value>Расстояние между курьером и точкой забора (в километрах)</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> DistanceFromOrderOption { get; private set; }

        /// <summary>
        /// Расстояние между курьером и точкой забора (в километрах)
        /// </summary>
        /// <value>Расстояние между курьером и точкой забора (в километрах)</value>
        [JsonPropertyName("distanceFromOrder")]
        public decimal? DistanceFromOrder { get { return this.DistanceFromOrderOption; } set { this.DistanceFromOrderOption = new Option<decimal?>(value); } }
        
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Nested Delivery is appended via its own ToString, so its multi-line text is embedded
            // as is.
            var sb = new StringBuilder();
            sb.Append("class DeliveryCallback {\n");
            sb.Append("  Delivery: ").Append(Delivery).Append("\n");
            sb.Append("  Point: ").Append(Point).Append("\n");
            sb.Append("  DistanceFromOrder: ").Append(DistanceFromOrder).Append("\n");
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
