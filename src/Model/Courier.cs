using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using WELRETEC.ClientAPI.Client;

namespace WELRETEC.ClientAPI.Model
{
    /// <summary>
    /// Courier
    /// </summary>
    public class Courier : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Courier" /> class.
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="name">name</param>
        /// <param name="workStartTime">workStartTime</param>
        /// <param name="workEndTime">workEndTime</param>
        /// <param name="transport">transport</param>
        /// <param name="phone">phone</param>
        /// <param name="city">city</param>
        /// <param name="maxWeight">maxWeight</param>
        /// <param name="maxHeight">maxHeight</param>
        /// <param name="maxLength">maxLength</param>
        /// <param name="maxWidth">maxWidth</param>
        /// <param name="qualifications">qualifications</param>
        /// <param name="color">color</param>
        /// <param name="start">start</param>
        /// <param name="end">end</param>
        /// <param name="trackingPrecision">trackingPrecision</param>
        [JsonConstructor]
        public Courier(Option<int?> id = default, Option<string> name = default, Option<string> workStartTime = default, Option<string> workEndTime = default, Option<TransportEnum?> transport = default, Option<string> phone = default, Option<string> city = default, Option<decimal?> maxWeight = default, Option<decimal?> maxHeight = default, Option<decimal?> maxLength = default, Option<decimal?> maxWidth = default, Option<List<string>> qualifications = default, Option<string> color = default, Option<Address> start = default, Option<Address> end = default, Option<TrackingPrecisionEnum?> trackingPrecision = default)
        {
            // Each member is stored as an Option, so a value left at default can be told apart
            // from one given as null. The public property setters always wrap their value in a new
            // Option, so once a property is assigned it counts as set even when the value is null.
            IdOption = id;
            NameOption = name;
            WorkStartTimeOption = workStartTime;
            WorkEndTimeOption = workEndTime;
            TransportOption = transport;
            PhoneOption = phone;
            CityOption = city;
            MaxWeightOption = maxWeight;
            MaxHeightOption = maxHeight;
            MaxLengthOption = maxLength;
            MaxWidthOption = maxWidth;
            QualificationsOption = qualifications;
            ColorOption = color;
            StartOption = start;
            EndOption = end;
            TrackingPrecisionOption = trackingPrecision;
        }

