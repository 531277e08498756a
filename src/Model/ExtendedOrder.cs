using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using WELRETEC.ClientAPI.Client;

namespace WELRETEC.ClientAPI.Model
{
    /// <summary>
    /// Расширенная версия заказа
    /// </summary>
    public class ExtendedOrder : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedOrder" /> class.
        /// </summary>
        /// <param name="id">Идентификатор заказа</param>
        /// <param name="timeFrom">Минимальное время доставки</param>
        /// <param name="timeTo">Максимальное время доставки</param>
        /// <param name="address">Адрес</param>
        /// <param name="buyerName">Имя получателя</param>
        /// <param name="goods">Текстовое описание</param>
        /// <param name="number">Номер заказа</param>
        /// <param name="additionalInfo">Любая дополнительная информация</param>
        /// <param name="price">Cтоимость товара</param>
        /// <param name="phone">Телефон получателя</param>
        /// <param name="dimensions">Габариты заказа</param>
        /// <param name="duration">duration</param>
        /// <param name="qualifications">Требования к квалификации</param>
        /// <param name="coordinate">Координаты точки доставки</param>
        /// <param name="coordinatePrecision">Точность расположения точки на карте</param>
        /// <param name="planTime">Планируемое время доставки</param>
        /// <param name="courier">Курьер</param>
        /// <param name="warehouse">Склад</param>
        /// <param name="delivery">Доставка</param>
        /// <param name="zones">Зоны</param>
        [JsonConstructor]
        public ExtendedOrder(Option<decimal?> id = default, Option<string> timeFrom = default, Option<string> timeTo = default, Option<string> address = default, Option<string> buyerName = default, Option<string> goods = default, Option<string> number = default, Option<string> additionalInfo = default, Option<decimal?> price = default, Option<string> phone = default, Option<Dimensions> dimensions = default, Option<decimal?> duration = default, Option<List<string>> qualifications = default, Option<GeoCoordinate> coordinate = default, Option<CoordinatePrecisionEnum?> coordinatePrecision = default, Option<string> planTime = default, Option<Identifier> courier = default, Option<Identifier> warehouse = default, Option<Delivery> delivery = default, Option<List<Zone>> zones = default)
        {
            // Each parameter defaults to default(Option<T>), so an argument the caller leaves out
            // stays in its default Option state and is not wrapped as a value. Public setters, by
            // contrast, always build a new Option from the value. This holds even when that value
            // is null. The order of these assignments does not matter, because each one writes a
            // separate backing property and none reads another.
            IdOption = id;
            TimeFromOption = timeFrom;
            TimeToOption = timeTo;
            AddressOption = address;
            BuyerNameOption = buyerName;
            GoodsOption = goods;
            NumberOption = number;
            AdditionalInfoOption = additionalInfo;
            PriceOption = price;
            PhoneOption = phone;
            DimensionsOption = dimensions;
            DurationOption = duration;
            QualificationsOption = qualifications;
            CoordinateOption = coordinate;
            // The precision is kept as a nullable enum inside its Option. The JSON text for it
            // comes only from CoordinatePrecisionEnumToJsonValue and goes back only through
            // CoordinatePrecisionEnumFromString or its OrDefault variant.
            CoordinatePrecisionOption = coordinatePrecision;
            PlanTimeOption = planTime;
            CourierOption = courier;
            WarehouseOption = warehouse;
            DeliveryOption = delivery;
            ZonesOption = zones;
        }

        /// <summary>
        /// Точность расположения точки на карте
        /// </summary>
        /// <value>Точность расположения точки на карте</value>
        public enum CoordinatePrecisionEnum
        {
            /// <summary>
            /// Enum ExactEnum for exact
            /// </summary>
            Exact = 1,

            /// <summary>
            /// Enum NearEnum for near
            /// </summary>
            Near = 2,

            /// <summary>
            /// Enum StreetEnum for street
            /// </summary>
            Street = 3,

            /// <summary>
            /// Enum OtherEnum for other
            /// </summary>
            Other = 4
        }

