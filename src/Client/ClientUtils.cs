using System;
using System.Globalization;
using System.Linq;

namespace WELRETEC.ClientAPI.Client
{
    /// <summary>
    /// Helpers the request methods use to build headers, paths and queries.
    /// </summary>
    public static class ClientUtils
    {
        /// <summary>
        /// Picks the Accept header: JSON when offered, else all the types joined; null when none is offered.
        /// </summary>
        public static string? SelectHeaderAccept(params string[] accepts)
        {
            if (accepts.Length == 0)
                return null;

            return accepts.Contains("application/json", StringComparer.OrdinalIgnoreCase) ? "application/json" : string.Join(",", accepts);
        }

        /// <summary>
        /// Picks the Content-Type header: JSON when offered, else the first type; null when none is offered.
        /// </summary>
        public static string? SelectHeaderContentType(params string[] contentTypes)
        {
            if (contentTypes.Length == 0)
                return null;

            return contentTypes.Contains("application/json", StringComparer.OrdinalIgnoreCase) ? "application/json" : contentTypes[0];
        }

        /// <summary>
        /// Writes a parameter as text in the invariant culture; the format applies to dates only.
        /// </summary>
        public static string ParameterToString(object obj, string format)
        {
            if (obj is DateTime dateTime)
                return dateTime.ToString(format, CultureInfo.InvariantCulture);

            if (obj is DateTimeOffset dateTimeOffset)
                return dateTimeOffset.ToString(format, CultureInfo.InvariantCulture);

            return Convert.ToString(obj, CultureInfo.InvariantCulture) ?? string.Empty;
        }
    }
}
