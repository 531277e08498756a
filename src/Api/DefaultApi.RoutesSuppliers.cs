/*
 * Sends the HTTP calls for six endpoints as part of the DefaultApi class: courier route assignment
 * and route lookup by date, plus listing, creating and deleting suppliers. Each ...Async method
 * validates its optional arguments, builds an absolute URI from HttpClient.BaseAddress and the
 * endpoint path, attaches the API key from ApiKeyProvider, sends the request, and passes the
 * request, the response and the body text into an endpoint-specific response object. It then logs
 * timing through its After... helper, raises the matching Events notification and, on HTTP 429,
 * starts rate limiting on the key token. On any exception it logs through its OnError... helper,
 * raises the error event and rethrows. Each ...OrDefaultAsync wrapper calls the matching ...Async
 * method and turns any exception into a null result; all calls share the class's HttpClient,
 * ApiKeyProvider, Logger, LoggerFactory, Events and _jsonSerializerOptions.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Microsoft.Extensions.Logging;
using WELRETEC.ClientAPI.Client;
using WELRETEC.ClientAPI.Model;

namespace WELRETEC.ClientAPI.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class DefaultApi : IDefaultApi
    {
        /// <summary>
        /// Runs once per completed send, before the endpoint event is raised, and uses only the
        /// response, not the date, warehouse or body arguments. The three values fill the
        /// template's three placeholders in the order passed: elapsed seconds (DownloadedAt minus
        /// RequestedAt, so 0.000 s to 0.350 s logs 0.35), status code and path.
        /// </summary>
        private void AfterClientRoutesDateCouriersPostDefaultImplementation(IClientRoutesDateCouriersPostApiResponse apiResponseLocalVar, string date, Option<string> warehouse, Option<List<string>> requestBody)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Called from the catch block of the matching Async method for every exception, including
        /// validation failures and cancellation, before the error event fires and the exception is
        /// rethrown. It writes only the exception and a fixed message; the path and argument values
        /// it receives are not logged.
        /// </summary>
        private void OnErrorClientRoutesDateCouriersPostDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string date, Option<string> warehouse, Option<List<string>> requestBody)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Сохранить маршруты для заявок с указанной датой вручения. Для каждого курьера будет создан маршрут. Маршруты сплитятся по складам. В `request body` можно перечислить `id` заявок, которые мы хотим распределить по курьерам. Если `request body` не указан, то все заявки с указанной датой будут распределены по курьерам.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="date">Дата для распределения, в формате `YYYY-MM-DD`</param>
        /// <param name="warehouse">Код склада, куда поступят заявки. Если параметр отсутствует, распределение идет без учета складов. (optional)</param>
        /// <param name="requestBody">ID заявок, которые нужно распределить. Если не указан, будут распределены все заявки на дату. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        public async Task<IClientRoutesDateCouriersPostApiResponse> ClientRoutesDateCouriersPostOrDefaultAsync(string date, Option<string> warehouse = default, Option<List<string>> requestBody = default, CancellationToken cancellationToken = default)
        {
            // Wrapper for callers that want null instead of an exception. The inner call has
            // already logged the failure and raised the error event before rethrowing, so
            // swallowing it here loses nothing from the log.
            try
            {
                return await ClientRoutesDateCouriersPostAsync(date, warehouse, requestBody, cancellationToken).ConfigureAwait(false);
            }
            catch
            {
                // Every exception type ends here: ArgumentNullException from validation, network
                // errors and OperationCanceledException from the token, so a null result does not
                // say which one occurred. Error status codes such as 404 or 500 never reach this
                // catch, because the inner method returns them as normal responses.
                return null;
            }
        }
        /// <summary>
        /// Сохранить маршруты для заявок с указанной датой вручения. Для каждого курьера будет создан маршрут. Маршруты сплитятся по складам. В `request body` можно перечислить `id` заявок, которые мы хотим распределить по курьерам. Если `request body` не указан, то все заявки с указанной датой будут распределены по курьерам.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="date">Дата для распределения, в формате `YYYY-MM-DD`</param>
        /// <param name="warehouse">Код склада, куда поступят заявки. Если параметр отсутствует, распределение идет без учета складов. (optional)</param>
        /// <param name="requestBody">ID заявок, которые нужно распределить. Если не указан, будут распределены все заявки на дату. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (void)</returns>
        public async Task<IClientRoutesDateCouriersPostApiResponse> ClientRoutesDateCouriersPostAsync(string date, Option<string> warehouse = default, Option<List<string>> requestBody = default, CancellationToken cancellationToken = default)
        {
            // Declared before the try so the catch block can report its Path. If the failure comes
            // before the path is assigned, for example in validation, the reported path is the
            // UriBuilder default of "/".
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Runs inside the try, so an argument rejected here is logged and raised through
                // the error event just like a network failure before it is rethrown.
                ValidateClientRoutesDateCouriersPost(date, warehouse, requestBody);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only host, port and scheme are copied from BaseAddress; its path is handled
                    // on the next lines, and the query is built separately. A null BaseAddress
                    // throws here and takes the same error path.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // A base address whose path is "/" uses the endpoint path as is; any other
                    // base path is prefixed, so a base path of /api yields
                    // /api/client/routes/{date}/couriers.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/routes/{date}/couriers" : HttpClient.BaseAddress.AbsolutePath + "/client/routes/{date}/couriers";
                    // Assigning Path makes UriBuilder escape the braces, which is why the
                    // placeholder is searched for as %7Bdate%7D rather than {date}. The date
                    // string is inserted after EscapeDataString with no check of its format in
                    // this method.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bdate%7D", Uri.EscapeDataString(date.ToString()));

                    // query string
                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    // Only a set option becomes a query parameter; when warehouse is unset the
                    // query stays empty and the URI has no query part.
                    if (warehouse.IsSet)
                        parseQueryStringLocalVar["warehouse"] = ClientUtils.ParameterToString(warehouse.Value, "o");

                    // The collection created from ParseQueryString(string.Empty) renders as
                    // URL-encoded key=value pairs joined by &, so a warehouse of A1 gives the
                    // query warehouse=A1.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    // With the option unset no content is attached at all, while a set but empty
                    // list is still serialized and sent as []. A Stream value would be sent raw;
                    // anything else, such as a list of two ids, becomes a JSON array like
                    // ["a","b"] using the shared serializer options.
                    if (requestBody.IsSet)
                        httpRequestMessageLocalVar.Content = (requestBody.Value as object) is Stream stream
                            ? new StreamContent(stream)
                            : new StringContent(JsonSerializer.Serialize(requestBody.Value, _jsonSerializerOptions));

                    // Holds every token applied to this request so that a 429 reply can put each
                    // one into rate limiting; here it only ever contains the single API key token.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The key is looked up under the name Authorization and the lookup honours the
                    // cancellation token. UseInHeader writes it onto the request before anything
                    // is sent.
                    ApiKeyToken apiKeyTokenAuthorization = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenAuthorization);
                    apiKeyTokenAuthorization.UseInHeader(httpRequestMessageLocalVar);


                    // The Uri is taken here, after path and query are final; nothing later changes
                    // the address the request goes to.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;


                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new[] { "application/json" });
                    // Content-Type is a header of the content, so it is set only when a body was
                    // attached; a request without a body carries no Content-Type.
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    // make the HTTP request


                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    // A null result from SelectHeaderAccept leaves the Accept header unset instead
                    // of adding an empty value.
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // HttpRequestMessage starts out as GET, so this assignment is what makes the
                    // call a POST.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // Captured in UTC just before sending, so the elapsed time logged afterwards
                    // starts here and excludes URI building and key retrieval.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // SendAsync completes for any status code, so 4xx and 5xx replies continue
                    // below as ordinary responses. Only transport failures, timeouts and
                    // cancellation throw into the catch.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The whole body is read into a string while the response is still open,
                        // because both messages are disposed when the using blocks exit after the
                        // return.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);
                        // The path passed is the unfilled template, not the escaped request path,
                        // together with the send time and the shared serializer options.
                        DefaultApi.ClientRoutesDateCouriersPostApiResponse apiResponseLocalVar = new DefaultApi.ClientRoutesDateCouriersPostApiResponse(LoggerFactory.CreateLogger<DefaultApi.ClientRoutesDateCouriersPostApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/routes/{date}/couriers", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging runs before subscribers are notified, so the timing line is
                        // written even if an event handler then throws; such an exception goes
                        // through the catch below.
                        AfterClientRoutesDateCouriersPostDefaultImplementation(apiResponseLocalVar, date, warehouse, requestBody);

                        // Subscribers receive every response here, including error statuses and a
                        // 429, before any rate limiting starts.
                        Events.ExecuteOnClientRoutesDateCouriersPost(apiResponseLocalVar);

                        // Only status 429 triggers rate limiting; the response is still returned
                        // to the caller unchanged.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            tokenBaseLocalVars.ForEach(t => t.BeginRateLimit());

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // Receives the template and whatever path the builder holds at the moment of
                // failure, which may already have the date filled in or may still be "/".
                OnErrorClientRoutesDateCouriersPostDefaultImplementation(exceptionLocalVar, "/client/routes/{date}/couriers", uriBuilderLocalVar.Path, date, warehouse, requestBody);
                Events.ExecuteOnErrorClientRoutesDateCouriersPost(exceptionLocalVar);
                // throw; rethrows the same exception object with its original stack trace, so the
                // caller or the OrDefault wrapper sees exactly what failed.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="warehouse"></param>
        /// <param name="courier"></param>
        private void ValidateClientRoutesDateGet(Option<string> warehouse, Option<string> courier)
        {
            // An unset option passes; only one that was set but holds null is rejected, before any
            // request is built.
            if (warehouse.IsSet && warehouse.Value == null)
                throw new ArgumentNullException(nameof(warehouse));

            // Checked after warehouse, so when both filters are set to null the exception names
            // warehouse.
            if (courier.IsSet && courier.Value == null)
                throw new ArgumentNullException(nameof(courier));
        }

        /// <summary>
        /// Same timing log as the other After helpers; the date and both filters are accepted but
        /// not written.
        /// </summary>
        private void AfterClientRoutesDateGetDefaultImplementation(IClientRoutesDateGetApiResponse apiResponseLocalVar, DateTime date, Option<string> warehouse, Option<string> courier)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs only the exception; the DateTime and filters it receives are not included in the
        /// message.
        /// </summary>
        private void OnErrorClientRoutesDateGetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, DateTime date, Option<string> warehouse, Option<string> courier)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Получить маршруты на конкретную дату
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="date"></param>
        /// <param name="warehouse">Выбранный склад (optional)</param>
        /// <param name="courier">ID курьера, если нужно отфильтровать по курьеру (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        public async Task<IClientRoutesDateGetApiResponse> ClientRoutesDateGetOrDefaultAsync(DateTime date, Option<string> warehouse = default, Option<string> courier = default, CancellationToken cancellationToken = default)
        {
            // Returns whatever ClientRoutesDateGetAsync returns, or null for any exception it
            // raises, including rejected filters and cancellation.
            try
            {
                return await ClientRoutesDateGetAsync(date, warehouse, courier, cancellationToken).ConfigureAwait(false);
            }
            catch
            {
                // A response with status 429 or 500 is not an exception, so it comes back as a
                // non-null response, not here.
                return null;
            }
        }
        /// <summary>
        /// Получить маршруты на конкретную дату
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="date"></param>
        /// <param name="warehouse">Выбранный склад (optional)</param>
        /// <param name="courier">ID курьера, если нужно отфильтровать по курьеру (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (void)</returns>
        public async Task<IClientRoutesDateGetApiResponse> ClientRoutesDateGetAsync(DateTime date, Option<string> warehouse = default, Option<string> courier = default, CancellationToken cancellationToken = default)
        {
            // Kept outside the try for the same reason as in the POST above: the catch reports its
            // current Path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // The date needs no null check because DateTime is a value type; only the two
                // optional filters are validated.
                ValidateClientRoutesDateGet(warehouse, courier);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/routes/{date}" : HttpClient.BaseAddress.AbsolutePath + "/client/routes/{date}";
                    // The date goes through ParameterToString with the date-only pattern
                    // yyyy-MM-dd and is then escaped before it replaces the %7Bdate%7D
                    // placeholder.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bdate%7D", Uri.EscapeDataString(ClientUtils.ParameterToString(date, "yyyy-MM-dd")));

                    // query string
                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    // The filters are added independently: with warehouse A1 and courier 7 both
                    // set the query reads warehouse=A1&courier=7, and with neither set it is
                    // empty.
                    if (warehouse.IsSet)
                        parseQueryStringLocalVar["warehouse"] = ClientUtils.ParameterToString(warehouse.Value, "o");

                    if (courier.IsSet)
                        parseQueryStringLocalVar["courier"] = ClientUtils.ParameterToString(courier.Value, "o");

                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    // One key token per request, as in every endpoint here, so a 429 affects only
                    // that token.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    ApiKeyToken apiKeyTokenAuthorization = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenAuthorization);
                    apiKeyTokenAuthorization.UseInHeader(httpRequestMessageLocalVar);


                    // GET requests carry no content, so after this only the Accept header and the
                    // method are set.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;


                    // make the HTTP request


                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    // Taken after the key lookup, so a slow provider does not count toward the
                    // logged request time.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // Read before the using block ends; the response object built next keeps
                        // only this string as the body.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);
                        DefaultApi.ClientRoutesDateGetApiResponse apiResponseLocalVar = new DefaultApi.ClientRoutesDateGetApiResponse(LoggerFactory.CreateLogger<DefaultApi.ClientRoutesDateGetApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/routes/{date}", requestedAtLocalVar, _jsonSerializerOptions);

                        // Runs before the event and before any rate limiting, so the log line
                        // reflects the raw outcome.
                        AfterClientRoutesDateGetDefaultImplementation(apiResponseLocalVar, date, warehouse, courier);

                        Events.ExecuteOnClientRoutesDateGet(apiResponseLocalVar);

                        // Rate limiting starts only after subscribers have seen the 429 response.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            tokenBaseLocalVars.ForEach(t => t.BeginRateLimit());

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // Passes the DateTime argument rather than its formatted string; the logging
                // helper does not write it.
                OnErrorClientRoutesDateGetDefaultImplementation(exceptionLocalVar, "/client/routes/{date}", uriBuilderLocalVar.Path, date, warehouse, courier);
                Events.ExecuteOnErrorClientRoutesDateGet(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Timing log for the supplier-by-city lookup; cityId is accepted but not written.
        /// </summary>
        private void AfterClientSuppliersCityIdGetDefaultImplementation(IClientSuppliersCityIdGetApiResponse apiResponseLocalVar, int cityId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the exception only; the path and cityId passed in are not part of the message.
        /// </summary>
        private void OnErrorClientSuppliersCityIdGetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, int cityId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Get suppliers by cityId
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="cityId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        public async Task<IClientSuppliersCityIdGetApiResponse> ClientSuppliersCityIdGetOrDefaultAsync(int cityId, CancellationToken cancellationToken = default)
        {
            // No validation can fail for this endpoint, so a null result here comes from network
            // failure, cancellation or a failing event handler.
            try
            {
                return await ClientSuppliersCityIdGetAsync(cityId, cancellationToken).ConfigureAwait(false);
            }
            catch
            {
                // A 404 for an unknown city is a normal response, not an exception, so it is
                // returned rather than null.
                return null;
            }
        }
        /// <summary>
        /// Get suppliers by cityId
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="cityId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (void)</returns>
        public async Task<IClientSuppliersCityIdGetApiResponse> ClientSuppliersCityIdGetAsync(int cityId, CancellationToken cancellationToken = default)
        {
            // The catch reports this builder's Path, which is "/" if BaseAddress could not be
            // read.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // There is no validation step: cityId is an int and is always present.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/suppliers/{cityId}" : HttpClient.BaseAddress.AbsolutePath + "/client/suppliers/{cityId}";
                    // The int is written with ToString() and escaped; no range check is made, so
                    // zero or a negative id is sent as is.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BcityId%7D", Uri.EscapeDataString(cityId.ToString()));
                    // Holds the one key token so the 429 branch below can reach it.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The key token is fetched on every call; this method caches nothing between
                    // calls.
                    ApiKeyToken apiKeyTokenAuthorization = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenAuthorization);
                    apiKeyTokenAuthorization.UseInHeader(httpRequestMessageLocalVar);


                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;


                    // make the HTTP request


                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);
                        DefaultApi.ClientSuppliersCityIdGetApiResponse apiResponseLocalVar = new DefaultApi.ClientSuppliersCityIdGetApiResponse(LoggerFactory.CreateLogger<DefaultApi.ClientSuppliersCityIdGetApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/suppliers/{cityId}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterClientSuppliersCityIdGetDefaultImplementation(apiResponseLocalVar, cityId);

                        Events.ExecuteOnClientSuppliersCityIdGet(apiResponseLocalVar);

                        // As with the other endpoints, the status check comes after logging and
                        // the event.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            tokenBaseLocalVars.ForEach(t => t.BeginRateLimit());

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // Reports the template and the current builder path; cityId is passed but not
                // logged.
                OnErrorClientSuppliersCityIdGetDefaultImplementation(exceptionLocalVar, "/client/suppliers/{cityId}", uriBuilderLocalVar.Path, cityId);
                Events.ExecuteOnErrorClientSuppliersCityIdGet(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Takes only the response because this endpoint has no arguments.
        /// </summary>
        private void AfterClientSuppliersGetDefaultImplementation(IClientSuppliersGetApiResponse apiResponseLocalVar)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the exception with the fixed message; the two path values are ignored.
        /// </summary>
        private void OnErrorClientSuppliersGetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Get suppliers
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        public async Task<IClientSuppliersGetApiResponse> ClientSuppliersGetOrDefaultAsync(CancellationToken cancellationToken = default)
        {
            // The only failures are network errors, cancellation, a missing BaseAddress or a
            // throwing event handler, and all of them become null here.
            try
            {
                return await ClientSuppliersGetAsync(cancellationToken).ConfigureAwait(false);
            }
            catch
            {
                // Non-success statuses arrive as responses, so null always means an exception was
                // thrown.
                return null;
            }
        }
        /// <summary>
        /// Get suppliers
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (void)</returns>
        public async Task<IClientSuppliersGetApiResponse> ClientSuppliersGetAsync(CancellationToken cancellationToken = default)
        {
            // With no path parameters and no query, the URI is just the base address path followed
            // by /client/suppliers.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Same route as the supplier POST below; only the HTTP method distinguishes
                    // the two calls.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/suppliers" : HttpClient.BaseAddress.AbsolutePath + "/client/suppliers";
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    ApiKeyToken apiKeyTokenAuthorization = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenAuthorization);
                    apiKeyTokenAuthorization.UseInHeader(httpRequestMessageLocalVar);


                    // No query is assigned, so the request URI has no query part.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;


                    // make the HTTP request


                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // A 4xx or 5xx reply continues below like any other, with no exception raised.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);
                        DefaultApi.ClientSuppliersGetApiResponse apiResponseLocalVar = new DefaultApi.ClientSuppliersGetApiResponse(LoggerFactory.CreateLogger<DefaultApi.ClientSuppliersGetApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/suppliers", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterClientSuppliersGetDefaultImplementation(apiResponseLocalVar);

                        Events.ExecuteOnClientSuppliersGet(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            tokenBaseLocalVars.ForEach(t => t.BeginRateLimit());

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // The template and the built path are identical here unless the base address adds
                // a prefix, since nothing is substituted.
                OnErrorClientSuppliersGetDefaultImplementation(exceptionLocalVar, "/client/suppliers", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorClientSuppliersGet(exceptionLocalVar);
                throw;
            }
        }
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="supplier"></param>
        private void ValidateClientSuppliersPost(Option<Supplier> supplier)
        {
            // An unset supplier passes and the POST is sent with no body; only a supplier that was
            // set but holds null is rejected.
            if (supplier.IsSet && supplier.Value == null)
                throw new ArgumentNullException(nameof(supplier));
        }

        /// <summary>
        /// Timing log for supplier creation; the supplier argument is not written.
        /// </summary>
        private void AfterClientSuppliersPostDefaultImplementation(IClientSuppliersPostApiResponse apiResponseLocalVar, Option<Supplier> supplier)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs only the exception; the supplier passed in is not serialized into the log.
        /// </summary>
        private void OnErrorClientSuppliersPostDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<Supplier> supplier)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Create supplier
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="supplier"> (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        public async Task<IClientSuppliersPostApiResponse> ClientSuppliersPostOrDefaultAsync(Option<Supplier> supplier = default, CancellationToken cancellationToken = default)
        {
            // A supplier rejected as null comes back as null here, indistinguishable from a
            // network failure.
            try
            {
                return await ClientSuppliersPostAsync(supplier, cancellationToken).ConfigureAwait(false);
            }
            catch
            {
                // A validation error or 409-style reply from the server differs here: the server
                // reply is a response, only the local rejection becomes null.
                return null;
            }
        }
        /// <summary>
        /// Create supplier
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="supplier"> (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (void)</returns>
        public async Task<IClientSuppliersPostApiResponse> ClientSuppliersPostAsync(Option<Supplier> supplier = default, CancellationToken cancellationToken = default)
        {
            // The catch reports this builder's Path, which stays "/" when validation fails first.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Validated before the request message exists, so a rejected supplier never opens
                // an HTTP request.
                ValidateClientSuppliersPost(supplier);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Same path rule as the other endpoints: the base address path is prefixed
                    // unless it is exactly "/".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/suppliers" : HttpClient.BaseAddress.AbsolutePath + "/client/suppliers";

                    // A Supplier value that is a Stream would be sent raw; otherwise it is
                    // serialized with the shared _jsonSerializerOptions, which decide how property
                    // names and values appear in the JSON.
                    if (supplier.IsSet)
                        httpRequestMessageLocalVar.Content = (supplier.Value as object) is Stream stream
                            ? new StreamContent(stream)
                            : new StringContent(JsonSerializer.Serialize(supplier.Value, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    ApiKeyToken apiKeyTokenAuthorization = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenAuthorization);
                    apiKeyTokenAuthorization.UseInHeader(httpRequestMessageLocalVar);


                    // The URI has no query, so it is just the scheme, host, port and path
                    // assembled above.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;


                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new[] { "application/json" });
                    // When the supplier is unset there is no content and so no Content-Type, while
                    // the Accept header is still added below.
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    // make the HTTP request


                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // Recorded after the body has been serialized, so serialization time is not
                    // part of the logged elapsed time.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);
                        DefaultApi.ClientSuppliersPostApiResponse apiResponseLocalVar = new DefaultApi.ClientSuppliersPostApiResponse(LoggerFactory.CreateLogger<DefaultApi.ClientSuppliersPostApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/suppliers", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterClientSuppliersPostDefaultImplementation(apiResponseLocalVar, supplier);

                        Events.ExecuteOnClientSuppliersPost(apiResponseLocalVar);

                        // The created-or-rejected response is returned either way; only 429
                        // changes token state.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            tokenBaseLocalVars.ForEach(t => t.BeginRateLimit());

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // The supplier is passed to the error helper but not logged by it.
                OnErrorClientSuppliersPostDefaultImplementation(exceptionLocalVar, "/client/suppliers", uriBuilderLocalVar.Path, supplier);
                Events.ExecuteOnErrorClientSuppliersPost(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Timing log for supplier deletion; supplierId is accepted but not written.
        /// </summary>
        private void AfterClientSuppliersSupplierIdDeleteDefaultImplementation(IClientSuppliersSupplierIdDeleteApiResponse apiResponseLocalVar, int supplierId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs only the exception; the supplier id and paths are not included.
        /// </summary>
        private void OnErrorClientSuppliersSupplierIdDeleteDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, int supplierId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Delete supplier
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="supplierId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        public async Task<IClientSuppliersSupplierIdDeleteApiResponse> ClientSuppliersSupplierIdDeleteOrDefaultAsync(int supplierId, CancellationToken cancellationToken = default)
        {
            // Network errors, cancellation and handler exceptions all become null from this
            // wrapper.
            try
            {
                return await ClientSuppliersSupplierIdDeleteAsync(supplierId, cancellationToken).ConfigureAwait(false);
            }
            catch
            {
                // A 404 for an unknown supplier id is a normal response, not an exception, so it
                // is returned rather than null.
                return null;
            }
        }
        /// <summary>
        /// Delete supplier
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="supplierId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (void)</returns>
        public async Task<IClientSuppliersSupplierIdDeleteApiResponse> ClientSuppliersSupplierIdDeleteAsync(int supplierId, CancellationToken cancellationToken = default)
        {
            // The catch reports this builder's Path, including the filled-in id if the failure
            // came after the path was built.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/suppliers/{supplierId}" : HttpClient.BaseAddress.AbsolutePath + "/client/suppliers/{supplierId}";
                    // Same placeholder rule as cityId: the Path setter escaped the braces, so
                    // %7BsupplierId%7D is what gets replaced, with no range check on the id.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BsupplierId%7D", Uri.EscapeDataString(supplierId.ToString()));
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    ApiKeyToken apiKeyTokenAuthorization = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenAuthorization);
                    apiKeyTokenAuthorization.UseInHeader(httpRequestMessageLocalVar);

                    // No query or body is added to a delete, so the request consists of the URI,
                    // the key header and the Accept header.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // DELETE carries no content here, so there is no Content-Type step; only the
                    // Accept header is set.
                    httpRequestMessageLocalVar.Method = new HttpMethod("DELETE");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // The reply body is read even for a delete, so any error text from the server
                    // reaches the response object.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);
                        DefaultApi.ClientSuppliersSupplierIdDeleteApiResponse apiResponseLocalVar = new DefaultApi.ClientSuppliersSupplierIdDeleteApiResponse(LoggerFactory.CreateLogger<DefaultApi.ClientSuppliersSupplierIdDeleteApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/suppliers/{supplierId}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterClientSuppliersSupplierIdDeleteDefaultImplementation(apiResponseLocalVar, supplierId);

                        Events.ExecuteOnClientSuppliersSupplierIdDelete(apiResponseLocalVar);

                        // A 429 on delete puts the key token into rate limiting after subscribers
                        // have been notified.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            tokenBaseLocalVars.ForEach(t => t.BeginRateLimit());

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // Reports the template and the builder path; the supplier id is passed but not
                // logged by the helper.
                OnErrorClientSuppliersSupplierIdDeleteDefaultImplementation(exceptionLocalVar, "/client/suppliers/{supplierId}", uriBuilderLocalVar.Path, supplierId);
                Events.ExecuteOnErrorClientSuppliersSupplierIdDelete(exceptionLocalVar);
                throw;
            }
        }
    }
}
