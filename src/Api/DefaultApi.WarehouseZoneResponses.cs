#nullable enable
using System;
using Microsoft.Extensions.Logging;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Channels;
using WELRETEC.ClientAPI.Client;
using WELRETEC.ClientAPI.Model;
using Microsoft.Extensions.Hosting;

namespace WELRETEC.ClientAPI.Api 
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class DefaultApi : IDefaultApi
    {
        #region ApiResponses

        /// <summary>
        /// Successful operation
        /// </summary>
        public partial class ClientWarehousesGetApiResponse : Client.ApiResponse, IClientWarehousesGetApiResponse
        {
            /// <summary>
            /// Returns the data if the statuscode indicates successful, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public ClientWarehousesGet200Response? Ok()
            {                
                // Any status other than 200, including other 2xx codes, returns null here without
                // reading the body. The return value alone therefore cannot tell a non-OK reply
                // from a JSON null payload.
                if (!IsOk) 
                    return null;

                // Parsing uses the options captured at construction. A body holding the JSON
                // literal null also yields null, while malformed JSON throws instead of returning
                // null.
                return JsonSerializer.Deserialize<ClientWarehousesGet200Response>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize the response content and returns status and data
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk(out ClientWarehousesGet200Response? result)
            {
                // The out value is cleared first so it stays null on every path that does not end
                // in a successful parse.
                result = null;

                // Exceptions from Ok are caught here, so TryOk does not throw for a bad body. The
                // failure shows only as the log entry below.
                try
                {
                    result = Ok();
                }
                catch (Exception e) 
                {
                    // The status passed is always OK, because Ok parses only when IsOk holds, so
                    // any exception reaching here came from a 200 reply.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False covers three cases: a non-200 status, a JSON null body, and a body that
                // failed to parse.
                return result != null;
            }

            /// <summary>
            /// This logs at error level, with the status as a structured value named code.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Successful operation
        /// </summary>
        public class ClientWarehousesIdDeleteApiResponse : Client.ApiResponse, IClientWarehousesIdDeleteApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<ClientWarehousesIdDeleteApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="Client.ApiResponse" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ClientWarehousesIdDeleteApiResponse(ILogger<ClientWarehousesIdDeleteApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) 
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is kept only for reporting deserialization failures from TryOk.
                Logger = logger;
            }

            /// <summary>
            /// True if the response statuscode indicates successful
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if the statuscode indicates successful, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public Model.ApiResponse? Ok()
            {                
                // Only an exact 200 counts as success; a 201 or 204 returns null without parsing.
                if (!IsOk) 
                    return null;

                // A null RawContent or invalid JSON throws here; only TryOk turns that into a
                // false result.
                return JsonSerializer.Deserialize<Model.ApiResponse>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize the response content and returns status and data
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk(out Model.ApiResponse? result)
            {
                // The out value starts as null so a caught exception leaves nothing half-built for
                // the caller.
                result = null;

                // Parse errors are absorbed here and reported through the logger instead of
                // reaching the caller.
                try
                {
                    result = Ok();
                }
                catch (Exception e) 
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // A true result guarantees a non-null value; false does not say which of the
                // failure cases occurred.
                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Successful operation
        /// </summary>
        public class ClientWarehousesPostApiResponse : Client.ApiResponse, IClientWarehousesPostApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<ClientWarehousesPostApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="Client.ApiResponse" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ClientWarehousesPostApiResponse(ILogger<ClientWarehousesPostApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) 
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is stored for use by the deserialization error handler only.
                Logger = logger;
            }

            /// <summary>
            /// True if the response statuscode indicates successful
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if the statuscode indicates successful, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public ClientCouriersPost200Response? Ok()
            {                
                // A non-200 reply short-circuits to null, and the body is left unparsed.
                if (!IsOk) 
                    return null;

                // This create call shares its response model with the courier create call, so the
                // body is parsed as that shared type.
                return JsonSerializer.Deserialize<ClientCouriersPost200Response>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize the response content and returns status and data
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk(out ClientCouriersPost200Response? result)
            {
                result = null;

                try
                {
                    // Ok can throw only on a 200 reply, because other statuses return before
                    // parsing.
                    result = Ok();
                }
                catch (Exception e) 
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // Success means the reply was 200 and the body parsed to a non-null object.
                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Successful operation
        /// </summary>
        public class ClientZonesBySupplierIdSupplierIdGetApiResponse : Client.ApiResponse, IClientZonesBySupplierIdSupplierIdGetApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<ClientZonesBySupplierIdSupplierIdGetApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="Client.ApiResponse" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ClientZonesBySupplierIdSupplierIdGetApiResponse(ILogger<ClientZonesBySupplierIdSupplierIdGetApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) 
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is held only so failed parses can be logged with their status code.
                Logger = logger;
            }

            /// <summary>
            /// True if the response statuscode indicates successful
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if the statuscode indicates successful, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public ClientOrdersZonesPost200Response? Ok()
            {                
                // Any status other than 200 returns null before the body is touched.
                if (!IsOk) 
                    return null;

                // The body is parsed as the zone list model that the city lookup also uses.
                return JsonSerializer.Deserialize<ClientOrdersZonesPost200Response>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize the response content and returns status and data
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk(out ClientOrdersZonesPost200Response? result)
            {
                result = null;

                try
                {
                    // Exceptions thrown while parsing are caught below and logged, not rethrown.
                    result = Ok();
                }
                catch (Exception e) 
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False when the status was not 200, the body was JSON null, or parsing failed.
                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Successful operation
        /// </summary>
        public class ClientZonesCityIdGetApiResponse : Client.ApiResponse, IClientZonesCityIdGetApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<ClientZonesCityIdGetApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="Client.ApiResponse" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ClientZonesCityIdGetApiResponse(ILogger<ClientZonesCityIdGetApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) 
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is stored only for reporting deserialization errors.
                Logger = logger;
            }

            /// <summary>
            /// True if the response statuscode indicates successful
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if the statuscode indicates successful, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public ClientOrdersZonesPost200Response? Ok()
            {                
                // Only an exact 200 status leads to parsing; everything else gives null.
                if (!IsOk) 
                    return null;

                // The body is parsed as the same zone list model as the supplier lookup.
                return JsonSerializer.Deserialize<ClientOrdersZonesPost200Response>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize the response content and returns status and data
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk(out ClientOrdersZonesPost200Response? result)
            {
                result = null;

                try
                {
                    // Any exception here comes from parsing a 200 body, since other statuses
                    // return earlier.
                    result = Ok();
                }
                catch (Exception e) 
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // A true result means a parsed, non-null zone list is in result.
                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        #endregion ApiResponses
    }
}
