using System;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Http;
using WELRETEC.ClientAPI.Client;
using WELRETEC.ClientAPI.Model;
using ApiResponse = WELRETEC.ClientAPI.Client.ApiResponse;

namespace WELRETEC.ClientAPI.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class DefaultApi : IDefaultApi
    {
        /// <summary>
        /// A container for the an ApiResponse that represents an ClientOrdersZonesPost 200 OK response.
        /// </summary>
        public partial class ClientOrdersZonesPostApiResponse : ApiResponse, IClientOrdersZonesPostApiResponse
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="ClientOrdersZonesPostApiResponse" /> class.
            /// </summary>
            public ClientOrdersZonesPostApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientOrdersZonesPostApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is used only to report read failures from TryOk. It must not be null:
                // LogError on a null logger throws from inside the catch block, and that exception
                // escapes TryOk instead of being logged.
                Logger = logger;
            }

            /// <summary>
            /// returns true if a successful response is received.
            /// </summary>

            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Deserializes the Json response and gets the <see cref="ClientOrdersZonesPost200Response" /> object.
            /// </summary>
            /// <returns><see cref="ClientOrdersZonesPost200Response" /></returns>
            public ClientOrdersZonesPost200Response Ok()
            {
                // Only an exact 200 is read. Any other status, including other 2xx codes such as
                // 201 or 204, returns null without touching RawContent. A 200 whose body does not
                // fit this model throws here instead of returning null.
                return IsOk ? JsonSerializer.Deserialize<ClientOrdersZonesPost200Response>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to deserialize the Json response and gets the <see cref="ClientOrdersZonesPost200Response" /> object, returns a value that indicates whether the deserialization was successful.
            /// </summary>
            public bool TryOk(out ClientOrdersZonesPost200Response result)
            {
                // The out parameter is set before the try so that the caller still gets null when
                // Ok throws. In that case the assignment inside the try never completes.
                result = null;

                // Every exception from reading is caught, not only JSON errors. A null RawContent,
                // which the serializer rejects with ArgumentNullException, also ends as a logged
                // false.
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // OK is passed because Ok deserializes only a 200 body, so no other status can
                    // reach this catch.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False covers three cases that the return value alone cannot tell apart. The
                // status was not 200 (nothing logged), the body failed to read (logged), or a 200
                // body was the JSON literal null (nothing logged).
                return result != null;
            }

            /// <summary>
            /// Logs an error that occurred while attempting to deserialize the response.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // "{code}" is a message-template placeholder. The status goes into the log entry
                // as a structured property named code as well as into the text, and the exception
                // is attached with its stack trace.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A container for the an ApiResponse that represents an ClientReportsDateDeliveryGet 200 OK response.
        /// </summary>
        public class ClientReportsDateDeliveryGetApiResponse : ApiResponse, IClientReportsDateDeliveryGetApiResponse
        {
            /// <summary>
            /// The <see cref="ILogger" />
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientReportsDateDeliveryGetApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="ClientReportsDateDeliveryGetApiResponse" /> class.
            /// </summary>
            public ClientReportsDateDeliveryGetApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientReportsDateDeliveryGetApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Same rule as the other responses: a null logger makes the error path in TryOk
                // throw instead of log.
                Logger = logger;
                // The body was buffered when it was read as text, so its bytes are still there to
                // copy.
                _contentBytes = httpResponseMessage.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// The bytes of the file, exactly as the server sent them.
            /// </summary>
            private readonly byte[] _contentBytes;

            /// <summary>
            /// returns true if a successful response is received.
            /// </summary>

            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Gets the file the server sent as a <see cref="System.IO.Stream" />.
            /// </summary>
            /// <returns><see cref="System.IO.Stream" /></returns>
            public System.IO.Stream Ok()
            {
                return IsOk ? new System.IO.MemoryStream(_contentBytes, false) : null;
            }

            /// <summary>
            /// Tries to get the file the server sent as a <see cref="System.IO.Stream" />, returns a value that indicates whether that was successful.
            /// </summary>
            public bool TryOk(out System.IO.Stream result)
            {
                // This stays null when Ok throws, because the assignment inside the try never
                // completes.
                result = null;

                try
                {
                    // Ok returns null for a status other than 200 without throwing. Such a
                    // response reaches the return with no log entry.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // The status is always OK here, since only a 200 body is ever read.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True only for a 200 whose body read into a non-null value.
                return result != null;
            }

            /// <summary>
            /// Logs an error that occurred while attempting to deserialize the response.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Logged at Error level. A bad 200 body is reported, but TryOk never rethrows it.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A container for the an ApiResponse that represents an ClientReportsDateRouteslistGet 200 OK response.
        /// </summary>
        public class ClientReportsDateRouteslistGetApiResponse : ApiResponse, IClientReportsDateRouteslistGetApiResponse
        {
            /// <summary>
            /// The <see cref="ILogger" />
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientReportsDateRouteslistGetApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="ClientReportsDateRouteslistGetApiResponse" /> class.
            /// </summary>
            public ClientReportsDateRouteslistGetApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientReportsDateRouteslistGetApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger must be non-null for a failed read to be logged rather than thrown
                // out of TryOk.
                Logger = logger;
                // The body was buffered when it was read as text, so its bytes are still there to
                // copy.
                _contentBytes = httpResponseMessage.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// The bytes of the file, exactly as the server sent them.
            /// </summary>
            private readonly byte[] _contentBytes;

            /// <summary>
            /// returns true if a successful response is received.
            /// </summary>

            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Gets the file the server sent as a <see cref="System.IO.Stream" />.
            /// </summary>
            /// <returns><see cref="System.IO.Stream" /></returns>
            public System.IO.Stream Ok()
            {
                return IsOk ? new System.IO.MemoryStream(_contentBytes, false) : null;
            }

            /// <summary>
            /// Tries to get the file the server sent as a <see cref="System.IO.Stream" />, returns a value that indicates whether that was successful.
            /// </summary>
            public bool TryOk(out System.IO.Stream result)
            {
                result = null;

                try
                {
                    // A non-200 status returns null here without throwing, so nothing is logged
                    // for it.
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False is returned both for a non-200 status and for a body that could not be
                // read. Only the second is logged.
                return result != null;
            }

            /// <summary>
            /// Logs an error that occurred while attempting to deserialize the response.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A container for the an ApiResponse that represents an ClientRoutesByIdRouteIdGet 200 OK response.
        /// </summary>
        public class ClientRoutesByIdRouteIdGetApiResponse : ApiResponse, IClientRoutesByIdRouteIdGetApiResponse
        {
            /// <summary>
            /// The <see cref="ILogger" />
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientRoutesByIdRouteIdGetApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="ClientRoutesByIdRouteIdGetApiResponse" /> class.
            /// </summary>
            public ClientRoutesByIdRouteIdGetApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientRoutesByIdRouteIdGetApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// returns true if a successful response is received.
            /// </summary>

            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Deserializes the Json response and gets the <see cref="ClientRoutesByIdRouteIdGet200Response" /> object.
            /// </summary>
            /// <returns><see cref="ClientRoutesByIdRouteIdGet200Response" /></returns>
            public ClientRoutesByIdRouteIdGet200Response Ok()
            {
                // A body that is just the JSON null gives a null result while IsOk is true.
                // Callers that test only IsOk can still receive null.
                return IsOk ? JsonSerializer.Deserialize<ClientRoutesByIdRouteIdGet200Response>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to deserialize the Json response and gets the <see cref="ClientRoutesByIdRouteIdGet200Response" /> object, returns a value that indicates whether the deserialization was successful.
            /// </summary>
            public bool TryOk(out ClientRoutesByIdRouteIdGet200Response result)
            {
                // Assigned first because an out parameter must be set on every path, including the
                // one where Ok throws.
                result = null;

                try
                {
                    // Any exception from Ok is swallowed after logging, so TryOk does not throw
                    // for a bad body.
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True means a 200 with a non-null model. False does not say which of the failure
                // cases occurred.
                return result != null;
            }

            /// <summary>
            /// Logs an error that occurred while attempting to deserialize the response.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The exception is passed to the logger so its details reach the log entry; the
                // message text alone names only the status.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A container for the an ApiResponse that represents an ClientRoutesDateCountPost 200 OK response.
        /// </summary>
        public class ClientRoutesDateCountPostApiResponse : ApiResponse, IClientRoutesDateCountPostApiResponse
        {
            /// <summary>
            /// The <see cref="ILogger" />
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientRoutesDateCountPostApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="ClientRoutesDateCountPostApiResponse" /> class.
            /// </summary>
            public ClientRoutesDateCountPostApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientRoutesDateCountPostApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger must be non-null. Otherwise the logging call in the catch throws and
                // TryOk fails instead of returning false.
                Logger = logger;
            }

            /// <summary>
            /// returns true if a successful response is received.
            /// </summary>

            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Deserializes the Json response and gets the <see cref="WELRETEC.ClientAPI.Model.ApiResponse" /> object.
            /// </summary>
            /// <returns><see cref="WELRETEC.ClientAPI.Model.ApiResponse" /></returns>
            public WELRETEC.ClientAPI.Model.ApiResponse Ok()
            {
                // The return type is written fully qualified because ApiResponse in this file is
                // the alias for the client-side base class of this response. The unqualified name
                // would resolve to that base class, not the model.
                return IsOk ? JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ApiResponse>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to deserialize the Json response and gets the <see cref="WELRETEC.ClientAPI.Model.ApiResponse" /> object, returns a value that indicates whether the deserialization was successful.
            /// </summary>
            public bool TryOk(out WELRETEC.ClientAPI.Model.ApiResponse result)
            {
                // Set before the try so a throwing read still leaves the caller with null.
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // OK is the only status that can reach this point, because Ok reads nothing
                    // for any other status.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False for a non-200 status, for a body that failed to read, and for a 200 body
                // that is the JSON null.
                return result != null;
            }

            /// <summary>
            /// Logs an error that occurred while attempting to deserialize the response.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A container for the an ApiResponse that represents an ClientRoutesDateCourierAppendPost 200 OK response.
        /// </summary>
        public class ClientRoutesDateCourierAppendPostApiResponse : ApiResponse, IClientRoutesDateCourierAppendPostApiResponse
        {
            /// <summary>
            /// The <see cref="ILogger" />
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientRoutesDateCourierAppendPostApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="ClientRoutesDateCourierAppendPostApiResponse" /> class.
            /// </summary>
            public ClientRoutesDateCourierAppendPostApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientRoutesDateCourierAppendPostApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // A null logger makes the error path throw from inside the catch.
                Logger = logger;
            }

            /// <summary>
            /// returns true if a successful response is received.
            /// </summary>

            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Deserializes the Json response and gets the <see cref="WELRETEC.ClientAPI.Model.ApiResponse" /> object.
            /// </summary>
            /// <returns><see cref="WELRETEC.ClientAPI.Model.ApiResponse" /></returns>
            public WELRETEC.ClientAPI.Model.ApiResponse Ok()
            {
                // The fully qualified model type keeps the alias ApiResponse, which names the base
                // class, from taking its place. The body is read only for an exact 200.
                return IsOk ? JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ApiResponse>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to deserialize the Json response and gets the <see cref="WELRETEC.ClientAPI.Model.ApiResponse" /> object, returns a value that indicates whether the deserialization was successful.
            /// </summary>
            public bool TryOk(out WELRETEC.ClientAPI.Model.ApiResponse result)
            {
                result = null;

                try
                {
                    // A non-200 status yields null here without an exception, so it is never
                    // logged.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Reached only for a 200 whose body failed to read, so the logged status is
                    // always OK.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // Only a 200 with a non-null model counts as success.
                return result != null;
            }

            /// <summary>
            /// Logs an error that occurred while attempting to deserialize the response.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A container for the an ApiResponse that represents an ClientRoutesDateCourierCleanPost 200 OK response.
        /// </summary>
        public class ClientRoutesDateCourierCleanPostApiResponse : ApiResponse, IClientRoutesDateCourierCleanPostApiResponse
        {
            /// <summary>
            /// The <see cref="ILogger" />
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientRoutesDateCourierCleanPostApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="ClientRoutesDateCourierCleanPostApiResponse" /> class.
            /// </summary>
            public ClientRoutesDateCourierCleanPostApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientRoutesDateCourierCleanPostApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger must be set for read failures to be logged rather than thrown.
                Logger = logger;
            }

            /// <summary>
            /// returns true if a successful response is received.
            /// </summary>

            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Deserializes the Json response and gets the <see cref="WELRETEC.ClientAPI.Model.ApiResponse" /> object.
            /// </summary>
            /// <returns><see cref="WELRETEC.ClientAPI.Model.ApiResponse" /></returns>
            public WELRETEC.ClientAPI.Model.ApiResponse Ok()
            {
                // Read as the model ApiResponse, not the base class of the same short name, and
                // only for an exact 200. Other 2xx codes give null.
                return IsOk ? JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ApiResponse>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to deserialize the Json response and gets the <see cref="WELRETEC.ClientAPI.Model.ApiResponse" /> object, returns a value that indicates whether the deserialization was successful.
            /// </summary>
            public bool TryOk(out WELRETEC.ClientAPI.Model.ApiResponse result)
            {
                result = null;

                try
                {
                    // Exceptions from the serializer, including a null RawContent, end in the
                    // catch below.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // The status is fixed to OK because no other status is ever deserialized.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False here can mean either no 200 or a failed read; only the failed read leaves
                // a log entry.
                return result != null;
            }

            /// <summary>
            /// Logs an error that occurred while attempting to deserialize the response.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A container for the an ApiResponse that represents an ClientRoutesDateCourierCountPost 200 OK response.
        /// </summary>
        public class ClientRoutesDateCourierCountPostApiResponse : ApiResponse, IClientRoutesDateCourierCountPostApiResponse
        {
            /// <summary>
            /// The <see cref="ILogger" />
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientRoutesDateCourierCountPostApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="ClientRoutesDateCourierCountPostApiResponse" /> class.
            /// </summary>
            public ClientRoutesDateCourierCountPostApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientRoutesDateCourierCountPostApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Same logger requirement: non-null, or the catch in TryOk throws.
                Logger = logger;
            }

            /// <summary>
            /// returns true if a successful response is received.
            /// </summary>

            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Deserializes the Json response and gets the <see cref="WELRETEC.ClientAPI.Model.ApiResponse" /> object.
            /// </summary>
            /// <returns><see cref="WELRETEC.ClientAPI.Model.ApiResponse" /></returns>
            public WELRETEC.ClientAPI.Model.ApiResponse Ok()
            {
                // A 200 body that does not match the model throws, while a non-200 status returns
                // null. TryOk folds both into false.
                return IsOk ? JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ApiResponse>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to deserialize the Json response and gets the <see cref="WELRETEC.ClientAPI.Model.ApiResponse" /> object, returns a value that indicates whether the deserialization was successful.
            /// </summary>
            public bool TryOk(out WELRETEC.ClientAPI.Model.ApiResponse result)
            {
                result = null;

                try
                {
                    // Ok does not throw for a non-200 status; it just returns null.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Only a failed read of a 200 body comes here.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // A 200 whose body is the JSON null also returns false, without a log entry.
                return result != null;
            }

            /// <summary>
            /// Logs an error that occurred while attempting to deserialize the response.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A container for the an ApiResponse that represents an ClientRoutesDateCouriersGet 200 OK response.
        /// </summary>
        public class ClientRoutesDateCouriersGetApiResponse : ApiResponse, IClientRoutesDateCouriersGetApiResponse
        {
            /// <summary>
            /// The <see cref="ILogger" />
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientRoutesDateCouriersGetApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="ClientRoutesDateCouriersGetApiResponse" /> class.
            /// </summary>
            public ClientRoutesDateCouriersGetApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientRoutesDateCouriersGetApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger must not be null, or a failed read throws out of TryOk.
                Logger = logger;
            }

            /// <summary>
            /// returns true if a successful response is received.
            /// </summary>

            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Deserializes the Json response and gets the <see cref="ClientCouriersGet200Response" /> object.
            /// </summary>
            /// <returns><see cref="ClientCouriersGet200Response" /></returns>
            public ClientCouriersGet200Response Ok()
            {
                // This reads into ClientCouriersGet200Response, the model named after another
                // operation. Any change to that model changes what this response yields as well.
                return IsOk ? JsonSerializer.Deserialize<ClientCouriersGet200Response>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to deserialize the Json response and gets the <see cref="ClientCouriersGet200Response" /> object, returns a value that indicates whether the deserialization was successful.
            /// </summary>
            public bool TryOk(out ClientCouriersGet200Response result)
            {
                result = null;

                try
                {
                    // A non-200 status gives null here without an exception.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // The status is always OK here because nothing else is deserialized.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True only when a 200 body read into a non-null courier model.
                return result != null;
            }

            /// <summary>
            /// Logs an error that occurred while attempting to deserialize the response.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The exception goes with the entry, so the cause of the failed read is kept in
                // the log.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A container for the an ApiResponse that represents an ClientRoutesDateCouriersPost 200 OK response.
        /// </summary>
        public class ClientRoutesDateCouriersPostApiResponse : ApiResponse, IClientRoutesDateCouriersPostApiResponse
        {
            /// <summary>
            /// The <see cref="ILogger" />
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientRoutesDateCouriersPostApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="ClientRoutesDateCouriersPostApiResponse" /> class.
            /// </summary>
            public ClientRoutesDateCouriersPostApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientRoutesDateCouriersPostApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // A null logger makes the logging call in the catch throw instead of record the
                // failure.
                Logger = logger;
            }

            /// <summary>
            /// returns true if a successful response is received.
            /// </summary>

            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Deserializes the Json response and gets the <see cref="WELRETEC.ClientAPI.Model.ApiResponse" /> object.
            /// </summary>
            /// <returns><see cref="WELRETEC.ClientAPI.Model.ApiResponse" /></returns>
            public WELRETEC.ClientAPI.Model.ApiResponse Ok()
            {
                // Only an exact 200 is read; everything else, 2xx or not, gives null. The fully
                // qualified name avoids the alias for the base class.
                return IsOk ? JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ApiResponse>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to deserialize the Json response and gets the <see cref="WELRETEC.ClientAPI.Model.ApiResponse" /> object, returns a value that indicates whether the deserialization was successful.
            /// </summary>
            public bool TryOk(out WELRETEC.ClientAPI.Model.ApiResponse result)
            {
                result = null;

                try
                {
                    // Exceptions from reading are caught below; a non-200 status returns null
                    // without one.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Reached only for a 200 body that failed to read.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False does not tell a non-200 status apart from a failed read; check IsOk to
                // separate them.
                return result != null;
            }

            /// <summary>
            /// Logs an error that occurred while attempting to deserialize the response.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A container for the an ApiResponse that represents an ClientRoutesDateGet 200 OK response.
        /// </summary>
        public class ClientRoutesDateGetApiResponse : ApiResponse, IClientRoutesDateGetApiResponse
        {
            /// <summary>
            /// The <see cref="ILogger" />
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientRoutesDateGetApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="ClientRoutesDateGetApiResponse" /> class.
            /// </summary>
            public ClientRoutesDateGetApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientRoutesDateGetApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger must be non-null for the catch in TryOk to log rather than throw.
                Logger = logger;
            }

            /// <summary>
            /// returns true if a successful response is received.
            /// </summary>

            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Deserializes the Json response and gets the <see cref="ClientRoutesDateGet200Response" /> object.
            /// </summary>
            /// <returns><see cref="ClientRoutesDateGet200Response" /></returns>
            public ClientRoutesDateGet200Response Ok()
            {
                // A 200 whose body is the JSON null returns null with IsOk true. A malformed 200
                // body throws.
                return IsOk ? JsonSerializer.Deserialize<ClientRoutesDateGet200Response>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to deserialize the Json response and gets the <see cref="ClientRoutesDateGet200Response" /> object, returns a value that indicates whether the deserialization was successful.
            /// </summary>
            public bool TryOk(out ClientRoutesDateGet200Response result)
            {
                // This must be set before the try, because a throwing read never reaches the
                // assignment below.
                result = null;

                try
                {
                    // No exception is raised for a non-200 status; the result is simply null.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // OK is the only status whose body is ever read, so it is the one logged.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True only for a 200 with a non-null route model.
                return result != null;
            }

            /// <summary>
            /// Logs an error that occurred while attempting to deserialize the response.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A container for the an ApiResponse that represents an ClientSuppliersCityIdGet 200 OK response.
        /// </summary>
        public class ClientSuppliersCityIdGetApiResponse : ApiResponse, IClientSuppliersCityIdGetApiResponse
        {
            /// <summary>
            /// The <see cref="ILogger" />
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientSuppliersCityIdGetApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="ClientSuppliersCityIdGetApiResponse" /> class.
            /// </summary>
            public ClientSuppliersCityIdGetApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientSuppliersCityIdGetApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger must be non-null, or a failed read escapes TryOk as an exception.
                Logger = logger;
            }

            /// <summary>
            /// returns true if a successful response is received.
            /// </summary>

            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Deserializes the Json response and gets the <see cref="ClientSuppliersGet200Response" /> object.
            /// </summary>
            /// <returns><see cref="ClientSuppliersGet200Response" /></returns>
            public ClientSuppliersGet200Response Ok()
            {
                // This shares ClientSuppliersGet200Response with ClientSuppliersGetApiResponse, so
                // both answers must fit one shape. Changing the model affects both.
                return IsOk ? JsonSerializer.Deserialize<ClientSuppliersGet200Response>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to deserialize the Json response and gets the <see cref="ClientSuppliersGet200Response" /> object, returns a value that indicates whether the deserialization was successful.
            /// </summary>
            public bool TryOk(out ClientSuppliersGet200Response result)
            {
                result = null;

                try
                {
                    // A non-200 status yields null here without throwing.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Only a 200 body that failed to read reaches this call.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False covers a non-200 status, a failed read, and a JSON null body.
                return result != null;
            }

            /// <summary>
            /// Logs an error that occurred while attempting to deserialize the response.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Logged at Error level with the exception attached. TryOk still returns normally.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A container for the an ApiResponse that represents an ClientSuppliersGet 200 OK response.
        /// </summary>
        public class ClientSuppliersGetApiResponse : ApiResponse, IClientSuppliersGetApiResponse
        {
            /// <summary>
            /// The <see cref="ILogger" />
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientSuppliersGetApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="ClientSuppliersGetApiResponse" /> class.
            /// </summary>
            public ClientSuppliersGetApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientSuppliersGetApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Same requirement as the other responses: the logger must not be null.
                Logger = logger;
            }

            /// <summary>
            /// returns true if a successful response is received.
            /// </summary>

            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Deserializes the Json response and gets the <see cref="ClientSuppliersGet200Response" /> object.
            /// </summary>
            /// <returns><see cref="ClientSuppliersGet200Response" /></returns>
            public ClientSuppliersGet200Response Ok()
            {
                // This is the same model as the city-filtered supplier response. It is read only
                // for an exact 200.
                return IsOk ? JsonSerializer.Deserialize<ClientSuppliersGet200Response>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to deserialize the Json response and gets the <see cref="ClientSuppliersGet200Response" /> object, returns a value that indicates whether the deserialization was successful.
            /// </summary>
            public bool TryOk(out ClientSuppliersGet200Response result)
            {
                result = null;

                try
                {
                    // A non-200 status returns null without an exception, so it is not logged.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // The status is fixed to OK because nothing else is deserialized.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True only for a 200 with a non-null supplier model.
                return result != null;
            }

            /// <summary>
            /// Logs an error that occurred while attempting to deserialize the response.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A container for the an ApiResponse that represents an ClientSuppliersPost 200 OK response.
        /// </summary>
        public class ClientSuppliersPostApiResponse : ApiResponse, IClientSuppliersPostApiResponse
        {
            /// <summary>
            /// The <see cref="ILogger" />
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientSuppliersPostApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="ClientSuppliersPostApiResponse" /> class.
            /// </summary>
            public ClientSuppliersPostApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientSuppliersPostApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // A null logger makes the catch in TryOk throw instead of log.
                Logger = logger;
            }

            /// <summary>
            /// returns true if a successful response is received.
            /// </summary>

            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Deserializes the Json response and gets the <see cref="WELRETEC.ClientAPI.Model.ApiResponse" /> object.
            /// </summary>
            /// <returns><see cref="WELRETEC.ClientAPI.Model.ApiResponse" /></returns>
            public WELRETEC.ClientAPI.Model.ApiResponse Ok()
            {
                // Read as the model ApiResponse, which is why the fully qualified name is needed
                // next to the alias for the base class. Only an exact 200 is read.
                return IsOk ? JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ApiResponse>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to deserialize the Json response and gets the <see cref="WELRETEC.ClientAPI.Model.ApiResponse" /> object, returns a value that indicates whether the deserialization was successful.
            /// </summary>
            public bool TryOk(out WELRETEC.ClientAPI.Model.ApiResponse result)
            {
                result = null;

                try
                {
                    // Serializer exceptions, including the one for a null RawContent, are caught
                    // below.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Reached only when a 200 body could not be read.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False for a non-200 status, a failed read, or a JSON null body.
                return result != null;
            }

            /// <summary>
            /// Logs an error that occurred while attempting to deserialize the response.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A container for the an ApiResponse that represents an ClientSuppliersSupplierIdDelete 200 OK response.
        /// </summary>
        public class ClientSuppliersSupplierIdDeleteApiResponse : ApiResponse, IClientSuppliersSupplierIdDeleteApiResponse
        {
            /// <summary>
            /// The <see cref="ILogger" />
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientSuppliersSupplierIdDeleteApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="ClientSuppliersSupplierIdDeleteApiResponse" /> class.
            /// </summary>
            public ClientSuppliersSupplierIdDeleteApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientSuppliersSupplierIdDeleteApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger must be non-null for failed reads to be logged.
                Logger = logger;
            }

            /// <summary>
            /// returns true if a successful response is received.
            /// </summary>

            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Deserializes the Json response and gets the <see cref="WELRETEC.ClientAPI.Model.ApiResponse" /> object.
            /// </summary>
            /// <returns><see cref="WELRETEC.ClientAPI.Model.ApiResponse" /></returns>
            public WELRETEC.ClientAPI.Model.ApiResponse Ok()
            {
                // The delete answer is read only when the status is exactly 200. A 204 or any
                // other status gives null.
                return IsOk ? JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ApiResponse>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to deserialize the Json response and gets the <see cref="WELRETEC.ClientAPI.Model.ApiResponse" /> object, returns a value that indicates whether the deserialization was successful.
            /// </summary>
            public bool TryOk(out WELRETEC.ClientAPI.Model.ApiResponse result)
            {
                result = null;

                try
                {
                    // For a non-200 status this returns null without throwing, and nothing is
                    // logged.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // OK is logged because no other status is ever deserialized.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // Only a 200 with a non-null model counts as success.
                return result != null;
            }

            /// <summary>
            /// Logs an error that occurred while attempting to deserialize the response.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A container for the an ApiResponse that represents an ClientWarehousesGet 200 OK response.
        /// </summary>
        public partial class ClientWarehousesGetApiResponse : ApiResponse, IClientWarehousesGetApiResponse
        {
            /// <summary>
            /// The <see cref="ILogger" />
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientWarehousesGetApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="ClientWarehousesGetApiResponse" /> class.
            /// </summary>
            public ClientWarehousesGetApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientWarehousesGetApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is stored as given. If it is used to log a read failure, it must not
                // be null, because logging on a null logger throws.
                Logger = logger;
            }

            /// <summary>
            /// returns true if a successful response is received.
            /// </summary>

            public bool IsOk => HttpStatusCode.OK == StatusCode;
        }
    }
}
