/*
 * Sends HTTP calls for courier lookup and registration, message sending and order queries, as
 * async methods on the shared DefaultApi client. Each request method validates its optional
 * arguments, builds the URI from HttpClient.BaseAddress plus a path template, attaches the key
 * from ApiKeyProvider, sends, reads the body as a string and wraps it in an endpoint-specific
 * response object. That object goes to a logging hook and then to the matching event in Events,
 * and a 429 status puts the tokens used into rate limiting. Failures are logged, raised through an
 * error event and rethrown, while each OrDefault wrapper turns any exception into null.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using WELRETEC.ClientAPI.Client;
using WELRETEC.ClientAPI.Model;

#pragma warning disable CS8618
// ReSharper disable once CheckNamespace
namespace WELRETEC.ClientAPI.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class DefaultApi : IDefaultApi, IApi
    {
        /// <summary>
        /// Возвращает курьера
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Идентификатор курьера в табеле</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{IClientCouriersIdGetApiResponse}"/>Курьер найден</returns>
        public async Task<IClientCouriersIdGetApiResponse?> ClientCouriersIdGetAsync(int id, System.Threading.CancellationToken cancellationToken = default)
        {
            // The builder is created outside the try so that the catch block can still pass its
            // Path to the error hook; if the failure happens before the path is set, that value is
            // whatever the builder held at that point.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            // Everything that can fail, including reading HttpClient.BaseAddress (which must be
            // set, or the property reads throw), fetching the key, sending and running the hooks
            // and event handlers, sits inside this try, so all of it reaches the shared error
            // logging and is rethrown.
            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {

                    // Scheme, host and port are copied one by one from the base address, so any
                    // path prefix on that address has to be carried over separately in the next
                    // step.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // A base address with path "/" yields the bare template, while any other base
                    // path is prefixed; for a base path of "/api", the result is
                    // "/api/client/couriers/{id}".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/couriers/{id}" : HttpClient.BaseAddress.AbsolutePath + "/client/couriers/{id}";
                    // The Path setter stores the braces percent-encoded, which is why the
                    // placeholder is searched for as %7Bid%7D; for id 42 the path becomes
                    // "/client/couriers/42", with the prefix shown above if the base path has one.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));

                    // Collects every token applied to this request so that all of them can be put
                    // into rate limiting if the server answers 429; here it only ever holds the
                    // single API key.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The key is requested under the name "Authorization" and written into the
                    // request headers before the request is sent; cancellation of the token also
                    // cancels this lookup.
                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The Accept header is added only when SelectHeaderAccept returns a value for
                    // the JSON media type; a null result leaves the request with no Accept header.
                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    // Taken in UTC immediately before sending and handed to the response object as
                    // RequestedAt, which the logging hook later subtracts from DownloadedAt.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The whole body is read into a string inside the using block, before the
                        // response message is disposed, so the response object can still reach the
                        // content after this method returns.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                        // The path template is passed rather than the filled-in path, so the logs
                        // and events for this call carry "/client/couriers/{id}" whatever id was
                        // requested.
                        ClientCouriersIdGetApiResponse apiResponseLocalVar = new ClientCouriersIdGetApiResponse(LoggerFactory.CreateLogger<ClientCouriersIdGetApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/couriers/{id}", requestedAtLocalVar, _jsonSerializerOptions);
                        // The logging hook runs before the event is raised, so the timing line is
                        // written even if an event handler later throws.
                        AfterClientCouriersIdGetDefaultImplementation(apiResponseLocalVar, id);
                        // An exception thrown by a handler of this event lands in the catch block
                        // below, is logged as a request failure and is rethrown to the caller.
                        Events.ExecuteOnClientCouriersIdGet(apiResponseLocalVar);
#pragma warning disable CS0618
                        // Status 429 is the only status that changes client state here: each token
                        // in the list starts its rate limit, and the response is still returned
                        // normally instead of being thrown.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
#pragma warning restore CS0618
                        // Non-success statuses other than 429 are not treated as errors here; the
                        // caller inspects the returned response object to tell them apart.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error hook receives the template, the path built so far and the id; the
                // default implementations in this class log only the exception and ignore the
                // rest.
                OnErrorClientCouriersIdGetDefaultImplementation(e, "/client/couriers/{id}", uriBuilderLocalVar.Path, id);
                Events.ExecuteOnErrorClientCouriersIdGet(e);
                // A bare throw keeps the original stack trace, so callers of the non-OrDefault
                // methods see the exception after it has been logged and raised as an event.
                throw;
            }
        }

        /// <summary>
        /// An unset option passes, meaning no body will be sent; only an option that was explicitly
        /// set to null is rejected.
        /// </summary>
        private void ValidateClientCouriersPost(Option<Courier?> courier)
        {
            // Called inside the request method's try, so this ArgumentNullException is also logged
            // and sent to the error event before it reaches the caller, and the OrDefault wrapper
            // turns it into null.
            if (courier.IsSet && courier.Value == null)
                throw new ArgumentNullException(nameof(courier));
        }

        /// <summary>
        /// Writes one information entry per completed call, with the elapsed seconds, the status
        /// code and the path; for a call stamped at 0.000 s and downloaded at 0.250 s the first
        /// field is 0.25.
        /// </summary>
        private void AfterClientCouriersPostDefaultImplementation(IClientCouriersPostApiResponse apiResponseLocalVar, Option<Courier?> courier)
        {
            // The elapsed value is DownloadedAt minus RequestedAt, so it covers sending the
            // request and reading the body, not the building of the request.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response
        /// </summary>
        private void OnErrorClientCouriersPostDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<Courier?> courier)
        {
            // Only the exception and a fixed message are logged; the path and courier arguments
            // are accepted so the signature matches the other error hooks but are not used.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Регистрация курьера
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="courier">Данные курьера (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{IClientCouriersPostApiResponse}"/>Успех (optional)</returns>
        public async Task<IClientCouriersPostApiResponse?> ClientCouriersPostOrDefaultAsync(Option<Courier?> courier = default, CancellationToken cancellationToken = default)
        {
            // Delegates to the throwing variant, so validation, logging and events all happen
            // exactly as for a direct call before this wrapper decides the result.
            try
            {
                return await ClientCouriersPostAsync(courier, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any exception, including an ArgumentNullException from validation and a
                // cancellation, becomes a null result, so a null here cannot be told apart from a
                // network failure without the logs.
                return null;
            }
        }

        /// <summary>
        /// Регистрация курьера
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="courier">Данные курьера (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{IClientCouriersPostApiResponse}"/>Успех</returns>
        public async Task<IClientCouriersPostApiResponse?> ClientCouriersPostAsync(Option<Courier?> courier = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs before the request message exists, so a rejected argument never
                // triggers a key lookup or any network traffic.
                ValidateClientCouriersPost(courier);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // This endpoint has no placeholders, so the path is used as built, with the
                    // same base-path prefix rule as the courier lookup.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/couriers" : HttpClient.BaseAddress.AbsolutePath + "/client/couriers";

                    // A body is attached only when the option is set: a value that is a Stream is
                    // sent as raw stream content, anything else is serialized to JSON with the
                    // shared serializer options.
                    if (courier.IsSet)
                        httpRequestMessageLocalVar.Content = ((courier.Value as object) as Stream) != null
                            ? new StreamContent((courier.Value as object) as Stream)
                            : new StringContent(JsonSerializer.Serialize(courier.Value, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new[] { "application/json" });
                    // Content-Type is set only when both a media type was selected and a body
                    // exists, so a call with the courier option left unset sends a POST with no
                    // body and no Content-Type.
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // The method can be assigned after the headers because nothing is sent until
                    // SendAsync; the HTTP verb does not affect how the request was assembled
                    // above.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                        ClientCouriersPostApiResponse apiResponseLocalVar = new ClientCouriersPostApiResponse(LoggerFactory.CreateLogger<ClientCouriersPostApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/couriers", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterClientCouriersPostDefaultImplementation(apiResponseLocalVar, courier);
                        // The registration event sees the same response object that is returned,
                        // after the timing line has been logged.
                        Events.ExecuteOnClientCouriersPost(apiResponseLocalVar);
#pragma warning disable CS0618
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
#pragma warning restore CS0618
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error hook gets the courier option as passed, so a custom hook could see
                // whether a body was meant to be sent; the default one logs only the exception.
                OnErrorClientCouriersPostDefaultImplementation(e, "/client/couriers", uriBuilderLocalVar.Path, courier);
                Events.ExecuteOnErrorClientCouriersPost(e);
                throw;
            }
        }

        /// <summary>
        /// Same rule as for the courier body: leaving the request unset is allowed and sends no
        /// body, while an explicit null is rejected.
        /// </summary>
        private void ValidateClientMessagesSendPost(Option<ClientMessagesSendPostRequest?> clientMessagesSendPostRequest)
        {
            if (clientMessagesSendPostRequest.IsSet && clientMessagesSendPostRequest.Value == null)
                throw new ArgumentNullException(nameof(clientMessagesSendPostRequest));
        }

        /// <summary>
        /// Logs the same timing, status and path line as the other hooks; the request argument is
        /// not written to the log.
        /// </summary>
        private void AfterClientMessagesSendPostDefaultImplementation(IClientMessagesSendPostApiResponse apiResponseLocalVar, Option<ClientMessagesSendPostRequest?> clientMessagesSendPostRequest)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response
        /// </summary>
        private void OnErrorClientMessagesSendPostDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<ClientMessagesSendPostRequest?> clientMessagesSendPostRequest)
        {
            // Logs the exception with the shared fixed message, so the log entry alone does not
            // say which endpoint failed beyond what the exception carries.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// На email заказчика создается запрос на обратный звонок Доступно только для сервисов
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="clientMessagesSendPostRequest"> (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{IClientMessagesSendPostApiResponse}"/>Успешный вызов (optional)</returns>
        public async Task<IClientMessagesSendPostApiResponse?> ClientMessagesSendPostOrDefaultAsync(Option<ClientMessagesSendPostRequest?> clientMessagesSendPostRequest = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // Awaiting inside the try lets this wrapper catch failures from the asynchronous
                // part of the call as well as from validation.
                return await ClientMessagesSendPostAsync(clientMessagesSendPostRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Swallows every exception type; callers that need to distinguish a rejected
                // argument from a server or network failure should use the throwing method.
                return null;
            }
        }

        /// <summary>
        /// На email заказчика создается запрос на обратный звонок Доступно только для сервисов
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="clientMessagesSendPostRequest"> (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{IClientMessagesSendPostApiResponse}"/>Успешный вызов</returns>
        public async Task<IClientMessagesSendPostApiResponse?> ClientMessagesSendPostAsync(Option<ClientMessagesSendPostRequest?> clientMessagesSendPostRequest = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateClientMessagesSendPost(clientMessagesSendPostRequest);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // No placeholder is replaced for this endpoint; only the base-path prefix rule
                    // applies.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/messages/send" : HttpClient.BaseAddress.AbsolutePath + "/client/messages/send";

                    if (clientMessagesSendPostRequest.IsSet)
                        httpRequestMessageLocalVar.Content = ((clientMessagesSendPostRequest.Value as object) as Stream) != null
                            ? new StreamContent((clientMessagesSendPostRequest.Value as object) as Stream)
                            : new StringContent(JsonSerializer.Serialize(clientMessagesSendPostRequest.Value, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // This endpoint sets only Content-Type; unlike the other calls here it adds no
                    // Accept header, so the server chooses the response format.
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    // The request is sent as a POST whether or not a body was attached.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                        ClientMessagesSendPostApiResponse apiResponseLocalVar = new ClientMessagesSendPostApiResponse(LoggerFactory.CreateLogger<ClientMessagesSendPostApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/messages/send", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterClientMessagesSendPostDefaultImplementation(apiResponseLocalVar, clientMessagesSendPostRequest);
                        // Raised after the timing line has been logged; handlers receive the
                        // response object regardless of its status code.
                        Events.ExecuteOnClientMessagesSendPost(apiResponseLocalVar);
#pragma warning disable CS0618
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
#pragma warning restore CS0618
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The template "/client/messages/send" is passed alongside the built path,
                // matching the other error hooks.
                OnErrorClientMessagesSendPostDefaultImplementation(e, "/client/messages/send", uriBuilderLocalVar.Path, clientMessagesSendPostRequest);
                Events.ExecuteOnErrorClientMessagesSendPost(e);
                throw;
            }
        }

        /// <summary>
        /// Here the id is a plain string rather than an option, so null is always rejected; an
        /// empty string passes and produces the path "/client/orders/byId/".
        /// </summary>
        private void ValidateClientOrdersByIdIdGet(string id)
        {
            if (id == null)
                throw new ArgumentNullException(nameof(id));
        }

        private void AfterClientOrdersByIdIdGetDefaultImplementation(IClientOrdersByIdIdGetApiResponse apiResponseLocalVar, string id)
        {
            // Same timing and status line as the other hooks; the order id appears only through
            // the path field, which holds the template.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response
        /// </summary>
        private void OnErrorClientOrdersByIdIdGetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string id)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Информация о заказе по Id
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Идентификатор заказа</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{IClientOrdersByIdIdGetApiResponse}"/>Заказ найден</returns>
        public async Task<IClientOrdersByIdIdGetApiResponse?> ClientOrdersByIdIdGetOrDefaultAsync(string id, CancellationToken cancellationToken = default)
        {
            try
            {
                // Wraps the order lookup; validation of a null id surfaces here as a null result
                // rather than an exception.
                return await ClientOrdersByIdIdGetAsync(id, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Информация о заказе по Id
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Идентификатор заказа</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{IClientOrdersByIdIdGetApiResponse}"/>Заказ найден</returns>
        public async Task<IClientOrdersByIdIdGetApiResponse?> ClientOrdersByIdIdGetAsync(string id, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Runs first so that a null id fails before BaseAddress is read or any key is
                // fetched.
                ValidateClientOrdersByIdIdGet(id);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {

                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/orders/byId/{id}" : HttpClient.BaseAddress.AbsolutePath + "/client/orders/byId/{id}";
                    // EscapeDataString encodes characters such as "/" or "?" in the id so they
                    // cannot change the path structure; an id of "a/b" is inserted as "a%2Fb".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                        ClientOrdersByIdIdGetApiResponse apiResponseLocalVar = new ClientOrdersByIdIdGetApiResponse(LoggerFactory.CreateLogger<ClientOrdersByIdIdGetApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/orders/byId/{id}", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterClientOrdersByIdIdGetDefaultImplementation(apiResponseLocalVar, id);
                        Events.ExecuteOnClientOrdersByIdIdGet(apiResponseLocalVar);
#pragma warning disable CS0618
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
#pragma warning restore CS0618
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                OnErrorClientOrdersByIdIdGetDefaultImplementation(e, "/client/orders/byId/{id}", uriBuilderLocalVar.Path, id);
                Events.ExecuteOnErrorClientOrdersByIdIdGet(e);
                throw;
            }
        }

        /// <summary>
        /// Only the warehouse option is checked; skip and take are value types and cannot be null,
        /// and the date is always required.
        /// </summary>
        private void ValidateClientOrdersDateGet(Option<string?> warehouse)
        {
            if (warehouse.IsSet && warehouse.Value == null)
                throw new ArgumentNullException(nameof(warehouse));
        }

        /// <summary>
        /// Takes every query argument so that a custom hook could log them, but the default only
        /// writes the shared timing line.
        /// </summary>
        private void AfterClientOrdersDateGetDefaultImplementation(IClientOrdersDateGetApiResponse apiResponseLocalVar, DateTime date, Option<int> skip, Option<int> take, Option<string?> warehouse)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response
        /// </summary>
        private void OnErrorClientOrdersDateGetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, DateTime date, Option<int> skip, Option<int> take, Option<string?> warehouse)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Список заказов на дату
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="date">Дата заказа</param>
        /// <param name="skip">Пропустить записей (optional)</param>
        /// <param name="take">Показывать по (optional)</param>
        /// <param name="warehouse">Код клиента (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{IClientOrdersDateGetApiResponse}"/>Заказы найдены</returns>
        public async Task<IClientOrdersDateGetApiResponse?> ClientOrdersDateGetOrDefaultAsync(DateTime date, Option<int> skip = default, Option<int> take = default, Option<string?> warehouse = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // Passes date, paging and warehouse through unchanged to the throwing method and
                // keeps its result unless it throws.
                return await ClientOrdersDateGetAsync(date, skip, take, warehouse, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Список заказов на дату
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="date">Дата заказа</param>
        /// <param name="skip">Пропустить записей (optional)</param>
        /// <param name="take">Показывать по (optional)</param>
        /// <param name="warehouse">Код клиента (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{IClientOrdersDateGetApiResponse}"/>Заказы найдены</returns>
        public async Task<IClientOrdersDateGetApiResponse?> ClientOrdersDateGetAsync(DateTime date, Option<int> skip = default, Option<int> take = default, Option<string?> warehouse = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // A warehouse option explicitly set to null is rejected here; leaving it unset
                // simply omits the warehouse parameter from the query.
                ValidateClientOrdersDateGet(warehouse);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {

                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/orders/{date}" : HttpClient.BaseAddress.AbsolutePath + "/client/orders/{date}";
                    // The date is written as YYYY-MM-DD, as the API documents, whatever the culture.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bdate%7D", Uri.EscapeDataString(ClientUtils.ParameterToString(date, "yyyy-MM-dd")));

                    // Parsing an empty string yields an empty collection whose ToString produces a
                    // URL-encoded query string, which is why it is used instead of building the
                    // query by hand.
                    NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(String.Empty);
                    // Each paging value is added only when its option is set; with skip 20 and
                    // take 10 set and warehouse unset, the query becomes "skip=20&take=10".
                    if (skip.IsSet)
                        parseQueryStringLocalVar["skip"] = ClientUtils.ParameterToString(skip.Value, "o");
                    if (take.IsSet)
                        parseQueryStringLocalVar["take"] = ClientUtils.ParameterToString(take.Value, "o");
                    // The warehouse code goes through the same encoding as the other values, so
                    // spaces or ampersands in it cannot break the query string.
                    if (warehouse.IsSet)
                        parseQueryStringLocalVar["warehouse"] = ClientUtils.ParameterToString(warehouse.Value, "o");

                    // With no options set the collection is empty and the query is left empty, so
                    // the request goes to the date path alone.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    // Stamped after the query and headers are built, so time spent on the key
                    // lookup does not count toward the logged duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                        ClientOrdersDateGetApiResponse apiResponseLocalVar = new ClientOrdersDateGetApiResponse(LoggerFactory.CreateLogger<ClientOrdersDateGetApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/orders/{date}", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterClientOrdersDateGetDefaultImplementation(apiResponseLocalVar, date, skip, take, warehouse);
                        Events.ExecuteOnClientOrdersDateGet(apiResponseLocalVar);
#pragma warning disable CS0618
                        // As in the other calls, a 429 starts the rate limit on every token used
                        // and the response is still returned to the caller.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
#pragma warning restore CS0618
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The built path passed here already contains the formatted date, while the
                // template keeps the {date} placeholder.
                OnErrorClientOrdersDateGetDefaultImplementation(e, "/client/orders/{date}", uriBuilderLocalVar.Path, date, skip, take, warehouse);
                Events.ExecuteOnErrorClientOrdersDateGet(e);
                throw;
            }
        }

        /// <summary>
        /// Identical rule to the dated order list: only an explicitly set null warehouse is
        /// rejected.
        /// </summary>
        private void ValidateClientOrdersDateNorouteGet(Option<string?> warehouse)
        {
            if (warehouse.IsSet && warehouse.Value == null)
                throw new ArgumentNullException(nameof(warehouse));
        }

        private void AfterClientOrdersDateNorouteGetDefaultImplementation(IClientOrdersDateNorouteGetApiResponse apiResponseLocalVar, DateTime date, Option<int> skip, Option<int> take, Option<string?> warehouse)
        {
            // Writes the same timing, status and path line as the dated order list; the paging and
            // warehouse arguments are not logged.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response
        /// </summary>
        private void OnErrorClientOrdersDateNorouteGetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, DateTime date, Option<int> skip, Option<int> take, Option<string?> warehouse)
        {
            // Logs only the exception; the date, paging and warehouse arguments are accepted but
            // not written.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Список заказов на дату не в маршрутах
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="date">Дата заказа</param>
        /// <param name="skip">Пропустить записей (optional)</param>
        /// <param name="take">Показывать по (optional)</param>
        /// <param name="warehouse">Код клиента (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{IClientOrdersDateNorouteGetApiResponse}"/>Заказы найдены</returns>
        public async Task<IClientOrdersDateNorouteGetApiResponse?> ClientOrdersDateNorouteGetOrDefaultAsync(DateTime date, Option<int> skip = default, Option<int> take = default, Option<string?> warehouse = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // Forwards every argument unchanged, so paging and warehouse behave the same way
                // as they do for the order list by date.
                return await ClientOrdersDateNorouteGetAsync(date, skip, take, warehouse, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // As with the other wrappers, every failure, including a rejected warehouse value,
                // is reported only as a null result.
                return null;
            }
        }
    }
}
#pragma warning restore CS8618
