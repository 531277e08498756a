/*
 * Models a courier's route as a Route object and converts it to and from JSON with
 * RouteJsonConverter. Each property is held in an Option wrapper, and the constructor and every
 * public setter replace that wrapper, so a key that was never given can be told apart from one
 * that was. RouteJsonConverter.Read walks the tokens of one object and fills local Options for the
 * six known keys. It throws ArgumentNullException when a key was read as null or the state text is
 * unknown, then passes the Options to the constructor. Write emits only the set properties,
 * through the public WriteProperties.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using WELRETEC.ClientAPI.Client;

namespace WELRETEC.ClientAPI.Model {
    /// <summary>
    /// A courier's route for a date
    /// </summary>
    public class Route : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Route" /> class.
        /// </summary>
        /// <param name="courier">Курьер</param>
        /// <param name="distance">Длина маршрута</param>
        /// <param name="ordersCount">Количество заказов</param>
        /// <param name="state">Состояние маршрута</param>
        /// <param name="warehouse">Склад</param>
        /// <param name="varRoute">Точки маршрута</param>
        [JsonConstructor]
        public Route(Option<Identifier> courier = default, Option<decimal?> distance = default, Option<int?> ordersCount = default, Option<StateEnum?> state = default, Option<Identifier> warehouse = default, Option<List<RoutePoint>> varRoute = default)
        {
            // Each argument is stored as given. An argument left at default stays unset and Write
            // leaves its key out, while an Option built around null counts as set.
            CourierOption = courier;
            DistanceOption = distance;
            OrdersCountOption = ordersCount;
            StateOption = state;
            WarehouseOption = warehouse;
            VarRouteOption = varRoute;
        }

        /// <summary>
        /// The state of a route: new when made, counted once recounted
        /// </summary>
        public enum StateEnum
        {
            /// <summary>
            /// Enum New for value: new
            /// </summary>
            New = 1,

            /// <summary>
            /// Enum Counted for value: counted
            /// </summary>
            Counted = 2
        }

        /// <summary>
        /// Returns a <see cref="StateEnum"/>, or null for a text that is not known
        /// </summary>
        public static StateEnum? StateEnumFromStringOrDefault(string value)
        {
            // string.Equals compares ordinally and is case-sensitive, so "New" or "COUNTED" fall
            // through to null. A null value throws NullReferenceException here, but the converter
            // only calls this with non-null text.
            if (value.Equals("new"))
                return StateEnum.New;

            if (value.Equals("counted"))
                return StateEnum.Counted;

            // Null marks an unknown text. RouteJsonConverter.Read stores it in a set Option and
            // then throws ArgumentNullException for state, so a JSON state such as "closed" fails
            // the whole read.
            return null;
        }

        /// <summary>
        /// Converts a <see cref="StateEnum"/> to its JSON text
        /// </summary>
        public static string StateEnumToJsonValue(StateEnum? value)
        {
            // The comparisons are on nullables. A null argument matches neither branch and reaches
            // the throw below, as does any number cast to StateEnum other than 1 or 2, including
            // 0, the enum's default.
            if (value == StateEnum.New)
                return "new";

            if (value == StateEnum.Counted)
                return "counted";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Курьер
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Identifier> CourierOption { get; private set; }

        /// <summary>
        /// Курьер
        /// </summary>
        [JsonPropertyName("courier")]
        public Identifier Courier { get { return this.CourierOption; } set { this.CourierOption = new Option<Identifier>(value); } }

        /// <summary>
        /// Длина маршрута
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> DistanceOption { get; private set; }

        /// <summary>
        /// Длина маршрута
        /// </summary>
        [JsonPropertyName("distance")]
        public decimal? Distance { get { return this.DistanceOption; } set { this.DistanceOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Количество заказов
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> OrdersCountOption { get; private set; }

        /// <summary>
        /// Количество заказов
        /// </summary>
        [JsonPropertyName("ordersCount")]
        public int? OrdersCount { get { return this.OrdersCountOption; } set { this.OrdersCountOption = new Option<int?>(value); } }

        /// <summary>
        /// Состояние маршрута
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<StateEnum?> StateOption { get; private set; }

        /// <summary>
        /// Состояние маршрута
        /// </summary>
        [JsonPropertyName("state")]
        public StateEnum? State { get { return this.StateOption; } set { this.StateOption = new Option<StateEnum?>(value); } }

        /// <summary>
        /// Склад
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Identifier> WarehouseOption { get; private set; }

        /// <summary>
        /// Склад
        /// </summary>
        [JsonPropertyName("warehouse")]
        public Identifier Warehouse { get { return this.WarehouseOption; } set { this.WarehouseOption = new Option<Identifier>(value); } }

        /// <summary>
        /// Точки маршрута
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<RoutePoint>> VarRouteOption { get; private set; }

        /// <summary>
        /// Точки маршрута
        /// </summary>
        [JsonPropertyName("route")]
        public List<RoutePoint> VarRoute { get { return this.VarRouteOption; } set { this.VarRouteOption = new Option<List<RoutePoint>>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        public override string ToString()
        {
            // Puts each property on its own line. Append of a null value adds nothing, so a null
            // property shows as an empty field, and VarRoute prints the list's type name rather
            // than its points.
            var sb = new StringBuilder();
            sb.Append("class Route {\n");
            sb.Append("  Courier: ").Append(Courier).Append("\n");
            sb.Append("  Distance: ").Append(Distance).Append("\n");
            sb.Append("  OrdersCount: ").Append(OrdersCount).Append("\n");
            sb.Append("  State: ").Append(State).Append("\n");
            sb.Append("  Warehouse: ").Append(Warehouse).Append("\n");
            sb.Append("  VarRoute: ").Append(VarRoute).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IValidatableObject reference,
        /// such as the one a DataAnnotations Validator uses, never as a public member of Route.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are checked here; the null checks live in the converter.
            yield break;
        }
    }

    /// <summary>
    /// RouteJsonConverter for JSON serialization
    /// </summary>
    public class RouteJsonConverter : JsonConverter<Route>
    {
        /// <summary>
        /// Reads one Route starting at the reader's current token and stops on the matching end
        /// token at the same depth. Only property names exactly one level deeper than the start
        /// count as Route keys.
        /// </summary>
        public override Route Read(ref Utf8JsonReader utf8JsonReader, System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Recorded before any further Read so that later depths can be compared with it. For
            // {"extra":{"courier":null},"distance":5} read from depth 0, "extra" and "distance"
            // sit at depth 1 and are matched. The nested "courier" sits at depth 2 and is skipped,
            // so it is not taken as the route's courier.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is also accepted, and the loop then ends at the EndArray of the same
            // depth. An array holds no property names one level deeper, so the result is a Route
            // with every Option unset.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            Option<Identifier> courier = default;
            Option<decimal?> distance = default;
            Option<int?> ordersCount = default;
            Option<Route.StateEnum?> state = default;
            Option<Identifier> warehouse = default;
            Option<List<RoutePoint>> varRoute = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value, so each case below starts on the
                    // value's first token.
                    utf8JsonReader.Read();

                    switch (localVarPropertyName)
                    {
                        case "courier":
                            // JsonSerializer.Deserialize consumes the whole nested value and
                            // leaves the reader on its last token, so the loop's next Read
                            // continues with the following key.
                            courier = new Option<Identifier>(JsonSerializer.Deserialize<Identifier>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "distance":
                            // A JSON null is kept as a set Option holding null rather than
                            // skipped, so the check after the loop throws for it. Any other token
                            // goes to GetDecimal, which throws if it is not a number.
                            distance = new Option<decimal?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                            break;
                        case "ordersCount":
                            // Same pattern with GetInt32, which also throws for a number that does
                            // not fit Int32, such as 3000000000 or 1.5.
                            ordersCount = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "state":
                            // GetString returns null for a JSON null, and unlike distance that
                            // case leaves state unset without failing. A number token makes
                            // GetString throw.
                            string? stateRawValue = utf8JsonReader.GetString();
                            if (stateRawValue != null)
                                state = new Option<Route.StateEnum?>(Route.StateEnumFromStringOrDefault(stateRawValue));
                            break;
                        case "warehouse":
                            warehouse = new Option<Identifier>(JsonSerializer.Deserialize<Identifier>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "route":
                            varRoute = new Option<List<RoutePoint>>(JsonSerializer.Deserialize<List<RoutePoint>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown keys are ignored. If their value is an object or array, its
                        // inner tokens are deeper than the start depth plus one, so the loop steps
                        // over them.
                        default:
                            break;
                    }
                }
            }

            // These checks run only after the whole object is read. A null in any key throws
            // ArgumentNullException named after the local rather than JsonException, and absent
            // keys pass because their Option is unset.
            if (courier.IsSet && courier.Value == null)
                throw new ArgumentNullException(nameof(courier), "Property is not nullable for class Route.");

            if (distance.IsSet && !distance.Value.HasValue)
                throw new ArgumentNullException(nameof(distance), "Property is not nullable for class Route.");

            if (ordersCount.IsSet && !ordersCount.Value.HasValue)
                throw new ArgumentNullException(nameof(ordersCount), "Property is not nullable for class Route.");

            if (state.IsSet && state.Value == null)
                throw new ArgumentNullException(nameof(state), "Property is not nullable for class Route.");

            if (warehouse.IsSet && warehouse.Value == null)
                throw new ArgumentNullException(nameof(warehouse), "Property is not nullable for class Route.");

            if (varRoute.IsSet && varRoute.Value == null)
                throw new ArgumentNullException(nameof(varRoute), "Property is not nullable for class Route.");

            return new Route(courier, distance, ordersCount, state, warehouse, varRoute);
        }

        /// <summary>
        /// Serializes a <see cref="Route"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="route"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Route route, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write owns the braces and WriteProperties only the members, so WriteProperties can
            // add Route's members into an object opened elsewhere.
            writer.WriteStartObject();

            WriteProperties(writer, route, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="Route"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="route"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Route route, JsonSerializerOptions jsonSerializerOptions)
        {
            // All three null checks run before the first member is written, and they cover only
            // the reference-typed properties. A setter call such as route.Courier = null sets the
            // Option, so it throws here.
            if (route.CourierOption.IsSet && route.Courier == null)
                throw new ArgumentNullException(nameof(route.Courier), "Property is required for class Route.");

            if (route.WarehouseOption.IsSet && route.Warehouse == null)
                throw new ArgumentNullException(nameof(route.Warehouse), "Property is required for class Route.");

            if (route.VarRouteOption.IsSet && route.VarRoute == null)
                throw new ArgumentNullException(nameof(route.VarRoute), "Property is required for class Route.");

            // Members are written in a fixed order: courier, distance, ordersCount, state,
            // warehouse, route. Keys whose Option is unset are left out entirely rather than
            // written as null.
            if (route.CourierOption.IsSet)
            {
                writer.WritePropertyName("courier");
                JsonSerializer.Serialize(writer, route.Courier, jsonSerializerOptions);
            }

            // Value.Value unwraps the Option and then the nullable, so a set Option is expected to
            // hold a number here.
            if (route.DistanceOption.IsSet)
                writer.WriteNumber("distance", route.DistanceOption.Value.Value);

            if (route.OrdersCountOption.IsSet)
                writer.WriteNumber("ordersCount", route.OrdersCountOption.Value.Value);

            // Unlike the numeric members, a set but null State is skipped rather than written, so
            // it reads back as an absent key. A set value goes through StateEnumToJsonValue, which
            // throws for a number outside 1 and 2.
            if (route.StateOption.IsSet && route.State != null)
            {
                var stateRawValue = Route.StateEnumToJsonValue(route.StateOption.Value.Value);
                writer.WriteString("state", stateRawValue);
            }

            if (route.WarehouseOption.IsSet)
            {
                writer.WritePropertyName("warehouse");
                JsonSerializer.Serialize(writer, route.Warehouse, jsonSerializerOptions);
            }

            if (route.VarRouteOption.IsSet)
            {
                writer.WritePropertyName("route");
                JsonSerializer.Serialize(writer, route.VarRoute, jsonSerializerOptions);
            }
        }
    }
}
