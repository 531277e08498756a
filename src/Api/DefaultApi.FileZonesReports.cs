/*
 * Sends HTTP requests for order-file, report and route endpoints and wraps each reply in a
 * response object specific to that endpoint. The request methods here follow one pattern. They
 * check optional arguments, build the URI from HttpClient.BaseAddress plus a fixed path with
 * placeholders filled in, and attach the API key from ApiKeyProvider. They then send the request
 * and buffer the body as a string. An After* step runs a partial hook and logs, the Events handler
 * fires, and a 429 reply starts rate limiting on the key used. On any exception an OnError* step
 * logs, the error event fires and the exception is rethrown; the *OrDefaultAsync wrappers turn
 * that exception into null.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net.Http;
using System.Web;
using WELRETEC.ClientAPI.Client;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;

namespace WELRETEC.ClientAPI.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class DefaultApi : IDefaultApi
    {
        /// <summary>
        /// Получить файл с перечнем ТТН (TTN.xlsx) <br/>
        /// Метод позволяет получить файл со списком ТТН по их признаку - id.
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="id">Идентификатор накладной, полученный из DISTR</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientOrdersFileGetApiResponse?</returns>
        public async System.Threading.Tasks.Task<IClientOrdersFileGetApiResponse?> ClientOrdersFileGetOrDefaultAsync(string id, System.Threading.CancellationToken cancellationToken = default)
        {
            // Any exception from the request becomes null, including cancellation, argument
            // validation and transport failures. By the time it reaches this catch,
            // ClientOrdersFileGetAsync has already logged it and raised its error event. The
            // request method itself raises nothing for an HTTP error status, so such replies come
            // back as a response object, not null.
            try
            {
                // ConfigureAwait(false) here, as on every await in this class, keeps continuations
                // off any captured synchronization context, so callers that block on the task do
                // not deadlock on a UI or request context.
                return await ClientOrdersFileGetAsync(id, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Получить файл с перечнем ТТН (TTN.xlsx) <br/>
        /// Метод позволяет получить файл со списком ТТН по их признаку - id.
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="id">Идентификатор накладной, полученный из DISTR</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientOrdersFileGetApiResponse</returns>
        public async System.Threading.Tasks.Task<IClientOrdersFileGetApiResponse> ClientOrdersFileGetAsync(string id, System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch block can report the path the builder had
            // reached. A new UriBuilder starts with path "/", so a failure before the path is
            // assigned, such as in validation, is logged with "/".
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Runs before the request message exists, so an invalid id goes straight to the
                // catch below without a key lookup or any network call.
                ValidateClientOrdersFileGet(id);
                // The request message is disposed when this block ends, which is after the
                // response object has been built from it and returned.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Scheme, host and port are copied from HttpClient.BaseAddress on every call.
                    // If BaseAddress is null, this line throws NullReferenceException, which the
                    // catch logs and rethrows.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // A base address whose path is only "/" yields the bare endpoint path. Any
                    // other base path is prefixed, so a base path of "/api" gives
                    // "/api/client/orders/file".
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/client/orders/file" : HttpClient.BaseAddress.AbsolutePath + "/client/orders/file";

                    // ParseQueryString on an empty string gives an empty collection. Its ToString
                    // URL-encodes keys and values into key=value pairs joined by "&", which is the
                    // form UriBuilder.Query expects.
                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    // The id is always sent, formatted by ClientUtils.ParameterToString with
                    // format "o". Assigning Query replaces the builder's empty default.
                    parseQueryStringLocalVar["id"] = ClientUtils.ParameterToString(id, "o");
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();


                    // Holds every token attached to this request, so that a 429 reply can put each
                    // of them into rate limiting once the response is known.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();


                    // The key is requested by the name "Authorization" with the caller's
                    // cancellation token. It is added to the list for later rate limiting and then
                    // written onto this request by UseInHeader.
                    ApiKeyToken apiKeyTokenLocalVar = await this.ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    // Read only after path and query are final. Uri combines scheme, host, port,
                    // the escaped path and the query into the absolute request URI.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The file endpoint asks for application/octet-stream. The null check leaves
                    // the Accept header empty if SelectHeaderAccept returns null.
                    string acceptLocalVar = ClientUtils.SelectHeaderAccept("application/octet-stream");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    // Captured in UTC just before sending. The After* step logs the difference
                    // between the response's DownloadedAt and this value as elapsed seconds.
                    System.DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // SendAsync completes normally for any HTTP status; only transport failures,
                    // timeouts and cancellation throw here, and those go to the catch below.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is also read as a string, which buffers it; the response object
                        // keeps its bytes for Ok.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                        // The response object receives the request, the response, the buffered
                        // body, the shared serializer options and the send time. It also gets the
                        // path template rather than the filled path, so logs group by endpoint.
                        ClientOrdersFileGetApiResponse apiResponseLocalVar = new ClientOrdersFileGetApiResponse(LoggerFactory.CreateLogger<ClientOrdersFileGetApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/orders/file", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging and the partial hook run before the Events handlers, so a hook
                        // sees the response before any subscriber does.
                        AfterClientOrdersFileGetDefaultImplementation(apiResponseLocalVar, id);

                        // An exception thrown from this call lands in the catch below, where it is
                        // logged as a request error and rethrown even though a reply was received.
                        Events.ExecuteOnClientOrdersFileGet(apiResponseLocalVar);

                        // A 429 status does not throw. It marks each collected token as rate
                        // limited through BeginRateLimit, and the response is still returned to
                        // the caller.
                        if (httpResponseMessageLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Logs with both the path template and the path the builder had reached, then
                // raises the error event. The bare throw rethrows the original exception with its
                // stack trace intact, so the OrDefault wrapper or the caller still receives it.
                OnErrorClientOrdersFileGetDefaultImplementation(e, "/client/orders/file", uriBuilderLocalVar.Path, id);
                Events.ExecuteOnErrorClientOrdersFileGet(e);
                throw;
            }
        }

        /// <summary>
        /// A partial void method with no implementing declaration does nothing by C# rules, so
        /// suppressDefaultLog stays false and the default information log is written. An
        /// implementation can inspect the response and the body Option and set the flag to true to
        /// replace that log.
        /// </summary>
        partial void OnClientOrdersZonesPostDefaultImplementation(IClientOrdersZonesPostApiResponse apiResponseLocalVar, Option<List<decimal>?> requestBody, ref bool suppressDefaultLog);

        /// <summary>
        /// Same contract for failures: setting suppressDefaultLog to true skips only the default
        /// error log. The error event and the rethrow in the request method still happen.
        /// </summary>
        partial void OnErrorClientOrdersZonesPostDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<List<decimal>?> requestBody, ref bool suppressDefaultLog);

        /// <summary>
        /// Rejects only an Option that is set but holds null. An unset Option passes and means no
        /// body is sent. An empty list also passes and is sent as [].
        /// </summary>
        private void ValidateClientOrdersZonesPost(Option<List<decimal>?> requestBody)
        {
            if (requestBody.IsSet && requestBody.Value == null)
                throw new ArgumentNullException(nameof(requestBody));

        }

        /// <summary>
        /// Runs after any reply is received, whatever its status, with the same requestBody the
        /// caller passed, so a hook can relate the response to the zones requested.
        /// </summary>
        private void AfterClientOrdersZonesPostDefaultImplementation(IClientOrdersZonesPostApiResponse apiResponseLocalVar, Option<List<decimal>?> requestBody)
        {
            // Starts false on every call, so a hook's choice for one request never carries over to
            // the next.
            bool suppressDefaultLog = false;
            OnClientOrdersZonesPostDefaultImplementation(apiResponseLocalVar, requestBody, ref suppressDefaultLog);
            // The logging template maps placeholders to arguments by position, not by the number
            // in the braces, so {3} receives the third argument, the path template. The elapsed
            // seconds are left-aligned in nine characters.
            if (!suppressDefaultLog)
                Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Called only from the catch block of the request method with the same arguments. It logs
        /// the exception at error level unless the hook suppresses that.
        /// </summary>
        private void OnErrorClientOrdersZonesPostDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<List<decimal>?> requestBody)
        {
            bool suppressDefaultLog = false;
            OnErrorClientOrdersZonesPostDefaultImplementation(exceptionLocalVar, pathFormatLocalVar, pathLocalVar, requestBody, ref suppressDefaultLog);
            if (!suppressDefaultLog)
                Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Получить файл с перечнем ТТН (TTN.xlsx) <br/>
        /// Метод позволяет получить файл со списком ТТН по их признаку - zoneNumber. Вы можете указать количество выгружаемых ТТН, убрав/добавив нужное значение (от 1 до 50) в запрос.
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="requestBody">Массив с номерами зон. Если массив пустой (zone: []), будут выгружены все TTN клиента. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientOrdersZonesPostApiResponse?</returns>
        public async System.Threading.Tasks.Task<IClientOrdersZonesPostApiResponse?> ClientOrdersZonesPostOrDefaultAsync(Option<List<decimal>?> requestBody = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Any exception becomes null, including ArgumentNullException for a body set to null
            // and cancellation, after ClientOrdersZonesPostAsync has logged it and raised its
            // error event.
            try
            {
                return await ClientOrdersZonesPostAsync(requestBody, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Получить файл с перечнем ТТН (TTN.xlsx) <br/>
        /// Метод позволяет получить файл со списком ТТН по их признаку - zoneNumber. Вы можете указать количество выгружаемых ТТН, убрав/добавив нужное значение (от 1 до 50) в запрос.
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="requestBody">Массив с номерами зон. Если массив пустой (zone: []), будут выгружены все TTN клиента. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientOrdersZonesPostApiResponse</returns>
        public async System.Threading.Tasks.Task<IClientOrdersZonesPostApiResponse> ClientOrdersZonesPostAsync(Option<List<decimal>?> requestBody = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Kept outside the try so the error step can still be given a Path when validation
            // throws first; in that case the Path is the builder's default "/".
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs before the message, key and body are created, so a rejected body
                // never causes a key lookup or a send.
                ValidateClientOrdersZonesPost(requestBody);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // With a base path of "/", the request goes to "/client/orders/zones"; with
                    // any other base path, that base path is prefixed.
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/client/orders/zones" : HttpClient.BaseAddress.AbsolutePath + "/client/orders/zones";

                    // A body is attached only when the Option is set; an unset Option leaves
                    // Content null. A Stream value would be sent as-is. Anything else is
                    // serialized to JSON with the shared options, so a list holding 1 and 2
                    // becomes [1,2].
                    if (requestBody.IsSet)
                        httpRequestMessageLocalVar.Content = (requestBody.Value as object) is System.IO.Stream stream
                        ? new StreamContent(stream)
                        : new StringContent(JsonSerializer.Serialize(requestBody.Value, _jsonSerializerOptions));

                    // Same token bookkeeping as the other endpoints: every key attached here is
                    // put into rate limiting if the reply is 429.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();


                    ApiKeyToken apiKeyTokenLocalVar = await this.ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // StringContent starts as text/plain; this replaces that header with the
                    // selected JSON type. The Content check means a request without a body carries
                    // no Content-Type.
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType("application/json");
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    // This endpoint asks for JSON in reply, unlike the file and report endpoints,
                    // which ask for application/octet-stream.
                    string acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // Taken after the body has been serialized, so serialization time is not
                    // counted in the logged elapsed seconds.
                    System.DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                        ClientOrdersZonesPostApiResponse apiResponseLocalVar = new ClientOrdersZonesPostApiResponse(LoggerFactory.CreateLogger<ClientOrdersZonesPostApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/orders/zones", requestedAtLocalVar, _jsonSerializerOptions);

                        // Receives requestBody unchanged, so hooks can tell whether a body was
                        // sent at all.
                        AfterClientOrdersZonesPostDefaultImplementation(apiResponseLocalVar, requestBody);

                        Events.ExecuteOnClientOrdersZonesPost(apiResponseLocalVar);

                        // As on the other endpoints, 429 starts rate limiting on the key used but
                        // still returns the response.
                        if (httpResponseMessageLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // The path passed here is whatever the builder holds at the moment of failure,
                // either "/" or the full endpoint path.
                OnErrorClientOrdersZonesPostDefaultImplementation(e, "/client/orders/zones", uriBuilderLocalVar.Path, requestBody);
                Events.ExecuteOnErrorClientOrdersZonesPost(e);
                throw;
            }
        }

        /// <summary>
        /// Optional hook for delivery-report replies; it receives the trip date and the warehouse
        /// Option as passed, and may suppress the default log.
        /// </summary>
        partial void OnClientReportsDateDeliveryGetDefaultImplementation(IClientReportsDateDeliveryGetApiResponse apiResponseLocalVar, DateTime date, Option<string?> warehouse, ref bool suppressDefaultLog);

        /// <summary>
        /// Optional error hook for the delivery report. Suppressing here skips only the default
        /// error log.
        /// </summary>
        partial void OnErrorClientReportsDateDeliveryGetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, DateTime date, Option<string?> warehouse, ref bool suppressDefaultLog);

        /// <summary>
        /// An unset warehouse means the query string gets no warehouse key. A set null is rejected
        /// before any key lookup or send. An empty string is not rejected here.
        /// </summary>
        private void ValidateClientReportsDateDeliveryGet(Option<string?> warehouse)
        {
            if (warehouse.IsSet && warehouse.Value == null)
                throw new ArgumentNullException(nameof(warehouse));

        }

        /// <summary>
        /// Called for every received reply of the delivery report, including error statuses and
        /// 429.
        /// </summary>
        private void AfterClientReportsDateDeliveryGetDefaultImplementation(IClientReportsDateDeliveryGetApiResponse apiResponseLocalVar, DateTime date, Option<string?> warehouse)
        {
            bool suppressDefaultLog = false;
            OnClientReportsDateDeliveryGetDefaultImplementation(apiResponseLocalVar, date, warehouse, ref suppressDefaultLog);
            if (!suppressDefaultLog)
                Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Error step for the delivery report; it runs before the error event and the rethrow.
        /// </summary>
        private void OnErrorClientReportsDateDeliveryGetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, DateTime date, Option<string?> warehouse)
        {
            bool suppressDefaultLog = false;
            OnErrorClientReportsDateDeliveryGetDefaultImplementation(exceptionLocalVar, pathFormatLocalVar, pathLocalVar, date, warehouse, ref suppressDefaultLog);
            if (!suppressDefaultLog)
                Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Получить файл с перечнем доставленных ТТН (TTN.xlsx) <br/>
        /// Метод позволяет получить файл со списком ТТН по их признаку, помеченных как DELIVERED.  Склад может быть не указан (тогда отгружаются все МЛ/ОЗ)
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="date">Дата рейса, за который необходимо получить перечень ТТН и их статусы</param>
        /// <param name="warehouse">Префикс склада (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientReportsDateDeliveryGetApiResponse?</returns>
        public async System.Threading.Tasks.Task<IClientReportsDateDeliveryGetApiResponse?> ClientReportsDateDeliveryGetOrDefaultAsync(DateTime date, Option<string?> warehouse = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Returns null on any failure, after the inner method has already logged the exception
            // and raised its error event.
            try
            {
                return await ClientReportsDateDeliveryGetAsync(date, warehouse, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Получить файл с перечнем доставленных ТТН (TTN.xlsx) <br/>
        /// Метод позволяет получить файл со списком ТТН по их признаку, помеченных как DELIVERED.  Склад может быть не указан (тогда отгружаются все МЛ/ОЗ)
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="date">Дата рейса, за который необходимо получить перечень ТТН и их статусы</param>
        /// <param name="warehouse">Префикс склада (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientReportsDateDeliveryGetApiResponse</returns>
        public async System.Threading.Tasks.Task<IClientReportsDateDeliveryGetApiResponse> ClientReportsDateDeliveryGetAsync(DateTime date, Option<string?> warehouse = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Outside the try so the catch can log the path reached even when validation fails
            // first.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // A warehouse set to null throws here, and the catch logs it with the builder's
                // default path.
                ValidateClientReportsDateDeliveryGet(warehouse);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The template keeps literal braces, and the UriBuilder.Path setter escapes
                    // them. That is why the next line searches for %7Bdate%7D rather than {date}.
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/client/reports/{date}/delivery" : HttpClient.BaseAddress.AbsolutePath + "/client/reports/{date}/delivery";
                    // The date is formatted with yyyy-MM-dd, which has no time fields, so only the
                    // calendar date reaches the path. The result is data-escaped before it
                    // replaces the escaped placeholder.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bdate%7D", Uri.EscapeDataString(ClientUtils.ParameterToString(date, "yyyy-MM-dd")));

                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    // The warehouse key is added only when set. Otherwise Query is assigned an
                    // empty string and the URI carries no query.
                    if (warehouse.IsSet)
                        parseQueryStringLocalVar["warehouse"] = ClientUtils.ParameterToString(warehouse.Value, "o");
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();


                    // Collects the keys attached to this request for rate limiting on a 429 reply.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();


                    ApiKeyToken apiKeyTokenLocalVar = await this.ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The delivery report is requested as application/octet-stream; the Accept
                    // header is left off if no type is selected.
                    string acceptLocalVar = ClientUtils.SelectHeaderAccept("application/octet-stream");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    // Send time in UTC; the elapsed seconds in the default log are measured from
                    // this value.
                    System.DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                        // The response gets the template "/client/reports/{date}/delivery", not
                        // the filled path with the date, so log lines for different dates share
                        // one path.
                        ClientReportsDateDeliveryGetApiResponse apiResponseLocalVar = new ClientReportsDateDeliveryGetApiResponse(LoggerFactory.CreateLogger<ClientReportsDateDeliveryGetApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/reports/{date}/delivery", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging and the hook run before Events and before any rate-limit
                        // handling.
                        AfterClientReportsDateDeliveryGetDefaultImplementation(apiResponseLocalVar, date, warehouse);

                        Events.ExecuteOnClientReportsDateDeliveryGet(apiResponseLocalVar);

                        // A 429 reply puts every collected token into rate limiting; the response
                        // is still returned.
                        if (httpResponseMessageLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Logs with the template and the filled path, raises the error event, and then
                // rethrows unchanged.
                OnErrorClientReportsDateDeliveryGetDefaultImplementation(e, "/client/reports/{date}/delivery", uriBuilderLocalVar.Path, date, warehouse);
                Events.ExecuteOnErrorClientReportsDateDeliveryGet(e);
                throw;
            }
        }

        /// <summary>
        /// Optional hook for route-list replies, with the date and warehouse Option as passed.
        /// Setting suppressDefaultLog to true replaces the default information log.
        /// </summary>
        partial void OnClientReportsDateRouteslistGetDefaultImplementation(IClientReportsDateRouteslistGetApiResponse apiResponseLocalVar, DateTime date, Option<string?> warehouse, ref bool suppressDefaultLog);

        /// <summary>
        /// Optional error hook for the route-list report; it can suppress only the default error
        /// log.
        /// </summary>
        partial void OnErrorClientReportsDateRouteslistGetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, DateTime date, Option<string?> warehouse, ref bool suppressDefaultLog);

        /// <summary>
        /// Same rule as the delivery report: an unset warehouse is allowed, and a set null throws
        /// ArgumentNullException before any request is built.
        /// </summary>
        private void ValidateClientReportsDateRouteslistGet(Option<string?> warehouse)
        {
            if (warehouse.IsSet && warehouse.Value == null)
                throw new ArgumentNullException(nameof(warehouse));

        }

        /// <summary>
        /// Runs for every received reply of the route-list report, whatever its status.
        /// </summary>
        private void AfterClientReportsDateRouteslistGetDefaultImplementation(IClientReportsDateRouteslistGetApiResponse apiResponseLocalVar, DateTime date, Option<string?> warehouse)
        {
            bool suppressDefaultLog = false;
            OnClientReportsDateRouteslistGetDefaultImplementation(apiResponseLocalVar, date, warehouse, ref suppressDefaultLog);
            if (!suppressDefaultLog)
                Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Runs from the catch block before the error event and the rethrow.
        /// </summary>
        private void OnErrorClientReportsDateRouteslistGetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, DateTime date, Option<string?> warehouse)
        {
            bool suppressDefaultLog = false;
            OnErrorClientReportsDateRouteslistGetDefaultImplementation(exceptionLocalVar, pathFormatLocalVar, pathLocalVar, date, warehouse, ref suppressDefaultLog);
            if (!suppressDefaultLog)
                Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Получить файл с перечнем ТТН, в которых назначены маршруты (TTN.xlsx).  <br/>
        /// Метод позволяет получить файл со списком ТТН по их признаку. Склад может быть не указан (тогда отгружаются все МЛ/ОЗ).
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="date">Дата рейса, за который необходимо получить перечень ТТН и их статусы</param>
        /// <param name="warehouse">Префикс склада (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientReportsDateRouteslistGetApiResponse?</returns>
        public async System.Threading.Tasks.Task<IClientReportsDateRouteslistGetApiResponse?> ClientReportsDateRouteslistGetOrDefaultAsync(DateTime date, Option<string?> warehouse = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Turns any exception, including cancellation and an invalid warehouse, into null; the
            // failure has already been logged by the inner method.
            try
            {
                return await ClientReportsDateRouteslistGetAsync(date, warehouse, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Получить файл с перечнем ТТН, в которых назначены маршруты (TTN.xlsx).  <br/>
        /// Метод позволяет получить файл со списком ТТН по их признаку. Склад может быть не указан (тогда отгружаются все МЛ/ОЗ).
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="date">Дата рейса, за который необходимо получить перечень ТТН и их статусы</param>
        /// <param name="warehouse">Префикс склада (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientReportsDateRouteslistGetApiResponse</returns>
        public async System.Threading.Tasks.Task<IClientReportsDateRouteslistGetApiResponse> ClientReportsDateRouteslistGetAsync(DateTime date, Option<string?> warehouse = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Kept outside the try so the error step can report its Path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateClientReportsDateRouteslistGet(warehouse);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Same placeholder handling as the delivery report: the braces are escaped by
                    // the Path setter and are replaced on the next line.
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/client/reports/{date}/routeslist" : HttpClient.BaseAddress.AbsolutePath + "/client/reports/{date}/routeslist";
                    // Only the yyyy-MM-dd form of date is used, so two values on the same day give
                    // the same path.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bdate%7D", Uri.EscapeDataString(ClientUtils.ParameterToString(date, "yyyy-MM-dd")));

                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    // The warehouse filter is sent only when the Option is set.
                    if (warehouse.IsSet)
                        parseQueryStringLocalVar["warehouse"] = ClientUtils.ParameterToString(warehouse.Value, "o");
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();


                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();


                    ApiKeyToken apiKeyTokenLocalVar = await this.ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The route-list report is requested as application/octet-stream.
                    string acceptLocalVar = ClientUtils.SelectHeaderAccept("application/octet-stream");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    System.DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                        // The path template, not the filled path, is stored on the response and
                        // used in the default log.
                        ClientReportsDateRouteslistGetApiResponse apiResponseLocalVar = new ClientReportsDateRouteslistGetApiResponse(LoggerFactory.CreateLogger<ClientReportsDateRouteslistGetApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/reports/{date}/routeslist", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterClientReportsDateRouteslistGetDefaultImplementation(apiResponseLocalVar, date, warehouse);

                        Events.ExecuteOnClientReportsDateRouteslistGet(apiResponseLocalVar);

                        // HTTP 429 starts rate limiting on each key used for this request.
                        if (httpResponseMessageLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Passes the date and warehouse to the error step, so a hook can tell which report
                // failed.
                OnErrorClientReportsDateRouteslistGetDefaultImplementation(e, "/client/reports/{date}/routeslist", uriBuilderLocalVar.Path, date, warehouse);
                Events.ExecuteOnErrorClientReportsDateRouteslistGet(e);
                throw;
            }
        }

        /// <summary>
        /// Optional hook for route-by-id replies; it receives routeId and may suppress the default
        /// log.
        /// </summary>
        partial void OnClientRoutesByIdRouteIdGetDefaultImplementation(IClientRoutesByIdRouteIdGetApiResponse apiResponseLocalVar, decimal routeId, ref bool suppressDefaultLog);

        /// <summary>
        /// Optional error hook for the route-by-id call.
        /// </summary>
        partial void OnErrorClientRoutesByIdRouteIdGetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, decimal routeId, ref bool suppressDefaultLog);

        /// <summary>
        /// There is no Validate step for this endpoint: a decimal cannot be null, so there is
        /// nothing for such a step to reject.
        /// </summary>
        private void AfterClientRoutesByIdRouteIdGetDefaultImplementation(IClientRoutesByIdRouteIdGetApiResponse apiResponseLocalVar, decimal routeId)
        {
            bool suppressDefaultLog = false;
            OnClientRoutesByIdRouteIdGetDefaultImplementation(apiResponseLocalVar, routeId, ref suppressDefaultLog);
            if (!suppressDefaultLog)
                Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Error step for the route-by-id call; it runs before the error event and the rethrow.
        /// </summary>
        private void OnErrorClientRoutesByIdRouteIdGetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, decimal routeId)
        {
            bool suppressDefaultLog = false;
            OnErrorClientRoutesByIdRouteIdGetDefaultImplementation(exceptionLocalVar, pathFormatLocalVar, pathLocalVar, routeId, ref suppressDefaultLog);
            if (!suppressDefaultLog)
                Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Метод позволяет получить числовой маршрут по его id
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="routeId">Числовой id маршрута</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientRoutesByIdRouteIdGetApiResponse?</returns>
        public async System.Threading.Tasks.Task<IClientRoutesByIdRouteIdGetApiResponse?> ClientRoutesByIdRouteIdGetOrDefaultAsync(decimal routeId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Returns null on any failure; the inner method has already logged it and raised the
            // error event.
            try
            {
                return await ClientRoutesByIdRouteIdGetAsync(routeId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Метод позволяет получить числовой маршрут по его id
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="routeId">Числовой id маршрута</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientRoutesByIdRouteIdGetApiResponse</returns>
        public async System.Threading.Tasks.Task<IClientRoutesByIdRouteIdGetApiResponse> ClientRoutesByIdRouteIdGetAsync(decimal routeId, System.Threading.CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // No range is checked before sending, so zero or negative ids go to the server as
                // given.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The {routeId} braces are escaped by the Path setter, which is why the next
                    // line replaces %7BrouteId%7D.
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/client/routes/byId/{routeId}" : HttpClient.BaseAddress.AbsolutePath + "/client/routes/byId/{routeId}";
                    // routeId.ToString() uses the current culture and no format, so 42 becomes
                    // "/client/routes/byId/42" with a base path of "/". No query string is built,
                    // so Query keeps the builder's empty default.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BrouteId%7D", Uri.EscapeDataString(routeId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();


                    ApiKeyToken apiKeyTokenLocalVar = await this.ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // This endpoint asks for JSON, not a file.
                    string acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    System.DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                        // The response object stores the template "/client/routes/byId/{routeId}"
                        // rather than the filled path.
                        ClientRoutesByIdRouteIdGetApiResponse apiResponseLocalVar = new ClientRoutesByIdRouteIdGetApiResponse(LoggerFactory.CreateLogger<ClientRoutesByIdRouteIdGetApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/routes/byId/{routeId}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterClientRoutesByIdRouteIdGetDefaultImplementation(apiResponseLocalVar, routeId);

                        Events.ExecuteOnClientRoutesByIdRouteIdGet(apiResponseLocalVar);

                        // A 429 reply starts rate limiting on the key used; the response is still
                        // returned.
                        if (httpResponseMessageLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Logs with the template and the filled path, raises the error event, and rethrows
                // unchanged.
                OnErrorClientRoutesByIdRouteIdGetDefaultImplementation(e, "/client/routes/byId/{routeId}", uriBuilderLocalVar.Path, routeId);
                Events.ExecuteOnErrorClientRoutesByIdRouteIdGet(e);
                throw;
            }
        }

        /// <summary>
        /// Optional hook for the recount request; it receives the date and warehouse Option and may
        /// suppress the default log.
        /// </summary>
        partial void OnClientRoutesDateCountPostDefaultImplementation(IClientRoutesDateCountPostApiResponse apiResponseLocalVar, DateTime date, Option<string?> warehouse, ref bool suppressDefaultLog);

        /// <summary>
        /// Optional error hook for the recount request.
        /// </summary>
        partial void OnErrorClientRoutesDateCountPostDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, DateTime date, Option<string?> warehouse, ref bool suppressDefaultLog);

        /// <summary>
        /// Rejects a warehouse that is set but null; an unset warehouse is allowed.
        /// </summary>
        private void ValidateClientRoutesDateCountPost(Option<string?> warehouse)
        {
            if (warehouse.IsSet && warehouse.Value == null)
                throw new ArgumentNullException(nameof(warehouse));

        }

        /// <summary>
        /// Runs for every received recount reply, whatever its status, before any event handlers.
        /// </summary>
        private void AfterClientRoutesDateCountPostDefaultImplementation(IClientRoutesDateCountPostApiResponse apiResponseLocalVar, DateTime date, Option<string?> warehouse)
        {
            bool suppressDefaultLog = false;
            OnClientRoutesDateCountPostDefaultImplementation(apiResponseLocalVar, date, warehouse, ref suppressDefaultLog);
            if (!suppressDefaultLog)
                Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Error step for the recount request; it logs at error level unless the hook suppresses
        /// it.
        /// </summary>
        private void OnErrorClientRoutesDateCountPostDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, DateTime date, Option<string?> warehouse)
        {
            bool suppressDefaultLog = false;
            OnErrorClientRoutesDateCountPostDefaultImplementation(exceptionLocalVar, pathFormatLocalVar, pathLocalVar, date, warehouse, ref suppressDefaultLog);
            if (!suppressDefaultLog)
                Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Пересчет порядка развозки с учетом обновленной информации <br/> Метод позволяет пересчитать маршруты для указанной даты, с учетом последней информации по ТТН и курьеру.
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="date">Дата рейса, за который необходимо получить перечень ТТН и их статусы</param>
        /// <param name="warehouse">Префикс склада (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientRoutesDateCountPostApiResponse?</returns>
        public async System.Threading.Tasks.Task<IClientRoutesDateCountPostApiResponse?> ClientRoutesDateCountPostOrDefaultAsync(DateTime date, Option<string?> warehouse = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Delegates to ClientRoutesDateCountPostAsync with the same arguments and turns any
            // exception it throws into null.
            try
            {
                return await ClientRoutesDateCountPostAsync(date, warehouse, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

    }
}