        /// <summary>
        /// Returns a <see cref="TransportEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="TransportEnum"/></returns>
        public static TransportEnum TransportEnumFromString(string value)
        {
            // The match is exact and case-sensitive, so "auto" or " Auto" fails. A null value
            // throws NullReferenceException here, before the NotImplementedException at the end is
            // reached.
            if (value.Equals("Auto"))
                return TransportEnum.Auto;

            if (value.Equals("Public"))
                return TransportEnum.Public;

            // Any text other than the two known names ends here. A new transport kind added on the
            // service side makes this method throw until a branch is added.
            throw new NotImplementedException($"Could not convert value to type TransportEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="TransportEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="TransportEnum"/></returns>
        public static TransportEnum? TransportEnumFromStringOrDefault(string value)
        {
            // This has the same exact, case-sensitive match as TransportEnumFromString, but
            // unknown text gives null instead of an exception. A null argument still throws,
            // because Equals is called on it.
            if (value.Equals("Auto"))
                return TransportEnum.Auto;

            if (value.Equals("Public"))
                return TransportEnum.Public;

            // Null here means the text was not recognised. Callers cannot tell this apart from a
            // Transport that was never set.
            return null;
        }

        /// <summary>
        /// Returns a <see cref="TransportEnum"/> Json string value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>string</returns>
        public static string TransportEnumToJsonValue(TransportEnum? value)
        {
            // A null argument matches no branch and falls through to the throw, so a caller must
            // check HasValue first. The strings returned here must stay identical to the ones
            // TransportEnumFromString accepts, or values will not survive a round trip.
            if (value == TransportEnum.Auto)
                return "Auto";

            if (value == TransportEnum.Public)
                return "Public";

            // This is reached for null or for any numeric value cast to TransportEnum outside 1
            // and 2, such as the default 0.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Transport
        /// </summary>
        public enum TransportEnum
        {
            /// <summary>
            /// Enum Auto for value: Auto
            /// </summary>
            Auto = 1,

            /// <summary>
            /// Enum Public for value: Public
            /// </summary>
            Public = 2
        }

        /// <summary>
        /// Gets or Sets Option for parameter #TransportOption#
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<TransportEnum?> TransportOption { get; private set; }

        /// <summary>
        /// Gets or Sets Transport
        /// </summary>
        [JsonPropertyName("transport")]
        public TransportEnum? Transport { get { return this.TransportOption; } set { this.TransportOption = new Option<TransportEnum?>(value); } }

        /// <summary>
        /// Returns a <see cref="TrackingPrecisionEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="TrackingPrecisionEnum"/></returns>
        public static TrackingPrecisionEnum TrackingPrecisionEnumFromString(string value)
        {
            // The match is exact and case-sensitive, and it checks the five names in declaration
            // order. A null value throws NullReferenceException before any branch can match.
            if (value.Equals("Default"))
                return TrackingPrecisionEnum.Default;

            // "HighPrecision" is a single word with no separator. Text such as "High Precision" or
            // "highPrecision" reaches the throw below.
            if (value.Equals("HighPrecision"))
                return TrackingPrecisionEnum.HighPrecision;

            if (value.Equals("MediumPrecision"))
                return TrackingPrecisionEnum.MediumPrecision;

            if (value.Equals("LowPrecision"))
                return TrackingPrecisionEnum.LowPrecision;

            if (value.Equals("None"))
                return TrackingPrecisionEnum.None;

            // This is reached for any name outside the five listed. New values from the service
            // need a branch added here and in the two methods that follow.
            throw new NotImplementedException($"Could not convert value to type TrackingPrecisionEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="TrackingPrecisionEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="TrackingPrecisionEnum"/></returns>
        public static TrackingPrecisionEnum? TrackingPrecisionEnumFromStringOrDefault(string value)
        {
            // This matches the same names as TrackingPrecisionEnumFromString but returns null for
            // unknown text instead of throwing. A null argument still throws when Equals is called
            // on it.
            if (value.Equals("Default"))
                return TrackingPrecisionEnum.Default;

            if (value.Equals("HighPrecision"))
                return TrackingPrecisionEnum.HighPrecision;

            if (value.Equals("MediumPrecision"))
                return TrackingPrecisionEnum.MediumPrecision;

            if (value.Equals("LowPrecision"))
                return TrackingPrecisionEnum.LowPrecision;

            if (value.Equals("None"))
                return TrackingPrecisionEnum.None;

            // Null here means the text was not recognised, not that the value was "None".
            // TrackingPrecisionEnum.None is a real value returned by the branch above.
            return null;
        }

        /// <summary>
        /// Returns a <see cref="TrackingPrecisionEnum"/> Json string value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>string</returns>
        public static string TrackingPrecisionEnumToJsonValue(TrackingPrecisionEnum? value)
        {
            // A null argument matches no branch and ends at the throw. Every string returned here
            // must match a name that TrackingPrecisionEnumFromString accepts.
            if (value == TrackingPrecisionEnum.Default)
                return "Default";

            if (value == TrackingPrecisionEnum.HighPrecision)
                return "HighPrecision";

            if (value == TrackingPrecisionEnum.MediumPrecision)
                return "MediumPrecision";

            if (value == TrackingPrecisionEnum.LowPrecision)
                return "LowPrecision";

            if (value == TrackingPrecisionEnum.None)
                return "None";

            // This is reached for null, for 0 (the default of the enum type, which has no member),
            // and for any cast value outside 1 to 5.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets TrackingPrecision
        /// </summary>
        public enum TrackingPrecisionEnum
        {
            /// <summary>
            /// Enum Default for value: Default
            /// </summary>
            Default = 1,

            /// <summary>
            /// Enum HighPrecision for value: HighPrecision
            /// </summary>
            HighPrecision = 2,

            /// <summary>
            /// Enum MediumPrecision for value: MediumPrecision
            /// </summary>
            MediumPrecision = 3,

            /// <summary>
            /// Enum LowPrecision for value: LowPrecision
            /// </summary>
            LowPrecision = 4,

            /// <summary>
            /// Enum None for value: None
            /// </summary>
            None = 5
        }

        /// <summary>
        /// Gets or Sets Option for parameter #TrackingPrecisionOption#
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<TrackingPrecisionEnum?> TrackingPrecisionOption { get; private set; }

        /// <summary>
        /// Gets or Sets TrackingPrecision
        /// </summary>
        [JsonPropertyName("trackingPrecision")]
        public TrackingPrecisionEnum? TrackingPrecision { get { return this.TrackingPrecisionOption; } set { this.TrackingPrecisionOption = new Option<TrackingPrecisionEnum?>(value); } }

        /// <summary>
        /// Gets or Sets Option for parameter #id#
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> IdOption { get; private set; }

        /// <summary>
        /// Gets or Sets id
        /// </summary>
        [JsonPropertyName("id")]
        public int? Id { get { return this.IdOption; } set { this.IdOption = new Option<int?>(value); } }

        /// <summary>
        /// Gets or Sets Option for parameter #name#
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> NameOption { get; private set; }

        /// <summary>
        /// Gets or Sets name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get { return this.NameOption; } set { this.NameOption = new Option<string>(value); } }

        /// <summary>
        /// Gets or Sets Option for parameter #workStartTime#
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> WorkStartTimeOption { get; private set; }

        /// <summary>
        /// Gets or Sets workStartTime
        /// </summary>
        [JsonPropertyName("workStartTime")]
        public string WorkStartTime { get { return this.WorkStartTimeOption; } set { this.WorkStartTimeOption = new Option<string>(value); } }

        /// <summary>
        /// Gets or Sets Option for parameter #workEndTime#
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> WorkEndTimeOption { get; private set; }

        /// <summary>
        /// Gets or Sets workEndTime
        /// </summary>
        [JsonPropertyName("workEndTime")]
        public string WorkEndTime { get { return this.WorkEndTimeOption; } set { this.WorkEndTimeOption = new Option<string>(value); } }

        /// <summary>
        /// Gets or Sets Option for parameter #phone#
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> PhoneOption { get; private set; }

        /// <summary>
        /// Gets or Sets phone
        /// </summary>
        [JsonPropertyName("phone")]
        public string Phone { get { return this.PhoneOption; } set { this.PhoneOption = new Option<string>(value); } }

        /// <summary>
        /// Gets or Sets Option for parameter #city#
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> CityOption { get; private set; }

        /// <summary>
        /// Gets or Sets city
        /// </summary>
        [JsonPropertyName("city")]
        public string City { get { return this.CityOption; } set { this.CityOption = new Option<string>(value); } }

        /// <summary>
        /// Gets or Sets Option for parameter #maxWeight#
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> MaxWeightOption { get; private set; }

        /// <summary>
        /// Gets or Sets maxWeight
        /// </summary>
        [JsonPropertyName("maxWeight")]
        public decimal? MaxWeight { get { return this.MaxWeightOption; } set { this.MaxWeightOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Gets or Sets Option for parameter #maxHeight#
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> MaxHeightOption { get; private set; }

        /// <summary>
        /// Gets or Sets maxHeight
        /// </summary>
        [JsonPropertyName("maxHeight")]
        public decimal? MaxHeight { get { return this.MaxHeightOption; } set { this.MaxHeightOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Gets or Sets Option for parameter #maxLength#
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> MaxLengthOption { get; private set; }

        /// <summary>
        /// Gets or Sets maxLength
        /// </summary>
        [JsonPropertyName("maxLength")]
        public decimal? MaxLength { get { return this.MaxLengthOption; } set { this.MaxLengthOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Gets or Sets Option for parameter #maxWidth#
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> MaxWidthOption { get; private set; }

        /// <summary>
        /// Gets or Sets maxWidth
        /// </summary>
        [JsonPropertyName("maxWidth")]
        public decimal? MaxWidth { get { return this.MaxWidthOption; } set { this.MaxWidthOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Gets or Sets Option for parameter #qualifications#
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<string>> QualificationsOption { get; private set; }

        /// <summary>
        /// Gets or Sets qualifications
        /// </summary>
        [JsonPropertyName("qualifications")]
        public List<string> Qualifications { get { return this.QualificationsOption; } set { this.QualificationsOption = new Option<List<string>>(value); } }

        /// <summary>
        /// Gets or Sets Option for parameter #color#
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ColorOption { get; private set; }

        /// <summary>
        /// Gets or Sets color
        /// </summary>
        [JsonPropertyName("color")]
        public string Color { get { return this.ColorOption; } set { this.ColorOption = new Option<string>(value); } }

        /// <summary>
        /// Gets or Sets Option for parameter #start#
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Address> StartOption { get; private set; }

        /// <summary>
        /// Gets or Sets start
        /// </summary>
        [JsonPropertyName("start")]
        public Address Start { get { return this.StartOption; } set { this.StartOption = new Option<Address>(value); } }

        /// <summary>
        /// Gets or Sets Option for parameter #end#
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Address> EndOption { get; private set; }

        /// <summary>
        /// Gets or Sets end
        /// </summary>
        [JsonPropertyName("end")]
        public Address End { get { return this.EndOption; } set { this.EndOption = new Option<Address>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each field is printed whether or not it was set. An unset member prints the same as
            // one explicitly set to null, so this output cannot show which fields were supplied.
            var sb = new System.Text.StringBuilder();
            sb.Append("class Courier {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  WorkStartTime: ").Append(WorkStartTime).Append("\n");
            sb.Append("  WorkEndTime: ").Append(WorkEndTime).Append("\n");
            // A set enum prints by its member name, such as "Auto", which here is the same as its
            // JSON text. Null prints as an empty string.
            sb.Append("  Transport: ").Append(Transport).Append("\n");
            sb.Append("  Phone: ").Append(Phone).Append("\n");
            sb.Append("  City: ").Append(City).Append("\n");
            // Decimals print with the current culture, so the decimal separator can vary between
            // machines. This text is for reading, not for parsing back.
            sb.Append("  MaxWeight: ").Append(MaxWeight).Append("\n");
            sb.Append("  MaxHeight: ").Append(MaxHeight).Append("\n");
            sb.Append("  MaxLength: ").Append(MaxLength).Append("\n");
            sb.Append("  MaxWidth: ").Append(MaxWidth).Append("\n");
            // Appending a List prints its type name, not its items, so the qualification strings
            // themselves do not show up here.
            sb.Append("  Qualifications: ").Append(Qualifications).Append("\n");
            sb.Append("  Color: ").Append(Color).Append("\n");
            // The nested addresses are appended through their own ToString, so the result depends
            // on how Address formats itself.
            sb.Append("  Start: ").Append(Start).Append("\n");
            sb.Append("  End: ").Append(End).Append("\n");
            sb.Append("  TrackingPrecision: ").Append(TrackingPrecision).Append("\n");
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
            // There are no checks on any member, so times, phone, colour and the load limits are
            // accepted in any form, including negative numbers or null, and any checking is left
            // to the service.
            yield break;
        }
    }
}
