/*
 * Builds and sends HTTP requests for the per-date client route endpoints (route count, appending
 * to, cleaning or counting one courier's route, listing couriers) and wraps each reply in an
 * endpoint-specific response object. Every endpoint follows the same path: validate the optional
 * arguments, build the URI from the HttpClient's base address with the date and courier
 * substituted into the path template, attach the API key header, send, then log, raise the success
 * event and, on status 429, put each token used into rate limiting. On any exception the error
 * hook logs, the error event is raised and the exception is rethrown. Each OrDefault variant calls
 * the throwing method and turns every exception into a null result.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Logging;
using WELRETEC.ClientAPI.Client;
using WELRETEC.ClientAPI.Model;

namespace WELRETEC.ClientAPI.Api
{
    /// <inheritdoc/>
    public sealed partial class DefaultApi : IDefaultApi
    {
        /// <inheritdoc/>
        public async Task<IClientRoutesDateCountPostApiResponse?> ClientRoutesDateCountPostAsync(DateTime date, Option<string?> warehouse = default, CancellationToken cancellationToken = default)
        {
            // Declared outside the try block so the catch handler can still report whatever path
            // had been built when the failure happened.
            UriBuilder uriBuilderLocalVar = new UriBuilder();


            try
            {
                // Validation runs inside the try, so an ArgumentNullException for a set-but-null
                // warehouse also goes through the error logging and the error event before it is
                // rethrown.
                ValidateClientRoutesDateCountPost(warehouse);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only host, port and scheme are copied here; the base address path is
                    // combined with the endpoint template on the next step.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    // A root base path gives just the template; otherwise the template is
                    // appended, so a base address whose AbsolutePath is "/api" yields
                    // "/api/client/routes/{date}/count".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/client/routes/{date}/count" : HttpClient.BaseAddress.AbsolutePath + "/client/routes/{date}/count";
                    // The Path setter stores the braces percent-encoded, which is why the replace
                    // looks for "%7Bdate%7D"; the date is rendered with the "yyyy-MM-dd" format
                    // and escaped before substitution.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bdate%7D", Uri.EscapeDataString(ClientUtils.ParameterToString(date, "yyyy-MM-dd")));

                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(String.Empty);
                    // The warehouse key is added only when the option was set; validation has
                    // already rejected a set option holding null, so the null-forgiving Value is
                    // non-null here.
                    if (warehouse.IsSet)
                    {
                        parseQueryStringLocalVar["warehouse"] = ClientUtils.ParameterToString(warehouse.Value!, "o");
                    }

                    // ParseQueryString on an empty string gives an empty collection whose ToString
                    // produces the encoded key=value text, or an empty query when warehouse was
                    // not set.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    System.Collections.Generic.List<WELRETEC.ClientAPI.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<WELRETEC.ClientAPI.Client.TokenBase>();

                    // The API key is fetched on every call with the cancellation token, and the
                    // token is kept in the list so it can be put into rate limiting if the server
                    // answers 429.
                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    // The URI is assigned only after the path and query are complete, because the
                    // UriBuilder is read once here to produce the final absolute URI.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;


                    // The Accept header is added only when SelectHeaderAccept returns a value;
                    // with a null result the request goes out without one.
                    String? acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // Taken in UTC immediately before sending, so the elapsed time logged later
                    // covers the network round trip and reading the body.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The whole body is read into a string while the response is still open,
                        // because the using block disposes the HttpResponseMessage as soon as the
                        // method returns.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                        // The unformatted path template is passed rather than the concrete URI, so
                        // the response object records which endpoint produced it regardless of the
                        // date used.
                        ClientRoutesDateCountPostApiResponse apiResponseLocalVar = new ClientRoutesDateCountPostApiResponse(LoggerFactory.CreateLogger<ClientRoutesDateCountPostApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/routes/{date}/count", requestedAtLocalVar, _jsonSerializerOptions);

                        // Runs before the event handlers, so the timing line is logged even when
                        // no handler is registered.
                        AfterClientRoutesDateCountPostDefaultImplementation(apiResponseLocalVar, date, warehouse);

                        // Handlers receive the response for every status code, including errors
                        // and 429, since no status check precedes this call.
                        Events.ExecuteOnClientRoutesDateCountPost(apiResponseLocalVar);

                        // Only status 429 triggers rate limiting; other error codes are returned
                        // to the caller without affecting the tokens.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        // A non-success status is not an exception here; the caller must inspect
                        // the returned response to tell success from failure.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Both the template and the built path are passed so a failure can be matched to
                // its endpoint even when substitution never ran.
                OnErrorClientRoutesDateCountPostDefaultImplementation(e, "/client/routes/{date}/count", uriBuilderLocalVar.Path, date, warehouse);
                Events.ExecuteOnErrorClientRoutesDateCountPost(e);
                // A bare throw keeps the original stack trace after the logging hook and the error
                // event have seen the exception.
                throw;
            }
        }

        /// <summary>
        /// Runs before any request is built; the courier is mandatory because it is substituted
        /// into the path, while warehouse and requestBody may be left unset but not set to null.
        /// </summary>
        private void ValidateClientRoutesDateCourierAppendPost(string courier, Option<string?> warehouse, Option<List<string>?> requestBody)
        {
            if (courier == null)
                throw new ArgumentNullException(nameof(courier));

            // An Option that is set but holds null is rejected; an unset Option passes and simply
            // leaves the query key out.
            if (warehouse.IsSet && warehouse.Value == null)
                throw new ArgumentNullException(nameof(warehouse));

            if (requestBody.IsSet && requestBody.Value == null)
                throw new ArgumentNullException(nameof(requestBody));
        }

        /// <summary>
        /// Logs elapsed seconds, status code and the response path; the date, courier, warehouse
        /// and body arguments are accepted but not used by this default.
        /// </summary>
        private void AfterClientRoutesDateCourierAppendPostDefaultImplementation(IClientRoutesDateCourierAppendPostApiResponse apiResponseLocalVar, DateTime date, string courier, Option<string?> warehouse, Option<List<string>?> requestBody)
        {
            // The first value is left-aligned in nine characters, so for a 0.25-second round trip
            // the line starts with "0.25" padded to nine columns before the first separator.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs only the exception with a fixed message; the template, concrete path and call
        /// arguments are received but ignored.
        /// </summary>
        private void OnErrorClientRoutesDateCourierAppendPostDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, DateTime date, string courier, Option<string?> warehouse, Option<List<string>?> requestBody)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IClientRoutesDateCourierAppendPostApiResponse?> ClientRoutesDateCourierAppendPostOrDefaultAsync(DateTime date, string courier, Option<string?> warehouse = default, Option<List<string>?> requestBody = default, CancellationToken cancellationToken = default)
        {
            // Every exception is caught here, including ArgumentNullException from validation and
            // cancellation, so callers of this variant cannot tell a network failure from a
            // cancelled call.
            try
            {
                return await ClientRoutesDateCourierAppendPostAsync(date, courier, warehouse, requestBody, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // A null task result stands for any failure; a reply with an error status still
                // arrives as a non-null response.
                return default;
            }
        }

        /// <inheritdoc/>
        public async Task<IClientRoutesDateCourierAppendPostApiResponse?> ClientRoutesDateCourierAppendPostAsync(DateTime date, string courier, Option<string?> warehouse = default, Option<List<string>?> requestBody = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();


            try
            {
                // Unlike the count endpoint, the courier is validated too, since a null courier
                // would fail later when it is escaped into the path.
                ValidateClientRoutesDateCourierAppendPost(courier, warehouse, requestBody);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/client/routes/{date}/{courier}/append" : HttpClient.BaseAddress.AbsolutePath + "/client/routes/{date}/{courier}/append";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bdate%7D", Uri.EscapeDataString(ClientUtils.ParameterToString(date, "yyyy-MM-dd")));
                    // The courier text is fully escaped before substitution, so a value such as "A
                    // B/1" becomes "A%20B%2F1" and stays a single path segment.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bcourier%7D", Uri.EscapeDataString(courier.ToString()));

                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(String.Empty);
                    if (warehouse.IsSet)
                    {
                        parseQueryStringLocalVar["warehouse"] = ClientUtils.ParameterToString(warehouse.Value!, "o");
                    }

                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();



                    // With the Option unset the request is sent with no content at all, and the
                    // Content-Type step below is skipped.
                    if (requestBody.IsSet)
                    {
                        // A body that is a Stream is sent as raw stream content; any other value
                        // is serialized to JSON with the shared serializer options.
                        httpRequestMessageLocalVar.Content = ((requestBody.Value as object) is Stream stream)
                            ? new StreamContent(stream)
                            : new StringContent(JsonSerializer.Serialize(requestBody.Value, _jsonSerializerOptions));

                    }


                    System.Collections.Generic.List<WELRETEC.ClientAPI.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<WELRETEC.ClientAPI.Client.TokenBase>();

                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // Content-Type is set only when both a type was selected and content exists,
                    // because an unset body leaves Content null.
                    String? contentTypeLocalVar = ClientUtils.SelectHeaderContentType("application/json");
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    String? acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                        ClientRoutesDateCourierAppendPostApiResponse apiResponseLocalVar = new ClientRoutesDateCourierAppendPostApiResponse(LoggerFactory.CreateLogger<ClientRoutesDateCourierAppendPostApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/routes/{date}/{courier}/append", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterClientRoutesDateCourierAppendPostDefaultImplementation(apiResponseLocalVar, date, courier, warehouse, requestBody);

                        Events.ExecuteOnClientRoutesDateCourierAppendPost(apiResponseLocalVar);

                        // Every token collected for this request, here only the API key token,
                        // begins its rate limit on a 429 reply.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // The error hook runs before the event, so the exception is logged even if an
                // event handler throws.
                OnErrorClientRoutesDateCourierAppendPostDefaultImplementation(e, "/client/routes/{date}/{courier}/append", uriBuilderLocalVar.Path, date, courier, warehouse, requestBody);
                Events.ExecuteOnErrorClientRoutesDateCourierAppendPost(e);
                throw;
            }
        }

        /// <summary>
        /// Same rule as the append endpoint minus the body check: courier must be non-null and a
        /// set warehouse must hold a value.
        /// </summary>
        private void ValidateClientRoutesDateCourierCleanPost(string courier, Option<string?> warehouse)
        {
            if (courier == null)
                throw new ArgumentNullException(nameof(courier));

            if (warehouse.IsSet && warehouse.Value == null)
                throw new ArgumentNullException(nameof(warehouse));
        }

        /// <summary>
        /// Default after-response hook for the clean endpoint; it only writes the timing, status
        /// and path line.
        /// </summary>
        private void AfterClientRoutesDateCourierCleanPostDefaultImplementation(IClientRoutesDateCourierCleanPostApiResponse apiResponseLocalVar, DateTime date, string courier, Option<string?> warehouse)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorClientRoutesDateCourierCleanPostDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, DateTime date, string courier, Option<string?> warehouse)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IClientRoutesDateCourierCleanPostApiResponse?> ClientRoutesDateCourierCleanPostOrDefaultAsync(DateTime date, string courier, Option<string?> warehouse = default, CancellationToken cancellationToken = default)
        {
            // Wrapper that converts any failure of the clean request, validation errors included,
            // into a null result.
            try
            {
                return await ClientRoutesDateCourierCleanPostAsync(date, courier, warehouse, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <inheritdoc/>
        public async Task<IClientRoutesDateCourierCleanPostApiResponse?> ClientRoutesDateCourierCleanPostAsync(DateTime date, string courier, Option<string?> warehouse = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();


            try
            {
                // Checked before the path is built, so a null courier never reaches the escaping
                // call on the courier.
                ValidateClientRoutesDateCourierCleanPost(courier, warehouse);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    // The clean endpoint shares the append endpoint's path layout and differs only
                    // in its final segment and in sending no body.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/client/routes/{date}/{courier}/clean" : HttpClient.BaseAddress.AbsolutePath + "/client/routes/{date}/{courier}/clean";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bdate%7D", Uri.EscapeDataString(ClientUtils.ParameterToString(date, "yyyy-MM-dd")));
                    // The date placeholder is replaced before the courier one; each Replace
                    // affects only its own encoded placeholder, so the order does not change the
                    // result.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bcourier%7D", Uri.EscapeDataString(courier.ToString()));

                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(String.Empty);
                    if (warehouse.IsSet)
                    {
                        parseQueryStringLocalVar["warehouse"] = ClientUtils.ParameterToString(warehouse.Value!, "o");
                    }

                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    System.Collections.Generic.List<WELRETEC.ClientAPI.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<WELRETEC.ClientAPI.Client.TokenBase>();

                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;


                    String? acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // SendAsync gets the caller's cancellation token; a cancellation surfaces as
                    // an exception and goes through the catch block below.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                        ClientRoutesDateCourierCleanPostApiResponse apiResponseLocalVar = new ClientRoutesDateCourierCleanPostApiResponse(LoggerFactory.CreateLogger<ClientRoutesDateCourierCleanPostApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/routes/{date}/{courier}/clean", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterClientRoutesDateCourierCleanPostDefaultImplementation(apiResponseLocalVar, date, courier, warehouse);

                        Events.ExecuteOnClientRoutesDateCourierCleanPost(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                OnErrorClientRoutesDateCourierCleanPostDefaultImplementation(e, "/client/routes/{date}/{courier}/clean", uriBuilderLocalVar.Path, date, courier, warehouse);
                Events.ExecuteOnErrorClientRoutesDateCourierCleanPost(e);
                throw;
            }
        }

        /// <summary>
        /// Validation for the per-courier count; it mirrors the clean endpoint's rule for courier
        /// and warehouse.
        /// </summary>
        private void ValidateClientRoutesDateCourierCountPost(string courier, Option<string?> warehouse)
        {
            if (courier == null)
                throw new ArgumentNullException(nameof(courier));

            if (warehouse.IsSet && warehouse.Value == null)
                throw new ArgumentNullException(nameof(warehouse));
        }

        /// <summary>
        /// Logging hook for the per-courier count reply, using the same timing and status format as
        /// the other endpoints.
        /// </summary>
        private void AfterClientRoutesDateCourierCountPostDefaultImplementation(IClientRoutesDateCourierCountPostApiResponse apiResponseLocalVar, DateTime date, string courier, Option<string?> warehouse)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorClientRoutesDateCourierCountPostDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, DateTime date, string courier, Option<string?> warehouse)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IClientRoutesDateCourierCountPostApiResponse?> ClientRoutesDateCourierCountPostOrDefaultAsync(DateTime date, string courier, Option<string?> warehouse = default, CancellationToken cancellationToken = default)
        {
            // Returns null instead of throwing for any failure of the per-courier count request.
            try
            {
                return await ClientRoutesDateCourierCountPostAsync(date, courier, warehouse, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <inheritdoc/>
        public async Task<IClientRoutesDateCourierCountPostApiResponse?> ClientRoutesDateCourierCountPostAsync(DateTime date, string courier, Option<string?> warehouse = default, CancellationToken cancellationToken = default)
        {
            // Starts as an empty builder; if validation throws, the catch reports the builder's
            // default path rather than an endpoint path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();


            try
            {
                ValidateClientRoutesDateCourierCountPost(courier, warehouse);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    // Same base-path rule as the other endpoints, with "count" as the final
                    // segment after the courier.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/client/routes/{date}/{courier}/count" : HttpClient.BaseAddress.AbsolutePath + "/client/routes/{date}/{courier}/count";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bdate%7D", Uri.EscapeDataString(ClientUtils.ParameterToString(date, "yyyy-MM-dd")));
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bcourier%7D", Uri.EscapeDataString(courier.ToString()));

                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(String.Empty);
                    if (warehouse.IsSet)
                    {
                        parseQueryStringLocalVar["warehouse"] = ClientUtils.ParameterToString(warehouse.Value!, "o");
                    }

                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    System.Collections.Generic.List<WELRETEC.ClientAPI.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<WELRETEC.ClientAPI.Client.TokenBase>();

                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;


                    String? acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is kept as text for the response object; any parsing of the
                        // count happens there, not in this method.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                        ClientRoutesDateCourierCountPostApiResponse apiResponseLocalVar = new ClientRoutesDateCourierCountPostApiResponse(LoggerFactory.CreateLogger<ClientRoutesDateCourierCountPostApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/routes/{date}/{courier}/count", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterClientRoutesDateCourierCountPostDefaultImplementation(apiResponseLocalVar, date, courier, warehouse);

                        Events.ExecuteOnClientRoutesDateCourierCountPost(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                OnErrorClientRoutesDateCourierCountPostDefaultImplementation(e, "/client/routes/{date}/{courier}/count", uriBuilderLocalVar.Path, date, courier, warehouse);
                Events.ExecuteOnErrorClientRoutesDateCourierCountPost(e);
                throw;
            }
        }

        /// <summary>
        /// Only warehouse is checked because the date parameter of the couriers listing is a
        /// DateTime value and cannot be null.
        /// </summary>
        private void ValidateClientRoutesDateCouriersGet(Option<string?> warehouse)
        {
            if (warehouse.IsSet && warehouse.Value == null)
                throw new ArgumentNullException(nameof(warehouse));
        }

        private void AfterClientRoutesDateCouriersGetDefaultImplementation(IClientRoutesDateCouriersGetApiResponse apiResponseLocalVar, DateTime date, Option<string?> warehouse)
        {
            // Logs the couriers listing reply with the shared timing, status and path format.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorClientRoutesDateCouriersGetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, DateTime date, Option<string?> warehouse)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IClientRoutesDateCouriersGetApiResponse?> ClientRoutesDateCouriersGetOrDefaultAsync(DateTime date, Option<string?> warehouse = default, CancellationToken cancellationToken = default)
        {
            // Null-returning wrapper around the couriers listing request.
            try
            {
                return await ClientRoutesDateCouriersGetAsync(date, warehouse, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <inheritdoc/>
        public async Task<IClientRoutesDateCouriersGetApiResponse?> ClientRoutesDateCouriersGetAsync(DateTime date, Option<string?> warehouse = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();


            try
            {
                // No courier appears in this path, so validation concerns only the optional
                // warehouse.
                ValidateClientRoutesDateCouriersGet(warehouse);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    // This template has a single placeholder, so only the date substitution
                    // follows.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/client/routes/{date}/couriers" : HttpClient.BaseAddress.AbsolutePath + "/client/routes/{date}/couriers";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bdate%7D", Uri.EscapeDataString(ClientUtils.ParameterToString(date, "yyyy-MM-dd")));

                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(String.Empty);
                    if (warehouse.IsSet)
                    {
                        parseQueryStringLocalVar["warehouse"] = ClientUtils.ParameterToString(warehouse.Value!, "o");
                    }

                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    System.Collections.Generic.List<WELRETEC.ClientAPI.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<WELRETEC.ClientAPI.Client.TokenBase>();

                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;


                    String? acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // The couriers listing is the only endpoint here sent with GET; the others use
                    // POST.
                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                        ClientRoutesDateCouriersGetApiResponse apiResponseLocalVar = new ClientRoutesDateCouriersGetApiResponse(LoggerFactory.CreateLogger<ClientRoutesDateCouriersGetApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/routes/{date}/couriers", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterClientRoutesDateCouriersGetDefaultImplementation(apiResponseLocalVar, date, warehouse);

                        Events.ExecuteOnClientRoutesDateCouriersGet(apiResponseLocalVar);

                        // A 429 on this read-only listing still starts rate limiting on the API
                        // key token, exactly as for the POST endpoints.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Passes the listing's template and built path to the error hook before raising
                // the listing error event.
                OnErrorClientRoutesDateCouriersGetDefaultImplementation(e, "/client/routes/{date}/couriers", uriBuilderLocalVar.Path, date, warehouse);
                Events.ExecuteOnErrorClientRoutesDateCouriersGet(e);
                throw;
            }
        }

        /// <summary>
        /// Validation for the couriers POST endpoint, which takes the date as a string, so unlike
        /// the DateTime overloads the date itself must be checked for null.
        /// </summary>
        private void ValidateClientRoutesDateCouriersPost(string date, Option<string?> warehouse, Option<List<string>?> requestBody)
        {
            // Rejected before the optional checks, so a null date is reported even when the
            // warehouse or body are also invalid.
            if (date == null)
                throw new ArgumentNullException(nameof(date));

            if (warehouse.IsSet && warehouse.Value == null)
                throw new ArgumentNullException(nameof(warehouse));

            if (requestBody.IsSet && requestBody.Value == null)
                throw new ArgumentNullException(nameof(requestBody));
        }
    }
}
