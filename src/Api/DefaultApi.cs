/*
 * Sends API-key-authenticated HTTP calls to the client endpoints for cities and courier zones and
 * couriers, and wraps each reply in a typed response object. The request methods shown follow one
 * path: check required arguments where there are any, build the URI from HttpClient.BaseAddress
 * plus a route template, attach the API key token and the JSON Accept header, send, and read the
 * body as a string. After that they log the timing, raise the success event on Events and, on HTTP
 * 429, start rate limiting on the tokens they used. Any exception on that path is logged, raised
 * through the matching error event and rethrown, while each OrDefault wrapper turns any exception
 * into a null result. The JSON options, logger factory, client, events and token provider are
 * fixed at construction and shared by all calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using WELRETEC.ClientAPI.Client;
using WELRETEC.ClientAPI.Model;

namespace WELRETEC.ClientAPI.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class DefaultApi : IDefaultApi, IApi
    {
        /// <summary>
        /// Taken once from the provider in the constructor. The POST body serializer and every
        /// response wrapper built here get this same instance, so changes to it affect all later
        /// calls.
        /// </summary>
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory
        /// </summary>
        public ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// Logger for DefaultApi
        /// </summary>
        public ILogger<DefaultApi> Logger { get; }

        /// <summary>
        /// An HTTP client
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// Maintains the set of registered event handlers for this service.
        /// </summary>
        public DefaultApiEvents Events { get; }

        /// <summary>
        /// A token provider
        /// </summary>
        public TokenProvider<ApiKeyToken> ApiKeyProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultApi"/> class
        /// using Dependency Injection.
        /// </summary>
        /// <param name="httpClient">An instance of <see cref="HttpClient"/> as configured from DI.</param>
        /// <param name="apiKeyProvider">A token provider.</param>
        /// <param name="jsonSerializerOptionsProvider">A Json Serializer Options provider.</param>
        /// <param name="logger">An instance of <see cref="ILogger"/></param>
        /// <param name="loggerFactory">An instance of <see cref="ILoggerFactory"/></param>
        public DefaultApi(
            ILogger<DefaultApi> logger,
            ILoggerFactory loggerFactory,
            HttpClient httpClient,
            JsonSerializerOptionsProvider jsonSerializerOptionsProvider,
            DefaultApiEvents defaultApiEvents,
            TokenProvider<ApiKeyToken> apiKeyProvider)
        {
            // Options is read only here. This instance keeps whatever object the provider returned
            // at construction.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            Logger = LoggerFactory.CreateLogger<DefaultApi>();
            HttpClient = httpClient;
            Events = defaultApiEvents;
            ApiKeyProvider = apiKeyProvider;
        }

        /// <summary>
        /// Default post-response hook for the cities call. It writes one information line with the
        /// seconds from RequestedAt to DownloadedAt, the status code and the response's Path.
        /// </summary>
        private void AfterClientCitiesGetDefaultImplementation(
            IClientCitiesGetApiResponse apiResponseLocalVar
        )
        {
            // Placeholders in a logging message template are bound by position, so {3} receives
            // the third argument, Path. The {0,-9} placeholder left-aligns the seconds in nine
            // characters, giving for example "0.25      | OK | /client/cities".
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Default error hook for the cities call. It logs the exception with a fixed message, and
        /// the route template and built path passed to it do not appear in that message.
        /// </summary>
        private void OnErrorClientCitiesGetDefaultImplementation(
            Exception exceptionLocalVar,
            string pathFormatLocalVar,
            string pathLocalVar
        )
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IClientCitiesGetApiResponse> ClientCitiesGetOrDefaultAsync(CancellationToken cancellationToken = default)
        {
            // Delegates to ClientCitiesGetAsync, which has already logged the failure and raised
            // the error event before rethrowing.
            try
            {
                return await ClientCitiesGetAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any exception becomes null here, including cancellation through
                // cancellationToken or a failed send. Callers must therefore test for null instead
                // of catching.
                return null;
            }
        }

        /// <inheritdoc />
        /// <exception cref="WELRETEC.ClientAPI.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientCitiesGetApiResponse</returns>
        public async Task<IClientCitiesGetApiResponse> ClientCitiesGetAsync(CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch block can pass its Path to the error hook. If
            // the failure happens before Path is assigned, the builder still holds its default
            // path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // The request is disposed when the method returns or throws, even though the
                // returned wrapper was constructed with a reference to it.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only the scheme, host, port and path of HttpClient.BaseAddress are carried
                    // over. BaseAddress must therefore be non-null, and any query on it is
                    // dropped.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/cities" : HttpClient.BaseAddress.AbsolutePath + "/client/cities";
                    // Every token used by this request is collected here so that a 429 reply can
                    // start rate limiting on all of them.
                    List<TokenBase> tokenLocalVars = new List<TokenBase>();
                    // The token is requested under the name Authorization and awaited with the
                    // caller's cancellation token, so cancellation can end the call before
                    // anything is sent.
                    var apiKeytokenLocalVar = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenLocalVars.Add(apiKeytokenLocalVar);
                    // UseInHeader writes the key into this request's headers, so it must be called
                    // on the same message that is later sent.
                    apiKeytokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // With application/json as the only candidate, the Accept header is added only
                    // when SelectHeaderAccept returns a non-null value.
                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(
                            new[] { "application/json" });
                    if (acceptLocalVar != null)
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));
                    }

                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    // Taken just before sending and passed to the wrapper as the request time.
                    // This is the start of the interval that the After hook logs.
                    var requestedAtLocalVar = DateTime.UtcNow;

                    // ConfigureAwait(false) on each await keeps continuations off the caller's
                    // synchronization context.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The whole body is read into a string before the response is disposed at
                        // the end of this block, so the wrapper gets the full text while the
                        // content is still open.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                        // The wrapper receives the route template rather than the built path,
                        // together with the raw body, the request start time and the shared JSON
                        // options.
                        ClientCitiesGetApiResponse apiResponseLocalVar = new ClientCitiesGetApiResponse(LoggerFactory.CreateLogger<ClientCitiesGetApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/cities", requestedAtLocalVar, _jsonSerializerOptions);

                        // The log hook runs first, then the events, then the rate-limit check. An
                        // exception thrown by any of them goes to the catch block below and is
                        // rethrown, so the caller gets no response.
                        AfterClientCitiesGetDefaultImplementation(
                            apiResponseLocalVar
                        );


                        Events.ExecuteOnClientCitiesGet(apiResponseLocalVar);


                        // A 429 status does not throw. The response is still returned after
                        // BeginRateLimit has been called on each collected token.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {

                            foreach (var token in tokenLocalVars)
                            {
                                token.BeginRateLimit();
                            }

                        }
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures from token retrieval, sending, reading, building the wrapper, the hook
                // or the event handlers all land here.
                OnErrorClientCitiesGetDefaultImplementation(
                    e,
                    "/client/cities",
                    uriBuilderLocalVar.Path
                );
                Events.ExecuteOnErrorClientCitiesGet(e);
                // A bare throw keeps the original stack trace. Callers that prefer a null result
                // use ClientCitiesGetOrDefaultAsync.
                throw;
            }
        }

        /// <summary>
        /// Only a null courierId is rejected. An empty string passes and produces the path
        /// /client/couriers//zones.
        /// </summary>
        private void ValidateClientCouriersCourierIdZonesGet(string courierId)
        {
            if (courierId == null)
                throw new ArgumentNullException(nameof(courierId));
        }

        /// <summary>
        /// Log-only default hook for the zones GET, with the same format as the cities hook.
        /// courierId is received but not written to the log.
        /// </summary>
        private void AfterClientCouriersCourierIdZonesGetDefaultImplementation(
            IClientCouriersCourierIdZonesGetApiResponse apiResponseLocalVar,
            string courierId
        )
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs only the exception with the fixed message. The template, the built path and
        /// courierId are passed alongside it.
        /// </summary>
        private void OnErrorClientCouriersCourierIdZonesGetDefaultImplementation(
            Exception exceptionLocalVar,
            string pathFormatLocalVar,
            string pathLocalVar,
            string courierId
        )
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IClientCouriersCourierIdZonesGetApiResponse> ClientCouriersCourierIdZonesGetOrDefaultAsync(string courierId, CancellationToken cancellationToken = default)
        {
            // Delegates to ClientCouriersCourierIdZonesGetAsync, which logs and raises the error
            // event before rethrowing.
            try
            {
                return await ClientCouriersCourierIdZonesGetAsync(courierId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // A null courierId also ends here as null, because the ArgumentNullException from
                // validation is caught along with every other exception.
                return null;
            }
        }

        /// <inheritdoc />
        /// <exception cref="WELRETEC.ClientAPI.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="courierId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientCouriersCourierIdZonesGetApiResponse</returns>
        public async Task<IClientCouriersCourierIdZonesGetApiResponse> ClientCouriersCourierIdZonesGetAsync(string courierId, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Validation runs inside the try, so a null courierId is logged and raised through
                // the error event before being rethrown.
                ValidateClientCouriersCourierIdZonesGet(courierId);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The template keeps its braces here. Assigning to UriBuilder.Path escapes
                    // them to %7B and %7D, which is why the next line searches for the escaped
                    // form.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/couriers/{courierId}/zones" : HttpClient.BaseAddress.AbsolutePath + "/client/couriers/{courierId}/zones";
                    // courierId is percent-escaped before substitution. For example, 42 gives
                    // /client/couriers/42/zones, or /api/client/couriers/42/zones under a base
                    // path of /api.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BcourierId%7D", Uri.EscapeDataString(courierId.ToString()));
                    List<TokenBase> tokenLocalVars = new List<TokenBase>();
                    // Token handling is the same as in the cities call. A fresh token is requested
                    // for every call, and it is the only entry in tokenLocalVars.
                    var apiKeytokenLocalVar = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenLocalVars.Add(apiKeytokenLocalVar);
                    apiKeytokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(
                            new[] { "application/json" });
                    if (acceptLocalVar != null)
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));
                    }

                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                        // As in the other calls, the wrapper is given the template
                        // /client/couriers/{courierId}/zones, not the path with the id filled in.
                        ClientCouriersCourierIdZonesGetApiResponse apiResponseLocalVar = new ClientCouriersCourierIdZonesGetApiResponse(LoggerFactory.CreateLogger<ClientCouriersCourierIdZonesGetApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/couriers/{courierId}/zones", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterClientCouriersCourierIdZonesGetDefaultImplementation(
                            apiResponseLocalVar,
                            courierId
                        );


                        Events.ExecuteOnClientCouriersCourierIdZonesGet(apiResponseLocalVar);


                        // On 429, BeginRateLimit is called on the token used here before the
                        // response is returned.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {

                            foreach (var token in tokenLocalVars)
                            {
                                token.BeginRateLimit();
                            }

                        }
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // The path passed here has courierId filled in only if the failure came after
                // substitution. Otherwise it is whatever value the builder held at that point.
                OnErrorClientCouriersCourierIdZonesGetDefaultImplementation(
                    e,
                    "/client/couriers/{courierId}/zones",
                    uriBuilderLocalVar.Path,
                    courierId
                );
                Events.ExecuteOnErrorClientCouriersCourierIdZonesGet(e);
                throw;
            }
        }

        /// <summary>
        /// Checks a required courierId and an optional body. An unset Option passes, but a set
        /// Option holding null is rejected, so an explicit null body is never sent.
        /// </summary>
        private void ValidateClientCouriersCourierIdZonesPost(string courierId, Option<List<string>> requestBody)
        {
            if (courierId == null)
                throw new ArgumentNullException(nameof(courierId));

            // The IsSet check comes first, so reading Value of an unset Option is never needed to
            // pass validation.
            if (requestBody.IsSet && requestBody.Value == null)
                throw new ArgumentNullException(nameof(requestBody));
        }

        /// <summary>
        /// Post-response hook for the zones POST. It uses the same timing format, and courierId and
        /// requestBody are received but not logged.
        /// </summary>
        private void AfterClientCouriersCourierIdZonesPostDefaultImplementation(
            IClientCouriersCourierIdZonesPostApiResponse apiResponseLocalVar,
            string courierId,
            Option<List<string>> requestBody
        )
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs only the exception. The template, the built path, courierId and the body Option are
        /// passed alongside it.
        /// </summary>
        private void OnErrorClientCouriersCourierIdZonesPostDefaultImplementation(
            Exception exceptionLocalVar,
            string pathFormatLocalVar,
            string pathLocalVar,
            string courierId,
            Option<List<string>> requestBody
        )
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IClientCouriersCourierIdZonesPostApiResponse> ClientCouriersCourierIdZonesPostOrDefaultAsync(string courierId, Option<List<string>> requestBody = default, CancellationToken cancellationToken = default)
        {
            // Delegates to ClientCouriersCourierIdZonesPostAsync, which has already logged and
            // raised the error event.
            try
            {
                return await ClientCouriersCourierIdZonesPostAsync(courierId, requestBody, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Validation failures, cancellation and transport errors all come back as null
                // from this wrapper.
                return null;
            }
        }

        /// <inheritdoc />
        /// <exception cref="WELRETEC.ClientAPI.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="courierId"></param>
        /// <param name="requestBody"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientCouriersCourierIdZonesPostApiResponse</returns>
        public async Task<IClientCouriersCourierIdZonesPostApiResponse> ClientCouriersCourierIdZonesPostAsync(string courierId, Option<List<string>> requestBody = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Validation happens before the request is built, so no token is requested for
                // invalid arguments.
                ValidateClientCouriersCourierIdZonesPost(courierId, requestBody);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/couriers/{courierId}/zones" : HttpClient.BaseAddress.AbsolutePath + "/client/couriers/{courierId}/zones";
                    // Substitution works as in the zones GET. For example, courierId 42 posts to
                    // /client/couriers/42/zones.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BcourierId%7D", Uri.EscapeDataString(courierId.ToString()));
                    // A body is attached only when the Option is set. A Stream value is sent as
                    // is, and any other value is serialized to JSON with the shared options, for
                    // example ["z1","z2"].
                    if (requestBody.IsSet)
                        httpRequestMessageLocalVar.Content = (object)requestBody.Value is System.IO.Stream stream
                            ? new StreamContent(stream)
                            : new StringContent(JsonSerializer.Serialize(requestBody.Value, _jsonSerializerOptions));

                    // The token is fetched after the body is built, so a serialization failure
                    // ends the call before any token is requested.
                    List<TokenBase> tokenLocalVars = new List<TokenBase>();
                    var apiKeytokenLocalVar = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenLocalVars.Add(apiKeytokenLocalVar);
                    apiKeytokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Only one content type is offered, application/json.
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new[] { "application/json" });
                    // The Content-Type header is set only when a body exists. It replaces the
                    // text/plain type that StringContent sets by default.
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                    }

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(
                            new[] { "application/json" });
                    if (acceptLocalVar != null)
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));
                    }

                    // This is the only request method here that sends a body. For an unset Option,
                    // a POST goes out with no content.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                        // The wrapper gets the raw response text and the route template, as in the
                        // GET calls.
                        ClientCouriersCourierIdZonesPostApiResponse apiResponseLocalVar = new ClientCouriersCourierIdZonesPostApiResponse(LoggerFactory.CreateLogger<ClientCouriersCourierIdZonesPostApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/couriers/{courierId}/zones", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterClientCouriersCourierIdZonesPostDefaultImplementation(
                            apiResponseLocalVar,
                            courierId,
                            requestBody
                        );


                        Events.ExecuteOnClientCouriersCourierIdZonesPost(apiResponseLocalVar);


                        // On 429, BeginRateLimit is called on the collected token, and the
                        // response is still returned to the caller.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {

                            foreach (var token in tokenLocalVars)
                            {
                                token.BeginRateLimit();
                            }

                        }
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // The error hook also receives the body Option, so a custom hook could log what
                // was being posted.
                OnErrorClientCouriersCourierIdZonesPostDefaultImplementation(
                    e,
                    "/client/couriers/{courierId}/zones",
                    uriBuilderLocalVar.Path,
                    courierId,
                    requestBody
                );
                Events.ExecuteOnErrorClientCouriersCourierIdZonesPost(e);
                // Rethrown after the hook and the error event;
                // ClientCouriersCourierIdZonesPostOrDefaultAsync converts it to null.
                throw;
            }
        }

        /// <summary>
        /// Post-response hook for listing couriers. It logs the round-trip seconds, status and
        /// Path.
        /// </summary>
        private void AfterClientCouriersGetDefaultImplementation(
            IClientCouriersGetApiResponse apiResponseLocalVar
        )
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs only the exception with the fixed message used by every error hook in this class.
        /// </summary>
        private void OnErrorClientCouriersGetDefaultImplementation(
            Exception exceptionLocalVar,
            string pathFormatLocalVar,
            string pathLocalVar
        )
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IClientCouriersGetApiResponse> ClientCouriersGetOrDefaultAsync(CancellationToken cancellationToken = default)
        {
            // Delegates to ClientCouriersGetAsync, which has no arguments to validate.
            try
            {
                return await ClientCouriersGetAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any failure, including cancellation, returns null instead of throwing.
                return null;
            }
        }

        /// <inheritdoc />
        /// <exception cref="WELRETEC.ClientAPI.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientCouriersGetApiResponse</returns>
        public async Task<IClientCouriersGetApiResponse> ClientCouriersGetAsync(CancellationToken cancellationToken = default)
        {
            // Kept outside the try so the catch block can report its Path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // With no placeholders, the path is final here. For example, a base of /api
                    // gives /api/client/couriers.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/couriers" : HttpClient.BaseAddress.AbsolutePath + "/client/couriers";
                    List<TokenBase> tokenLocalVars = new List<TokenBase>();
                    var apiKeytokenLocalVar = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenLocalVars.Add(apiKeytokenLocalVar);
                    apiKeytokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(
                            new[] { "application/json" });
                    if (acceptLocalVar != null)
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));
                    }

                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                        ClientCouriersGetApiResponse apiResponseLocalVar = new ClientCouriersGetApiResponse(LoggerFactory.CreateLogger<ClientCouriersGetApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/couriers", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterClientCouriersGetDefaultImplementation(
                            apiResponseLocalVar
                        );


                        Events.ExecuteOnClientCouriersGet(apiResponseLocalVar);


                        // On 429, rate limiting starts on the API key token used for this listing
                        // request.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {

                            foreach (var token in tokenLocalVars)
                            {
                                token.BeginRateLimit();
                            }

                        }
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // The error hook gets the template and the built path, which are equal here
                // because the route has no placeholders.
                OnErrorClientCouriersGetDefaultImplementation(
                    e,
                    "/client/couriers",
                    uriBuilderLocalVar.Path
                );
                Events.ExecuteOnErrorClientCouriersGet(e);
                throw;
            }
        }

        /// <summary>
        /// Post-response hook for deleting a courier. id is received but only the timing, status
        /// and Path are logged.
        /// </summary>
        private void AfterClientCouriersIdDeleteDefaultImplementation(
            IClientCouriersIdDeleteApiResponse apiResponseLocalVar,
            int id
        )
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the exception only; the template, path and id are passed alongside it.
        /// </summary>
        private void OnErrorClientCouriersIdDeleteDefaultImplementation(
            Exception exceptionLocalVar,
            string pathFormatLocalVar,
            string pathLocalVar,
            int id
        )
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IClientCouriersIdDeleteApiResponse> ClientCouriersIdDeleteOrDefaultAsync(int id, CancellationToken cancellationToken = default)
        {
            // There is no argument validation for the int id, so a null result here comes from
            // token, send, read or hook failures, or from cancellation.
            try
            {
                return await ClientCouriersIdDeleteAsync(id, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <inheritdoc />
        /// <exception cref="WELRETEC.ClientAPI.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientCouriersIdDeleteApiResponse</returns>
        public async Task<IClientCouriersIdDeleteApiResponse> ClientCouriersIdDeleteAsync(int id, CancellationToken cancellationToken = default)
        {
            // Kept outside the try so the error hook can report the path, with the id filled in
            // when substitution has already run.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The {id} braces are escaped when assigned to UriBuilder.Path, which is why
                    // the next line searches for %7Bid%7D.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/couriers/{id}" : HttpClient.BaseAddress.AbsolutePath + "/client/couriers/{id}";
                    // The int is formatted with ToString and escaped. For example, id 7 gives
                    // /client/couriers/7, and -3 gives /client/couriers/-3 because the minus sign
                    // is not escaped.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));
                    List<TokenBase> tokenLocalVars = new List<TokenBase>();
                    var apiKeytokenLocalVar = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenLocalVars.Add(apiKeytokenLocalVar);
                    apiKeytokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(
                            new[] { "application/json" });
                    if (acceptLocalVar != null)
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));
                    }

                    // Same flow as the GET calls but with DELETE. The Accept header is still
                    // added, and the body, which may be empty, is still read as text.
                    httpRequestMessageLocalVar.Method = new HttpMethod("DELETE");

                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                        // The wrapper is given the template /client/couriers/{id}, not the path
                        // with the id filled in.
                        ClientCouriersIdDeleteApiResponse apiResponseLocalVar = new ClientCouriersIdDeleteApiResponse(LoggerFactory.CreateLogger<ClientCouriersIdDeleteApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/couriers/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterClientCouriersIdDeleteDefaultImplementation(
                            apiResponseLocalVar,
                            id
                        );


                        Events.ExecuteOnClientCouriersIdDelete(apiResponseLocalVar);


                        // A 429 reply to the delete starts rate limiting on the token used and is
                        // still returned.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {

                            foreach (var token in tokenLocalVars)
                            {
                                token.BeginRateLimit();
                            }

                        }
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Reports the template, the current builder path and id, then the error event is
                // raised and the exception rethrown.
                OnErrorClientCouriersIdDeleteDefaultImplementation(
                    e,
                    "/client/couriers/{id}",
                    uriBuilderLocalVar.Path,
                    id
                );
                Events.ExecuteOnErrorClientCouriersIdDelete(e);
                throw;
            }
        }

        /// <summary>
        /// Post-response hook for fetching one courier. It uses the same timing, status and Path
        /// log line, and id is not logged.
        /// </summary>
        private void AfterClientCouriersIdGetDefaultImplementation(
            IClientCouriersIdGetApiResponse apiResponseLocalVar,
            int id
        )
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the exception with the shared fixed message; the template, path and id are passed
        /// alongside it.
        /// </summary>
        private void OnErrorClientCouriersIdGetDefaultImplementation(
            Exception exceptionLocalVar,
            string pathFormatLocalVar,
            string pathLocalVar,
            int id
        )
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IClientCouriersIdGetApiResponse> ClientCouriersIdGetOrDefaultAsync(int id, CancellationToken cancellationToken = default)
        {
            // Delegates to ClientCouriersIdGetAsync and passes id and the cancellation token
            // through unchanged.
            try
            {
                return await ClientCouriersIdGetAsync(id, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Every exception from that call, including cancellation, is swallowed and
                // reported to the caller as null.
                return null;
            }
        }
    }
}
