using System.Text.Json;

namespace WELRETEC.ClientAPI.Client
{
    /// <summary>
    /// Hands the JSON options, with the model converters, to the Api classes.
    /// </summary>
    public class JsonSerializerOptionsProvider
    {
        /// <summary>
        /// The options every request and response is written and read with.
        /// </summary>
        public JsonSerializerOptions Options { get; }

        /// <summary>
        /// Provides the given options.
        /// </summary>
        public JsonSerializerOptionsProvider(JsonSerializerOptions options)
        {
            Options = options;
        }
    }
}
