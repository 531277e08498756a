using System;
using System.Collections.Generic;
using System.Text.Json;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using WELRETEC.ClientAPI.Client;
using WELRETEC.ClientAPI.Model;
using System.Diagnostics.CodeAnalysis;

namespace WELRETEC.ClientAPI.Api {
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class DefaultApi : IDefaultApi
    {
        /// <summary>
        /// Get cities list with client orders by creator.
        /// </summary>
        /// <exception cref="System.Net.Http.HttpRequestException">Thrown when fails to make API call.</exception>

        public partial class ClientCitiesGetApiResponse : WELRETEC.ClientAPI.Client.ApiResponse, IClientCitiesGetApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientCitiesGetApiResponse> Logger { get; }

            /// <summary>
            /// constructing
            /// </summary>
            public ClientCitiesGetApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientCitiesGetApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if status code is OK (default)
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if status code is OK (default), else null.
            /// </summary>
            public WELRETEC.ClientAPI.Model.ClientCitiesGet200Response? Ok()
            {
                if (!IsOk)
                {
                    return default;
                }

                return System.Text.Json.JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ClientCitiesGet200Response>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be converted to type OK
            /// </summary>
            public bool TryOk(out WELRETEC.ClientAPI.Model.ClientCitiesGet200Response result)
            {
                // Presetting null guarantees a defined out value on every path, including the
                // catch path.
                result = null;
                try
                {
                    // Ok runs inside the try so that a malformed or empty 200 body becomes a
                    // logged false and is not thrown to the caller.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // The exception is swallowed once it has been logged, so TryOk never throws
                    // for a bad body. OK is passed because deserialization is attempted only for a
                    // 200.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // A null result covers both outcomes that TryOk does not distinguish: Ok declined
                // because the status was not 200, or deserialization threw and was logged. Callers
                // needing the reason must check IsOk separately.
                return result != null;
            }

            /// <param name="exception">The <see cref="Exception" /> that was encountered while deserializing the ApiResponse into Object or some other type./</param>
            /// <param name="httpStatusCode">The http status code in which the error occurred.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The log call carries the exception object itself, so its stack trace and message
                // reach the log. The raw body text is not included.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// courier zones Выдача информации по зонам курьера. 
        /// </summary>
        /// <exception cref="System.Net.Http.HttpRequestException">Thrown when fails to make API call.</exception>

        public class ClientCouriersCourierIdZonesGetApiResponse : WELRETEC.ClientAPI.Client.ApiResponse, IClientCouriersCourierIdZonesGetApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientCouriersCourierIdZonesGetApiResponse> Logger
            {
                get;
            }

            /// <summary>
            /// constructing
            /// </summary>
            /// <param name="logger">logger</param>
            /// <param name="rawContent">rawContent</param> 
            /// <param name="path">path</param> 
            /// <param name="requestedAt">requestedAt</param> 
            /// <param name="jsonSerializerOptions">jsonSerializerOptions</param> 

            public ClientCouriersCourierIdZonesGetApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientCouriersCourierIdZonesGetApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is stored only for failure reporting in TryOk. The base class
                // receives all response data.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if status code is OK (default)
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if status code is OK (default)
            /// <br/>
            /// Returns null if status code is not OK.
            /// </summary>
            public WELRETEC.ClientAPI.Model.ClientOrdersZonesPost200Response? Ok()
            {
                // Non-200 responses stop here and return null, so error bodies are never parsed as
                // the success model.
                if (!IsOk)
                {
                    return default;
                }

                // This endpoint reads its 200 body into ClientOrdersZonesPost200Response, the same
                // model the zones POST endpoint uses. Changing that model changes what this call
                // accepts.
                return System.Text.Json.JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ClientOrdersZonesPost200Response>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be converted to type OK
            /// </summary>
            public bool TryOk(out WELRETEC.ClientAPI.Model.ClientOrdersZonesPost200Response? result)
            {
                // Presetting null keeps the out value defined when Ok throws partway.
                result = null;
                try
                {
                    // Exceptions from deserialization are contained here and turned into a logged
                    // false.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // OK is the only status that reaches deserialization, so it is the status
                    // reported for any failure.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // False means either a non-200 status or an unreadable or null body. The two are
                // not told apart here.
                return result != null;
            }

            /// <param name="exception">The <see cref="Exception" /> that was encountered while deserializing the ApiResponse into Object or some other type./</param>
            /// <param name="httpStatusCode">The http status code in which the error occurred.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The placeholder {code} becomes a structured property holding the status value.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// Установка зоны курьера Установка зоны курьеру, пералоигание заказов ( &lt;a target&#x3D;_blank href&#x3D;\&quot;/Content/Документация/Рекомендации%20работы%20с%20методом%20api_ClientCouriersCourierIdZonesPost.pdf\&quot;&gt;Инструкция&lt;/a&gt; ). По умолчанию без фильтра поставит для всех заказов в работе, по фильтрам ниже можно поставить определенные.
        /// </summary>
        /// <exception cref="System.Net.Http.HttpRequestException">Thrown when fails to make API call.</exception>

        public class ClientCouriersCourierIdZonesPostApiResponse : WELRETEC.ClientAPI.Client.ApiResponse, IClientCouriersCourierIdZonesPostApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientCouriersCourierIdZonesPostApiResponse> Logger
            {
                get;
            }

            /// <summary>
            /// constructing
            /// </summary>
            /// <param name="logger">logger</param>
            /// <param name="rawContent">rawContent</param> 
            /// <param name="path">path</param> 
            /// <param name="requestedAt">requestedAt</param> 
            /// <param name="jsonSerializerOptions">jsonSerializerOptions</param> 

            public ClientCouriersCourierIdZonesPostApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientCouriersCourierIdZonesPostApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Assigned once. The property has no setter, so this is its only value.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if status code is OK (default)
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if status code is OK (default)
            /// <br/>
            /// Returns null if status code is not OK.
            /// </summary>
            public WELRETEC.ClientAPI.Model.ApiResponse? Ok()
            {
                // Exactly 200 is required. A 201 or 204 also returns null.
                if (!IsOk)
                {
                    return default;
                }

                // Success bodies are read into the shared ApiResponse model. That model is the
                // same one returned by the courier delete and order delete calls.
                return System.Text.Json.JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ApiResponse>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be converted to type OK
            /// </summary>
            public bool TryOk(out WELRETEC.ClientAPI.Model.ApiResponse? result)
            {
                // The out value starts null so every failure path leaves it null.
                result = null;
                try
                {
                    // A throw from the serializer is caught below and does not reach the caller.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // OK is logged as the status because only a 200 body is ever deserialized.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // True only when a 200 body produced a non-null object.
                return result != null;
            }

            /// <param name="exception">The <see cref="Exception" /> that was encountered while deserializing the ApiResponse into Object or some other type./</param>
            /// <param name="httpStatusCode">The http status code in which the error occurred.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Logged at error level with the exception attached, so the stack trace is kept.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// couriers list.
        /// </summary>
        /// <exception cref="System.Net.Http.HttpRequestException">Thrown when fails to make API call.</exception>

        public class ClientCouriersGetApiResponse : WELRETEC.ClientAPI.Client.ApiResponse, IClientCouriersGetApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientCouriersGetApiResponse> Logger
            {
                get;
            }

            /// <summary>
            /// constructing
            /// </summary>
            /// <param name="logger">logger</param>
            /// <param name="rawContent">rawContent</param> 
            /// <param name="path">path</param> 
            /// <param name="requestedAt">requestedAt</param> 
            /// <param name="jsonSerializerOptions">jsonSerializerOptions</param> 

            public ClientCouriersGetApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientCouriersGetApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Only the logger is kept here. The remaining arguments go to the base class.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if status code is OK (default)
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if status code is OK (default)
            /// <br/>
            /// Returns null if status code is not OK.
            /// </summary>
            public WELRETEC.ClientAPI.Model.ClientCouriersGet200Response? Ok()
            {
                // On any status other than 200 the body is left unread and null is returned.
                if (!IsOk)
                {
                    return default;
                }

                // Deserialization uses the options handed to the base constructor. Naming and
                // converter behaviour therefore follow whatever the caller configured.
                return System.Text.Json.JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ClientCouriersGet200Response>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be converted to type OK
            /// </summary>
            public bool TryOk(out WELRETEC.ClientAPI.Model.ClientCouriersGet200Response? result)
            {
                // Preset so that a caught exception leaves a null result.
                result = null;
                try
                {
                    // Exceptions here are contained and logged, never rethrown.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // The status reported is always OK, since no other status gets this far.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // False on non-200, on a failed read, and on a JSON null body alike.
                return result != null;
            }

            /// <param name="exception">The <see cref="Exception" /> that was encountered while deserializing the ApiResponse into Object or some other type./</param>
            /// <param name="httpStatusCode">The http status code in which the error occurred.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The exception object is passed first so the logger records it in full.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// Удалить курьера.
        /// </summary>
        /// <exception cref="System.Net.Http.HttpRequestException">Thrown when fails to make API call.</exception>

        public class ClientCouriersIdDeleteApiResponse : WELRETEC.ClientAPI.Client.ApiResponse, IClientCouriersIdDeleteApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientCouriersIdDeleteApiResponse> Logger
            {
                get;
            }

            /// <summary>
            /// constructing
            /// </summary>
            /// <param name="logger">logger</param>
            /// <param name="rawContent">rawContent</param> 
            /// <param name="path">path</param> 
            /// <param name="requestedAt">requestedAt</param> 
            /// <param name="jsonSerializerOptions">jsonSerializerOptions</param> 

            public ClientCouriersIdDeleteApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientCouriersIdDeleteApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Set once at construction.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if status code is OK (default)
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if status code is OK (default)
            /// <br/>
            /// Returns null if status code is not OK.
            /// </summary>
            public WELRETEC.ClientAPI.Model.ApiResponse? Ok()
            {
                // Exactly 200 is required before the body is read.
                if (!IsOk)
                {
                    return default;
                }

                // Reads into the shared ApiResponse model, the same type used by the zone-setting
                // and order-delete calls.
                return System.Text.Json.JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ApiResponse>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be converted to type OK
            /// </summary>
            public bool TryOk(out WELRETEC.ClientAPI.Model.ApiResponse? result)
            {
                // Starts null so a thrown deserialization leaves no partial value.
                result = null;
                try
                {
                    // Wrapped so a malformed body becomes a false return.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // OK is passed because it is the only status that reaches the serializer.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // A null result covers non-200, parse failure and JSON null.
                return result != null;
            }

            /// <param name="exception">The <see cref="Exception" /> that was encountered while deserializing the ApiResponse into Object or some other type./</param>
            /// <param name="httpStatusCode">The http status code in which the error occurred.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Structured log with the status as the {code} property.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// Получить курьера.
        /// </summary>
        /// <exception cref="System.Net.Http.HttpRequestException">Thrown when fails to make API call.</exception>

        public class ClientCouriersIdGetApiResponse : WELRETEC.ClientAPI.Client.ApiResponse, IClientCouriersIdGetApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientCouriersIdGetApiResponse> Logger
            {
                get;
            }

            /// <summary>
            /// constructing
            /// </summary>
            /// <param name="logger">logger</param>
            /// <param name="rawContent">rawContent</param> 
            /// <param name="path">path</param> 
            /// <param name="requestedAt">requestedAt</param> 
            /// <param name="jsonSerializerOptions">jsonSerializerOptions</param> 

            public ClientCouriersIdGetApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientCouriersIdGetApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Stored once. The base class owns the response data.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if status code is OK (default)
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if status code is OK (default)
            /// <br/>
            /// Returns null if status code is not OK.
            /// </summary>
            public WELRETEC.ClientAPI.Model.ClientCouriersIdGet200Response? Ok()
            {
                // Non-200 statuses return null without reading the body.
                if (!IsOk)
                {
                    return default;
                }

                // Reads the 200 body as ClientCouriersIdGet200Response using the shared options.
                return System.Text.Json.JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ClientCouriersIdGet200Response>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be converted to type OK
            /// </summary>
            public bool TryOk(out WELRETEC.ClientAPI.Model.ClientCouriersIdGet200Response? result)
            {
                // Preset null so the catch path yields false.
                result = null;
                try
                {
                    // Serializer exceptions are caught below.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Always logged as OK, since only a 200 body is parsed.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // True only for a 200 body that produced an object.
                return result != null;
            }

            /// <param name="exception">The <see cref="Exception" /> that was encountered while deserializing the ApiResponse into Object or some other type./</param>
            /// <param name="httpStatusCode">The http status code in which the error occurred.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The exception is kept in the log entry together with the status.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// Добавление нового курьера Курьер создается в Ixsarix, на его основе создается учетная запись в Clientapi ( &lt;a target&#x3D;_blank href&#x3D;\&quot;/Content/Документация/Документация%20по%20clientApi.pdf#page&#x3D;50\&quot;&gt;Инструкция&lt;/a&gt; ).
        /// </summary>
        /// <exception cref="System.Net.Http.HttpRequestException">Thrown when fails to make API call.</exception>

        public class ClientCouriersPostApiResponse : WELRETEC.ClientAPI.Client.ApiResponse, IClientCouriersPostApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientCouriersPostApiResponse> Logger
            {
                get;
            }

            /// <summary>
            /// constructing
            /// </summary>
            /// <param name="logger">logger</param>
            /// <param name="rawContent">rawContent</param> 
            /// <param name="path">path</param> 
            /// <param name="requestedAt">requestedAt</param> 
            /// <param name="jsonSerializerOptions">jsonSerializerOptions</param> 

            public ClientCouriersPostApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientCouriersPostApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Assigned once through the constructor.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if status code is OK (default)
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if status code is OK (default)
            /// <br/>
            /// Returns null if status code is not OK.
            /// </summary>
            public WELRETEC.ClientAPI.Model.ClientCouriersPost200Response? Ok()
            {
                // Only exactly 200 proceeds. Other success codes return null.
                if (!IsOk)
                {
                    return default;
                }

                // Reads the 200 body as ClientCouriersPost200Response.
                return System.Text.Json.JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ClientCouriersPost200Response>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be converted to type OK
            /// </summary>
            public bool TryOk(out WELRETEC.ClientAPI.Model.ClientCouriersPost200Response? result)
            {
                // Preset so a failed read leaves null.
                result = null;
                try
                {
                    // A throw is contained and logged.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // OK is the only status that can reach here.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // Returns false on non-200, unreadable body or JSON null.
                return result != null;
            }

            /// <param name="exception">The <see cref="Exception" /> that was encountered while deserializing the ApiResponse into Object or some other type./</param>
            /// <param name="httpStatusCode">The http status code in which the error occurred.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The {code} placeholder carries the status as a structured field.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// Send message. Отпрака смс.
        /// </summary>
        /// <exception cref="System.Net.Http.HttpRequestException">Thrown when fails to make API call.</exception>

        public class ClientMessagesSendPostApiResponse : WELRETEC.ClientAPI.Client.ApiResponse, IClientMessagesSendPostApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientMessagesSendPostApiResponse> Logger
            {
                get;
            }

            /// <summary>
            /// constructing
            /// </summary>
            /// <param name="logger">logger</param>
            /// <param name="rawContent">rawContent</param> 
            /// <param name="path">path</param> 
            /// <param name="requestedAt">requestedAt</param> 
            /// <param name="jsonSerializerOptions">jsonSerializerOptions</param> 

            public ClientMessagesSendPostApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientMessagesSendPostApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is the only member set here. Response data goes to the base class.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if status code is OK (default)
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <param name="exception">The <see cref="Exception" /> that was encountered while deserializing the ApiResponse into Object or some other type./</param>
            /// <param name="httpStatusCode">The http status code in which the error occurred.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The {code} placeholder records the status as a structured field. The exception
                // is attached for its stack trace.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// by Id Получить заказ по его Id`у.
        /// </summary>
        /// <exception cref="System.Net.Http.HttpRequestException">Thrown when fails to make API call.</exception>

        public class ClientOrdersByIdIdGetApiResponse : WELRETEC.ClientAPI.Client.ApiResponse, IClientOrdersByIdIdGetApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientOrdersByIdIdGetApiResponse> Logger
            {
                get;
            }

            /// <summary>
            /// constructing
            /// </summary>
            /// <param name="logger">logger</param>
            /// <param name="rawContent">rawContent</param> 
            /// <param name="path">path</param> 
            /// <param name="requestedAt">requestedAt</param> 
            /// <param name="jsonSerializerOptions">jsonSerializerOptions</param> 

            public ClientOrdersByIdIdGetApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientOrdersByIdIdGetApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Set once. It has no setter.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if status code is OK (default)
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if status code is OK (default)
            /// <br/>
            /// Returns null if status code is not OK.
            /// </summary>
            public WELRETEC.ClientAPI.Model.ClientOrdersDateNumberGet200Response? Ok()
            {
                // Returns null for any status other than 200.
                if (!IsOk)
                {
                    return default;
                }

                // Reads the 200 body into ClientOrdersDateNumberGet200Response. That model is
                // shared with the lookup by date and number, so changing it affects both calls.
                return System.Text.Json.JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ClientOrdersDateNumberGet200Response>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be converted to type OK
            /// </summary>
            public bool TryOk(out WELRETEC.ClientAPI.Model.ClientOrdersDateNumberGet200Response? result)
            {
                // Preset so that the out value is null on failure.
                result = null;
                try
                {
                    // Deserialization errors are caught below.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // OK is logged because only 200 bodies are read.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // False covers non-200, failed read and JSON null together.
                return result != null;
            }

            /// <param name="exception">The <see cref="Exception" /> that was encountered while deserializing the ApiResponse into Object or some other type./</param>
            /// <param name="httpStatusCode">The http status code in which the error occurred.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Logged at error level with the full exception.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// List all. Получить список всех заказов за день.
        /// </summary>
        /// <exception cref="System.Net.Http.HttpRequestException">Thrown when fails to make API call.</exception>

        public class ClientOrdersDateGetApiResponse : WELRETEC.ClientAPI.Client.ApiResponse, IClientOrdersDateGetApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientOrdersDateGetApiResponse> Logger
            {
                get;
            }

            /// <summary>
            /// constructing
            /// </summary>
            /// <param name="logger">logger</param>
            /// <param name="rawContent">rawContent</param> 
            /// <param name="path">path</param> 
            /// <param name="requestedAt">requestedAt</param> 
            /// <param name="jsonSerializerOptions">jsonSerializerOptions</param> 

            public ClientOrdersDateGetApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientOrdersDateGetApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is stored. Everything else goes to the base class.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if status code is OK (default)
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if status code is OK (default)
            /// <br/>
            /// Returns null if status code is not OK.
            /// </summary>
            public WELRETEC.ClientAPI.Model.ClientOrdersDateGet200Response? Ok()
            {
                // Exactly 200 is required.
                if (!IsOk)
                {
                    return default;
                }

                // Reads the 200 body as ClientOrdersDateGet200Response. The noroute and routed
                // order lists read the same model.
                return System.Text.Json.JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ClientOrdersDateGet200Response>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be converted to type OK
            /// </summary>
            public bool TryOk(out WELRETEC.ClientAPI.Model.ClientOrdersDateGet200Response? result)
            {
                // Starts null so the catch path returns false.
                result = null;
                try
                {
                    // A serializer throw is contained here.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // The status is always OK at this point.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // True only for a non-null object from a 200 body.
                return result != null;
            }

            /// <param name="exception">The <see cref="Exception" /> that was encountered while deserializing the ApiResponse into Object or some other type./</param>
            /// <param name="httpStatusCode">The http status code in which the error occurred.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Structured entry with the status and the exception.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// List noroute. Получить список заказов, без ворзможности построения маршрута, за день.
        /// </summary>
        /// <exception cref="System.Net.Http.HttpRequestException">Thrown when fails to make API call.</exception>

        public class ClientOrdersDateNorouteGetApiResponse : WELRETEC.ClientAPI.Client.ApiResponse, IClientOrdersDateNorouteGetApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientOrdersDateNorouteGetApiResponse> Logger
            {
                get;
            }

            /// <summary>
            /// constructing
            /// </summary>
            /// <param name="logger">logger</param>
            /// <param name="rawContent">rawContent</param> 
            /// <param name="path">path</param> 
            /// <param name="requestedAt">requestedAt</param> 
            /// <param name="jsonSerializerOptions">jsonSerializerOptions</param> 

            public ClientOrdersDateNorouteGetApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientOrdersDateNorouteGetApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Assigned only here.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if status code is OK (default)
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if status code is OK (default)
            /// <br/>
            /// Returns null if status code is not OK.
            /// </summary>
            public WELRETEC.ClientAPI.Model.ClientOrdersDateGet200Response? Ok()
            {
                // Non-200 responses return null unread.
                if (!IsOk)
                {
                    return default;
                }

                // Shares ClientOrdersDateGet200Response with the full and routed order lists for
                // the day.
                return System.Text.Json.JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ClientOrdersDateGet200Response>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be converted to type OK
            /// </summary>
            public bool TryOk(out WELRETEC.ClientAPI.Model.ClientOrdersDateGet200Response? result)
            {
                // Preset null for the failure path.
                result = null;
                try
                {
                    // Exceptions are caught and logged below.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // OK is reported because no other status is parsed.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // A null result means non-200, a failed read, or JSON null.
                return result != null;
            }

            /// <param name="exception">The <see cref="Exception" /> that was encountered while deserializing the ApiResponse into Object or some other type./</param>
            /// <param name="httpStatusCode">The http status code in which the error occurred.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The exception is logged together with the status field.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// Удалить заказ.
        /// </summary>
        /// <exception cref="System.Net.Http.HttpRequestException">Thrown when fails to make API call.</exception>

        public class ClientOrdersDateNumberDeleteApiResponse : WELRETEC.ClientAPI.Client.ApiResponse, IClientOrdersDateNumberDeleteApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientOrdersDateNumberDeleteApiResponse> Logger
            {
                get;
            }

            /// <summary>
            /// constructing
            /// </summary>
            /// <param name="logger">logger</param>
            /// <param name="rawContent">rawContent</param> 
            /// <param name="path">path</param> 
            /// <param name="requestedAt">requestedAt</param> 
            /// <param name="jsonSerializerOptions">jsonSerializerOptions</param> 

            public ClientOrdersDateNumberDeleteApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientOrdersDateNumberDeleteApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Set once at construction.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if status code is OK (default)
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if status code is OK (default)
            /// <br/>
            /// Returns null if status code is not OK.
            /// </summary>
            public WELRETEC.ClientAPI.Model.ApiResponse? Ok()
            {
                // Only a 200 body is read.
                if (!IsOk)
                {
                    return default;
                }

                // Reads into the shared ApiResponse model, the same one the courier delete and
                // zone-setting calls use.
                return System.Text.Json.JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ApiResponse>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be converted to type OK
            /// </summary>
            public bool TryOk(out WELRETEC.ClientAPI.Model.ApiResponse? result)
            {
                // Preset so a throw leaves null.
                result = null;
                try
                {
                    // A deserialization throw is contained.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Always OK, the only status that reaches parsing.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // Returns false on any failure or non-200.
                return result != null;
            }

            /// <param name="exception">The <see cref="Exception" /> that was encountered while deserializing the ApiResponse into Object or some other type./</param>
            /// <param name="httpStatusCode">The http status code in which the error occurred.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Error-level log with the exception attached.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// by Number Получить заказ по его номеру.
        /// </summary>
        /// <exception cref="System.Net.Http.HttpRequestException">Thrown when fails to make API call.</exception>

        public class ClientOrdersDateNumberGetApiResponse : WELRETEC.ClientAPI.Client.ApiResponse, IClientOrdersDateNumberGetApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientOrdersDateNumberGetApiResponse> Logger
            {
                get;
            }

            /// <summary>
            /// constructing
            /// </summary>
            /// <param name="logger">logger</param>
            /// <param name="rawContent">rawContent</param> 
            /// <param name="path">path</param> 
            /// <param name="requestedAt">requestedAt</param> 
            /// <param name="jsonSerializerOptions">jsonSerializerOptions</param> 

            public ClientOrdersDateNumberGetApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientOrdersDateNumberGetApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Assigned once.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if status code is OK (default)
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if status code is OK (default)
            /// <br/>
            /// Returns null if status code is not OK.
            /// </summary>
            public WELRETEC.ClientAPI.Model.ClientOrdersDateNumberGet200Response? Ok()
            {
                // Returns null unless the status is exactly 200.
                if (!IsOk)
                {
                    return default;
                }

                // Same model as the lookup by Id, so both calls parse identically.
                return System.Text.Json.JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ClientOrdersDateNumberGet200Response>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be converted to type OK
            /// </summary>
            public bool TryOk(out WELRETEC.ClientAPI.Model.ClientOrdersDateNumberGet200Response? result)
            {
                // Starts null for the failure path.
                result = null;
                try
                {
                    // A throw here becomes a logged false.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // OK, since only 200 bodies are parsed.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // True only for a non-null 200 result.
                return result != null;
            }

            /// <param name="exception">The <see cref="Exception" /> that was encountered while deserializing the ApiResponse into Object or some other type./</param>
            /// <param name="httpStatusCode">The http status code in which the error occurred.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Logs the status as {code} along with the exception.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// Сохранить информация по заказу  ( &lt;a target&#x3D;_blank href&#x3D;\&quot;/Content/Документация/Документация%20по%20clientApi.pdf#page&#x3D;44\&quot;&gt;Инструкция&lt;/a&gt; ).
        /// </summary>
        /// <exception cref="System.Net.Http.HttpRequestException">Thrown when fails to make API call.</exception>

        public class ClientOrdersDatePostApiResponse : WELRETEC.ClientAPI.Client.ApiResponse, IClientOrdersDatePostApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientOrdersDatePostApiResponse> Logger
            {
                get;
            }

            /// <summary>
            /// constructing
            /// </summary>
            /// <param name="logger">logger</param>
            /// <param name="rawContent">rawContent</param> 
            /// <param name="path">path</param> 
            /// <param name="requestedAt">requestedAt</param> 
            /// <param name="jsonSerializerOptions">jsonSerializerOptions</param> 

            public ClientOrdersDatePostApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientOrdersDatePostApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Set once. It has no setter.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if status code is OK (default)
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if status code is OK (default)
            /// <br/>
            /// Returns null if status code is not OK.
            /// </summary>
            public WELRETEC.ClientAPI.Model.ClientOrdersDatePost200Response? Ok()
            {
                // Exactly 200 is required. Other codes return null.
                if (!IsOk)
                {
                    return default;
                }

                // Reads the 200 body as ClientOrdersDatePost200Response.
                return System.Text.Json.JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ClientOrdersDatePost200Response>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be converted to type OK
            /// </summary>
            public bool TryOk(out WELRETEC.ClientAPI.Model.ClientOrdersDatePost200Response? result)
            {
                // Preset so a throw leaves null.
                result = null;
                try
                {
                    // Serializer exceptions are caught below.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Always OK at this point.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // False on non-200, failed read or JSON null.
                return result != null;
            }

            /// <param name="exception">The <see cref="Exception" /> that was encountered while deserializing the ApiResponse into Object or some other type./</param>
            /// <param name="httpStatusCode">The http status code in which the error occurred.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Structured error entry with the exception.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// List airouted. Получить список заказов, с построеннымы машрутами, за день.
        /// </summary>
        /// <exception cref="System.Net.Http.HttpRequestException">Thrown when fails to make API call.</exception>

        public class ClientOrdersDateRoutedGetApiResponse : WELRETEC.ClientAPI.Client.ApiResponse, IClientOrdersDateRoutedGetApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientOrdersDateRoutedGetApiResponse> Logger
            {
                get;
            }

            /// <summary>
            /// constructing
            /// </summary>
            /// <param name="logger">logger</param>
            /// <param name="rawContent">rawContent</param> 
            /// <param name="path">path</param> 
            /// <param name="requestedAt">requestedAt</param> 
            /// <param name="jsonSerializerOptions">jsonSerializerOptions</param> 

            public ClientOrdersDateRoutedGetApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientOrdersDateRoutedGetApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Assigned only in the constructor.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if status code is OK (default)
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if status code is OK (default)
            /// <br/>
            /// Returns null if status code is not OK.
            /// </summary>
            public WELRETEC.ClientAPI.Model.ClientOrdersDateGet200Response? Ok()
            {
                // Non-200 responses return null unread.
                if (!IsOk)
                {
                    return default;
                }

                // Same model as the full and noroute lists for the day.
                return System.Text.Json.JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ClientOrdersDateGet200Response>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be converted to type OK
            /// </summary>
            public bool TryOk(out WELRETEC.ClientAPI.Model.ClientOrdersDateGet200Response? result)
            {
                // Preset null so failures return false.
                result = null;
                try
                {
                    // A throw is contained and logged.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // OK, the only status that reaches parsing.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // True only for a non-null 200 result.
                return result != null;
            }

            /// <param name="exception">The <see cref="Exception" /> that was encountered while deserializing the ApiResponse into Object or some other type./</param>
            /// <param name="httpStatusCode">The http status code in which the error occurred.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Logs the exception together with the status.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// Выдать накладную используется для pdf.
        /// </summary>
        /// <exception cref="System.Net.Http.HttpRequestException">Thrown when fails to make API call.</exception>

        public class ClientOrdersFileGetApiResponse : WELRETEC.ClientAPI.Client.ApiResponse, IClientOrdersFileGetApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientOrdersFileGetApiResponse> Logger
            {
                // Getter-only, so the logger is fixed at construction and cannot be swapped per
                // call.
                get;
            }

            /// <summary>
            /// constructing
            /// </summary>
            /// <param name="logger">logger</param>
            /// <param name="rawContent">rawContent</param> 
            /// <param name="path">path</param> 
            /// <param name="requestedAt">requestedAt</param> 
            /// <param name="jsonSerializerOptions">jsonSerializerOptions</param> 

            public ClientOrdersFileGetApiResponse(Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientOrdersFileGetApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger and the body's bytes are the state this class adds. Everything else is
                // handed to the base constructor. The body was buffered when it was read as text, so
                // its bytes are still there to copy.
                Logger = logger;
                _contentBytes = httpResponseMessage.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// The bytes of the file, exactly as the server sent them.
            /// </summary>
            private readonly byte[] _contentBytes;

            /// <summary>
            /// Returns true if status code is OK (default)
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if status code is OK (default)
            /// <br/>
            /// Returns null if status code is not OK.
            /// </summary>
            public System.IO.Stream? Ok()
            {
                // Only exactly 200 counts. Any other status, including other 2xx codes, returns
                // null here without touching the body.
                if (!IsOk)
                {
                    return default;
                }

                // The file is binary, so it is handed back as a stream over the bytes the server
                // sent, not parsed from the body text.
                return new System.IO.MemoryStream(_contentBytes, false);
            }

            /// <summary>
            /// Returns true if the response can be converted to type OK
            /// </summary>
            public bool TryOk(out System.IO.Stream? result)
            {
                // Presetting null means the catch path leaves result null, so the final check
                // reports failure whatever point Ok reached before throwing.
                result = null;
                try
                {
                    // Any exception from Ok is caught below, so callers get a false return instead
                    // of a throw. The exception reaches the logger and goes no further.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // The status passed is always OK because Ok only deserializes on a 200. Any
                    // exception caught here therefore came from reading a 200 body.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // False here means a non-200 status, where Ok returns null without reading the
                // body.
                return result != null;
            }

            /// <param name="exception">The <see cref="Exception" /> that was encountered while deserializing the ApiResponse into Object or some other type./</param>
            /// <param name="httpStatusCode">The http status code in which the error occurred.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The {code} placeholder is a structured-logging field, so the status is kept as a
                // named property. It is not only formatted into the message text.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// Создание и изменение зон Создание и изменение списка зон ( &lt;a target&#x3D;_blank href&#x3D;\&quot;/Content/Документация/Документация%20по%20clientApi.pdf#page&#x3D;58\&quot;&gt;Инструкция&lt;/a&gt; ).
        /// </summary>
        /// <exception cref="System.Net.Http.HttpRequestException">Thrown when fails to make API call.</exception>

        public partial class ClientOrdersZonesPostApiResponse : WELRETEC.ClientAPI.Client.ApiResponse, IClientOrdersZonesPostApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DefaultApi.ClientOrdersZonesPostApiResponse> Logger
            {
                // The logger here is typed to this response class, so its category name
                // distinguishes these entries from those of the other response wrappers.
                get;
            }
        }
    }
}