        /// <summary>
        /// Returns a <see cref="CoordinatePrecisionEnum"/>
        /// </summary>
        /// <param name="value">The value to convert</param>
        /// <returns>A <see cref="CoordinatePrecisionEnum"/></returns>
        public static CoordinatePrecisionEnum CoordinatePrecisionEnumFromString(string value)
        {
            // string.Equals here is an ordinal, case-sensitive comparison. Only the exact
            // lowercase texts "exact", "near", "street" and "other" match. "Exact" or " exact"
            // falls through to the throw. A null value fails on the first Equals call with a
            // NullReferenceException before any branch is tried. Callers that may pass null must
            // check for it first.
            if (value.Equals("exact"))
                return CoordinatePrecisionEnum.Exact;
            if (value.Equals("near"))
                return CoordinatePrecisionEnum.Near;
            if (value.Equals("street"))
                return CoordinatePrecisionEnum.Street;
            if (value.Equals("other"))
                return CoordinatePrecisionEnum.Other;
            // Any other text ends in NotImplementedException, not ArgumentException. Code that
            // catches argument errors will not catch this one. The message quotes the rejected
            // text, so "Foo" produces "...: 'Foo'". Adding a member to CoordinatePrecisionEnum
            // also needs a new branch here, in the OrDefault variant and in
            // CoordinatePrecisionEnumToJsonValue. Otherwise the three stop agreeing.
            throw new NotImplementedException("Could not convert value to type CoordinatePrecisionEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="CoordinatePrecisionEnum"/>, or null if the value is not recognized
        /// </summary>
        /// <param name="value">The value to convert</param>
        /// <returns>A <see cref="CoordinatePrecisionEnum"/> or null</returns>
        public static CoordinatePrecisionEnum? CoordinatePrecisionEnumFromStringOrDefault(string value)
        {
            // This follows the same ordinal, case-sensitive matching as
            // CoordinatePrecisionEnumFromString and accepts the same four texts. An unknown text
            // gives null instead of an exception. A null argument still throws a
            // NullReferenceException on this first Equals call, because the method calls it on the
            // value itself.
            if (value.Equals("exact"))
                return CoordinatePrecisionEnum.Exact;
            if (value.Equals("near"))
                return CoordinatePrecisionEnum.Near;
            if (value.Equals("street"))
                return CoordinatePrecisionEnum.Street;
            if (value.Equals("other"))
                return CoordinatePrecisionEnum.Other;
            // Null here means an unrecognized text, not an absent one. For example, "EXACT", ""
            // and "unknown" all land here.
            return null;
        }

        /// <summary>
        /// Converts a <see cref="CoordinatePrecisionEnum"/> to the string value required by the API
        /// </summary>
        /// <param name="value">The value to convert</param>
        /// <returns>A string</returns>
        public static string CoordinatePrecisionEnumToJsonValue(CoordinatePrecisionEnum? value)
        {
            // A null argument compares unequal to every member, so it reaches the throw at the end
            // rather than producing a JSON null. The same happens for any number outside 1 to 4
            // cast to the enum. That includes 0, which is default(CoordinatePrecisionEnum) and has
            // no named member. Callers must send a named member or handle null themselves.
            if (value == CoordinatePrecisionEnum.Exact)
                return "exact";
            if (value == CoordinatePrecisionEnum.Near)
                return "near";
            if (value == CoordinatePrecisionEnum.Street)
                return "street";
            if (value == CoordinatePrecisionEnum.Other)
                return "other";
            // When value is null, the interpolation prints nothing, and the message reads "Value
            // could not be handled: ''". For an unnamed number such as 7, the enum formats as its
            // digits, giving "'7'".
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Точность расположения точки на карте
        /// </summary>
        /// <value>Точность расположения точки на карте</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<CoordinatePrecisionEnum?> CoordinatePrecisionOption { get; private set; }
        /// <summary>
        /// Точность расположения точки на карте
        /// </summary>
        /// <value>Точность расположения точки на карте</value>
        [JsonPropertyName("coordinatePrecision")]
        public CoordinatePrecisionEnum? CoordinatePrecision { get { return this.CoordinatePrecisionOption; } set { this.CoordinatePrecisionOption = new Option<CoordinatePrecisionEnum?>(value); } }
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> IdOption { get; private set; }
        /// <summary>
        /// Идентификатор заказа
        /// </summary>
        /// <value>Идентификатор заказа</value>
        [JsonPropertyName("id")]
        public decimal? Id { get { return this.IdOption; } set { this.IdOption = new Option<decimal?>(value); } }
        /// <summary>
        /// Gets or Sets TimeFrom
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> TimeFromOption { get; private set; }
        /// <summary>
        /// Минимальное время доставки
        /// </summary>
        /// <value>Минимальное время доставки</value>
        [JsonPropertyName("timeFrom")]
        public string TimeFrom { get { return this.TimeFromOption; } set { this.TimeFromOption = new Option<string>(value); } }
        /// <summary>
        /// Gets or Sets TimeTo
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> TimeToOption { get; private set; }
        /// <summary>
        /// Максимальное время доставки
        /// </summary>
        /// <value>Максимальное время доставки</value>
        [JsonPropertyName("timeTo")]
        public string TimeTo { get { return this.TimeToOption; } set { this.TimeToOption = new Option<string>(value); } }
        /// <summary>
        /// Gets or Sets Address
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> AddressOption { get; private set; }
        /// <summary>
        /// Адрес
        /// </summary>
        /// <value>Адрес</value>
        [JsonPropertyName("address")]
        public string Address { get { return this.AddressOption; } set { this.AddressOption = new Option<string>(value); } }
        /// <summary>
        /// Gets or Sets BuyerName
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> BuyerNameOption { get; private set; }
        /// <summary>
        /// Имя получателя
        /// </summary>
        /// <value>Имя получателя</value>
        [JsonPropertyName("buyerName")]
        public string BuyerName { get { return this.BuyerNameOption; } set { this.BuyerNameOption = new Option<string>(value); } }
        /// <summary>
        /// Gets or Sets Goods
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> GoodsOption { get; private set; }
        /// <summary>
        /// Текстовое описание
        /// </summary>
        /// <value>Текстовое описание</value>
        [JsonPropertyName("goods")]
        public string Goods { get { return this.GoodsOption; } set { this.GoodsOption = new Option<string>(value); } }
        /// <summary>
        /// Gets or Sets Number
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> NumberOption { get; private set; }
        /// <summary>
        /// Номер заказа
        /// </summary>
        /// <value>Номер заказа</value>
        [JsonPropertyName("number")]
        public string Number { get { return this.NumberOption; } set { this.NumberOption = new Option<string>(value); } }
        /// <summary>
        /// Gets or Sets AdditionalInfo
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> AdditionalInfoOption { get; private set; }
        /// <summary>
        /// Любая дополнительная информация
        /// </summary>
        /// <value>Любая дополнительная информация</value>
        [JsonPropertyName("additionalInfo")]
        public string AdditionalInfo { get { return this.AdditionalInfoOption; } set { this.AdditionalInfoOption = new Option<string>(value); } }
        /// <summary>
        /// Gets or Sets Price
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> PriceOption { get; private set; }
        /// <summary>
        /// Cтоимость товара
        /// </summary>
        /// <value>Cтоимость товара</value>
        [JsonPropertyName("price")]
        public decimal? Price { get { return this.PriceOption; } set { this.PriceOption = new Option<decimal?>(value); } }
        /// <summary>
        /// Gets or Sets Phone
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> PhoneOption { get; private set; }
        /// <summary>
        /// Телефон получателя
        /// </summary>
        /// <value>Телефон получателя</value>
        [JsonPropertyName("phone")]
        public string Phone { get { return this.PhoneOption; } set { this.PhoneOption = new Option<string>(value); } }
        /// <summary>
        /// Gets or Sets Dimensions
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Dimensions> DimensionsOption { get; private set; }
        /// <summary>
        /// Габариты заказа
        /// </summary>
        /// <value>Габариты заказа</value>
        [JsonPropertyName("dimensions")]
        public Dimensions Dimensions { get { return this.DimensionsOption; } set { this.DimensionsOption = new Option<Dimensions>(value); } }
        /// <summary>
        /// Gets or Sets Duration
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> DurationOption { get; private set; }
        /// <summary>
        /// Gets or Sets Duration
        /// </summary>
        [JsonPropertyName("duration")]
        public decimal? Duration { get { return this.DurationOption; } set { this.DurationOption = new Option<decimal?>(value); } }
        /// <summary>
        /// Gets or Sets Qualifications
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<string>> QualificationsOption { get; private set; }
        /// <summary>
        /// Требования к квалификации
        /// </summary>
        /// <value>Требования к квалификации</value>
        [JsonPropertyName("qualifications")]
        public List<string> Qualifications { get { return this.QualificationsOption; } set { this.QualificationsOption = new Option<List<string>>(value); } }
        /// <summary>
        /// Gets or Sets Coordinate
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<GeoCoordinate> CoordinateOption { get; private set; }
        /// <summary>
        /// Координаты точки доставки
        /// </summary>
        /// <value>Координаты точки доставки</value>
        [JsonPropertyName("coordinate")]
        public GeoCoordinate Coordinate { get { return this.CoordinateOption; } set { this.CoordinateOption = new Option<GeoCoordinate>(value); } }
        /// <summary>
        /// Gets or Sets PlanTime
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> PlanTimeOption { get; private set; }
        /// <summary>
        /// Планируемое время доставки
        /// </summary>
        /// <value>Планируемое время доставки</value>
        [JsonPropertyName("planTime")]
        public string PlanTime { get { return this.PlanTimeOption; } set { this.PlanTimeOption = new Option<string>(value); } }
        /// <summary>
        /// Gets or Sets Courier
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Identifier> CourierOption { get; private set; }
        /// <summary>
        /// Курьер
        /// </summary>
        /// <value>Курьер</value>
        [JsonPropertyName("courier")]
        public Identifier Courier { get { return this.CourierOption; } set { this.CourierOption = new Option<Identifier>(value); } }
        /// <summary>
        /// Gets or Sets Warehouse
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Identifier> WarehouseOption { get; private set; }
        /// <summary>
        /// Склад
        /// </summary>
        /// <value>Склад</value>
        [JsonPropertyName("warehouse")]
        public Identifier Warehouse { get { return this.WarehouseOption; } set { this.WarehouseOption = new Option<Identifier>(value); } }
        /// <summary>
        /// Gets or Sets Delivery
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Delivery> DeliveryOption { get; private set; }
        /// <summary>
        /// Доставка
        /// </summary>
        /// <value>Доставка</value>
        [JsonPropertyName("delivery")]
        public Delivery Delivery { get { return this.DeliveryOption; } set { this.DeliveryOption = new Option<Delivery>(value); } }
        /// <summary>
        /// Зоны
        /// </summary>
        /// <value>Зоны</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<Zone>> ZonesOption { get; private set; }
        /// <summary>
        /// Зоны
        /// </summary>
        /// <value>Зоны</value>
        [JsonPropertyName("zones")]
        public List<Zone> Zones { get { return this.ZonesOption; } set { this.ZonesOption = new Option<List<Zone>>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each line ends with "\n", not Environment.NewLine, so the text is the same on every
            // platform. Nullable values that are null append nothing, so an unset Id prints as "
            // Id: " with an empty value. Decimal values format with the current culture, so Price
            // 12.5 may print as "12,5" under some cultures.
            var sb = new StringBuilder();
            sb.Append("class ExtendedOrder {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  TimeFrom: ").Append(TimeFrom).Append("\n");
            sb.Append("  TimeTo: ").Append(TimeTo).Append("\n");
            sb.Append("  Address: ").Append(Address).Append("\n");
            sb.Append("  BuyerName: ").Append(BuyerName).Append("\n");
            sb.Append("  Goods: ").Append(Goods).Append("\n");
            sb.Append("  Number: ").Append(Number).Append("\n");
            sb.Append("  AdditionalInfo: ").Append(AdditionalInfo).Append("\n");
            sb.Append("  Price: ").Append(Price).Append("\n");
            sb.Append("  Phone: ").Append(Phone).Append("\n");
            sb.Append("  Dimensions: ").Append(Dimensions).Append("\n");
            sb.Append("  Duration: ").Append(Duration).Append("\n");
            // StringBuilder.Append(object) calls the list's own ToString. A List<string> prints
            // its type name rather than its items. The same applies to Zones below.
            sb.Append("  Qualifications: ").Append(Qualifications).Append("\n");
            sb.Append("  Coordinate: ").Append(Coordinate).Append("\n");
            // The enum appends its member name, such as "Near", not the JSON text "near".
            sb.Append("  CoordinatePrecision: ").Append(CoordinatePrecision).Append("\n");
            sb.Append("  PlanTime: ").Append(PlanTime).Append("\n");
            sb.Append("  Courier: ").Append(Courier).Append("\n");
            sb.Append("  Warehouse: ").Append(Warehouse).Append("\n");
            sb.Append("  Delivery: ").Append(Delivery).Append("\n");
            sb.Append("  Zones: ").Append(Zones).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // No property rules are checked, so validating an ExtendedOrder always yields an empty
            // sequence, whatever the field values are.
            yield break;
        }
    }
}
