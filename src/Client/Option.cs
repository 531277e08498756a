namespace WELRETEC.ClientAPI.Client
{
    /// <summary>
    /// A value that may be left unset, so that an omitted argument or property can be told apart from one set to null.
    /// </summary>
    public struct Option<TType>
    {
        /// <summary>
        /// True when a value was given, even a null one.
        /// </summary>
        public bool IsSet { get; }

        /// <summary>
        /// The value given, or the type's default when unset.
        /// </summary>
        public TType Value { get; }

        /// <summary>
        /// Creates a set Option holding the value.
        /// </summary>
        public Option(TType value)
        {
            IsSet = true;
            Value = value;
        }

        /// <summary>
        /// Gives the value, or the type's default when unset.
        /// </summary>
        public static implicit operator TType(Option<TType> option) => option.Value;
    }
}
