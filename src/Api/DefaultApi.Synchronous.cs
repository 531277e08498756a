/*
 * Sends the warehouse and zone requests of the API synchronously, each public method blocking its
 * thread until the reply body has been read into text. Every method follows the same path: check
 * the arguments, build the URI from the HttpClient base address and the route template, attach the
 * key token and headers, send, wrap status, text and timing in a typed response, log it, raise the
 * matching event and, on a 429, call BeginRateLimit on the token used. Key tokens come from a
 * static dictionary shared by all instances and keyed by the key text, while the delete call uses
 * the instance's ApiKeyProvider instead. Any exception is logged, raised as an error event and
 * rethrown.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using WELRETEC.ClientAPI.Client;
using WELRETEC.ClientAPI.Model;

namespace WELRETEC.ClientAPI.Api
{
    /// <summary>
    /// The synchronous members of <see cref="IDefaultApi"/>
    /// </summary>
    public sealed partial class DefaultApi : IDefaultApi
    {
        /// <summary>
        /// The token providers of the keys that the synchronous calls are given, one a key, so that a 429 pauses that key for later calls.
        /// </summary>
        private static readonly ConcurrentDictionary<string, TokenProvider<ApiKeyToken>> _apiKeyProviders = new ConcurrentDictionary<string, TokenProvider<ApiKeyToken>>();

        /// <summary>
        /// Only the key is checked; it runs inside the caller's try, so a null key still reaches
        /// the error log and the error event before the ArgumentNullException is rethrown.
        /// </summary>
        private void ValidateClientWarehousesGet(string apiKey)
        {
            if (apiKey == null)
                throw new ArgumentNullException(nameof(apiKey));
        }

        private void AfterClientWarehousesGetDefaultImplementation(IClientWarehousesGetApiResponse apiResponseLocalVar, string apiKey)
        {
            // Logs the seconds from RequestedAt, taken just before Send, to DownloadedAt, set when
            // the response object is built after the body is read; for 10:00:00.000 and
            // 10:00:00.250 it logs 0.25, then the status and the route template rather than the
            // filled path.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorClientWarehousesGetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string apiKey)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Получить список складов
        /// </summary>
        /// <param name="apiKey">API key</param>
        public ClientWarehousesGetApiResponse ClientWarehousesGet(string apiKey)
        {
            // Declared outside the try so the catch can report whatever path had been built; when
            // validation throws, it still holds the UriBuilder's default path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateClientWarehousesGet(apiKey);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only host, port and scheme are copied from the base address, so any query or
                    // fragment on it is not sent.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/warehouses" : HttpClient.BaseAddress.AbsolutePath + "/client/warehouses";

                    // Collects the tokens put on this request so the 429 branch below can act on
                    // each of them.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The key given for this call is sent; its provider is shared by every call given the same key, and waits out a pause.
                    ApiKeyToken apiKeyTokenLocalVar = _apiKeyProviders.GetOrAdd(apiKey, keyLocalVar => new TokenProvider<ApiKeyToken>(new ApiKeyToken(keyLocalVar))).GetAsync("Authorization").AsTask().GetAwaiter().GetResult();
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    // The key text goes into the Authorization header as given, with no scheme
                    // prefix and no header validation.
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // With only JSON offered, SelectHeaderAccept returns "application/json", so
                    // the header is added on every call here.
                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    // UTC time taken before sending; ApiResponse pairs it with its own UTC
                    // download time.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // The call blocks until the whole body has been read.
                    using (HttpResponseMessage httpResponseMessageLocalVar = HttpClient.Send(httpRequestMessageLocalVar))
                    using (StreamReader streamReaderLocalVar = new StreamReader(httpResponseMessageLocalVar.Content.ReadAsStream()))
                    {
                        // The body is read fully into a string before the using blocks dispose the
                        // reader and the response, so the returned object keeps the text and not a
                        // stream tied to the disposed message.
                        string responseContentLocalVar = streamReaderLocalVar.ReadToEnd();

                        // The route template, not the filled path, is stored as the response's
                        // Path.
                        ClientWarehousesGetApiResponse apiResponseLocalVar = new ClientWarehousesGetApiResponse(LoggerFactory.CreateLogger<ClientWarehousesGetApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/warehouses", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterClientWarehousesGetDefaultImplementation(apiResponseLocalVar, apiKey);

                        // Handlers run after the log line; an exception thrown by a handler goes
                        // to the catch below and skips the 429 check.
                        Events.ExecuteOnClientWarehousesGet(apiResponseLocalVar);

                        // A 429 is the only status acted on here; every other status, errors
                        // included, is returned for the caller to inspect.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            tokenBaseLocalVars.ForEach(t => t.BeginRateLimit());

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // Gets both the template and the path built so far, which may still be empty or
                // partial when the failure came early.
                OnErrorClientWarehousesGetDefaultImplementation(exceptionLocalVar, "/client/warehouses", uriBuilderLocalVar.Path, apiKey);
                Events.ExecuteOnErrorClientWarehousesGet(exceptionLocalVar);
                // A bare throw keeps the original exception and its stack trace for the caller.
                throw;
            }
        }

        private void AfterClientWarehousesIdDeleteDefaultImplementation(IClientWarehousesIdDeleteApiResponse apiResponseLocalVar, long id)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorClientWarehousesIdDeleteDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Удалить склад
        /// </summary>
        /// <param name="id"></param>
        public ClientWarehousesIdDeleteApiResponse ClientWarehousesIdDelete(long id)
        {
            // The id is a long and no validation step runs, so any value, zero or negative
            // included, is put into the path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The template braces are part of the path at this point; the next line fills
                    // them in.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/warehouses/{id}" : HttpClient.BaseAddress.AbsolutePath + "/client/warehouses/{id}";
                    // The Path setter escapes the braces, so the placeholder is looked for as
                    // %7Bid%7D; id 42 gives /client/warehouses/42.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // There is no key parameter here: the token comes from the instance's
                    // ApiKeyProvider and not from the static per-key dictionary, so a 429 here
                    // calls BeginRateLimit on that provider's token.
                    ApiKeyToken apiKeyTokenLocalVar = ApiKeyProvider.GetAsync("Authorization").AsTask().GetAwaiter().GetResult();
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // Sent without a body, so no Content-Type is chosen for this request.
                    httpRequestMessageLocalVar.Method = new HttpMethod("DELETE");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // The call blocks until the whole body has been read.
                    using (HttpResponseMessage httpResponseMessageLocalVar = HttpClient.Send(httpRequestMessageLocalVar))
                    using (StreamReader streamReaderLocalVar = new StreamReader(httpResponseMessageLocalVar.Content.ReadAsStream()))
                    {
                        string responseContentLocalVar = streamReaderLocalVar.ReadToEnd();

                        ClientWarehousesIdDeleteApiResponse apiResponseLocalVar = new ClientWarehousesIdDeleteApiResponse(LoggerFactory.CreateLogger<ClientWarehousesIdDeleteApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/warehouses/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterClientWarehousesIdDeleteDefaultImplementation(apiResponseLocalVar, id);

                        Events.ExecuteOnClientWarehousesIdDelete(apiResponseLocalVar);

                        // Only the single token from ApiKeyProvider is in the list, so only it is
                        // told to begin the rate limit.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            tokenBaseLocalVars.ForEach(t => t.BeginRateLimit());

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorClientWarehousesIdDeleteDefaultImplementation(exceptionLocalVar, "/client/warehouses/{id}", uriBuilderLocalVar.Path, id);
                Events.ExecuteOnErrorClientWarehousesIdDelete(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Both the body and the key must be non-null; nothing inside the request object is
        /// checked.
        /// </summary>
        private void ValidateClientWarehousesPost(ClientWarehousesPostRequest clientWarehousesPostRequest, string apiKey)
        {
            if (clientWarehousesPostRequest == null)
                throw new ArgumentNullException(nameof(clientWarehousesPostRequest));

            if (apiKey == null)
                throw new ArgumentNullException(nameof(apiKey));
        }

        private void AfterClientWarehousesPostDefaultImplementation(IClientWarehousesPostApiResponse apiResponseLocalVar, ClientWarehousesPostRequest clientWarehousesPostRequest, string apiKey)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorClientWarehousesPostDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, ClientWarehousesPostRequest clientWarehousesPostRequest, string apiKey)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Добавить склад
        /// </summary>
        /// <param name="clientWarehousesPostRequest"></param>
        /// <param name="apiKey">API key</param>
        public ClientWarehousesPostApiResponse ClientWarehousesPost(ClientWarehousesPostRequest clientWarehousesPostRequest, string apiKey)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // A null body or key fails here, before any header or content is built.
                ValidateClientWarehousesPost(clientWarehousesPostRequest, apiKey);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/warehouses" : HttpClient.BaseAddress.AbsolutePath + "/client/warehouses";

                    // A body that is a Stream would be sent as it is; otherwise the request object
                    // is serialized to JSON with the same options the responses are read with.
                    httpRequestMessageLocalVar.Content = (clientWarehousesPostRequest as object) is Stream stream
                        ? new StreamContent(stream)
                        : new StringContent(JsonSerializer.Serialize(clientWarehousesPostRequest, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The key given for this call is sent; its provider is shared by every call given the same key, and waits out a pause.
                    ApiKeyToken apiKeyTokenLocalVar = _apiKeyProviders.GetOrAdd(apiKey, keyLocalVar => new TokenProvider<ApiKeyToken>(new ApiKeyToken(keyLocalVar))).GetAsync("Authorization").AsTask().GetAwaiter().GetResult();
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // With only JSON offered this is "application/json", and the content was
                    // always set just above, so the Content-Type header is always written.
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // The method is set after the headers; only the order of these assignments
                    // differs from a GET, not the result.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // The call blocks until the whole body has been read.
                    using (HttpResponseMessage httpResponseMessageLocalVar = HttpClient.Send(httpRequestMessageLocalVar))
                    using (StreamReader streamReaderLocalVar = new StreamReader(httpResponseMessageLocalVar.Content.ReadAsStream()))
                    {
                        string responseContentLocalVar = streamReaderLocalVar.ReadToEnd();

                        ClientWarehousesPostApiResponse apiResponseLocalVar = new ClientWarehousesPostApiResponse(LoggerFactory.CreateLogger<ClientWarehousesPostApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/warehouses", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterClientWarehousesPostDefaultImplementation(apiResponseLocalVar, clientWarehousesPostRequest, apiKey);

                        Events.ExecuteOnClientWarehousesPost(apiResponseLocalVar);

                        // The pause is started on the provider shared by every call that uses the
                        // same key, including the other methods of this class.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            tokenBaseLocalVars.ForEach(t => t.BeginRateLimit());

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorClientWarehousesPostDefaultImplementation(exceptionLocalVar, "/client/warehouses", uriBuilderLocalVar.Path, clientWarehousesPostRequest, apiKey);
                Events.ExecuteOnErrorClientWarehousesPost(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Only the key is checked; supplierId is an int and any value, zero or negative included,
        /// goes into the path.
        /// </summary>
        private void ValidateClientZonesBySupplierIdSupplierIdGet(string apiKey)
        {
            if (apiKey == null)
                throw new ArgumentNullException(nameof(apiKey));
        }

        private void AfterClientZonesBySupplierIdSupplierIdGetDefaultImplementation(IClientZonesBySupplierIdSupplierIdGetApiResponse apiResponseLocalVar, int supplierId, string apiKey)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorClientZonesBySupplierIdSupplierIdGetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, int supplierId, string apiKey)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Получить список зон поставщика
        /// </summary>
        /// <param name="supplierId"></param>
        /// <param name="apiKey">API key</param>
        public ClientZonesBySupplierIdSupplierIdGetApiResponse ClientZonesBySupplierIdSupplierIdGet(int supplierId, string apiKey)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateClientZonesBySupplierIdSupplierIdGet(apiKey);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Same base-path rule as the other routes: the template is appended to a
                    // non-root base path.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/zones/bySupplierId/{supplierId}" : HttpClient.BaseAddress.AbsolutePath + "/client/zones/bySupplierId/{supplierId}";
                    // The escaped placeholder is replaced with the number; supplierId 7 gives
                    // /client/zones/bySupplierId/7.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BsupplierId%7D", Uri.EscapeDataString(supplierId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The key given for this call is sent; its provider is shared by every call given the same key, and waits out a pause.
                    ApiKeyToken apiKeyTokenLocalVar = _apiKeyProviders.GetOrAdd(apiKey, keyLocalVar => new TokenProvider<ApiKeyToken>(new ApiKeyToken(keyLocalVar))).GetAsync("Authorization").AsTask().GetAwaiter().GetResult();
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // The call blocks until the whole body has been read.
                    using (HttpResponseMessage httpResponseMessageLocalVar = HttpClient.Send(httpRequestMessageLocalVar))
                    using (StreamReader streamReaderLocalVar = new StreamReader(httpResponseMessageLocalVar.Content.ReadAsStream()))
                    {
                        string responseContentLocalVar = streamReaderLocalVar.ReadToEnd();

                        // The supplier route template is stored as Path, so log lines for
                        // different suppliers look the same.
                        ClientZonesBySupplierIdSupplierIdGetApiResponse apiResponseLocalVar = new ClientZonesBySupplierIdSupplierIdGetApiResponse(LoggerFactory.CreateLogger<ClientZonesBySupplierIdSupplierIdGetApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/zones/bySupplierId/{supplierId}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterClientZonesBySupplierIdSupplierIdGetDefaultImplementation(apiResponseLocalVar, supplierId, apiKey);

                        Events.ExecuteOnClientZonesBySupplierIdSupplierIdGet(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            tokenBaseLocalVars.ForEach(t => t.BeginRateLimit());

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorClientZonesBySupplierIdSupplierIdGetDefaultImplementation(exceptionLocalVar, "/client/zones/bySupplierId/{supplierId}", uriBuilderLocalVar.Path, supplierId, apiKey);
                Events.ExecuteOnErrorClientZonesBySupplierIdSupplierIdGet(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Only the key is checked; cityId goes into the path unchecked.
        /// </summary>
        private void ValidateClientZonesCityIdGet(string apiKey)
        {
            if (apiKey == null)
                throw new ArgumentNullException(nameof(apiKey));
        }

        private void AfterClientZonesCityIdGetDefaultImplementation(IClientZonesCityIdGetApiResponse apiResponseLocalVar, int cityId, string apiKey)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorClientZonesCityIdGetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, int cityId, string apiKey)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Получить список зон города
        /// </summary>
        /// <param name="cityId"></param>
        /// <param name="apiKey">API key</param>
        public ClientZonesCityIdGetApiResponse ClientZonesCityIdGet(int cityId, string apiKey)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateClientZonesCityIdGet(apiKey);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/zones/{cityId}" : HttpClient.BaseAddress.AbsolutePath + "/client/zones/{cityId}";
                    // cityId 12 turns /client/zones/%7BcityId%7D into /client/zones/12.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BcityId%7D", Uri.EscapeDataString(cityId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The key given for this call is sent; its provider is shared by every call given the same key, and waits out a pause.
                    ApiKeyToken apiKeyTokenLocalVar = _apiKeyProviders.GetOrAdd(apiKey, keyLocalVar => new TokenProvider<ApiKeyToken>(new ApiKeyToken(keyLocalVar))).GetAsync("Authorization").AsTask().GetAwaiter().GetResult();
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // The call blocks until the whole body has been read.
                    using (HttpResponseMessage httpResponseMessageLocalVar = HttpClient.Send(httpRequestMessageLocalVar))
                    using (StreamReader streamReaderLocalVar = new StreamReader(httpResponseMessageLocalVar.Content.ReadAsStream()))
                    {
                        string responseContentLocalVar = streamReaderLocalVar.ReadToEnd();

                        ClientZonesCityIdGetApiResponse apiResponseLocalVar = new ClientZonesCityIdGetApiResponse(LoggerFactory.CreateLogger<ClientZonesCityIdGetApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/zones/{cityId}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterClientZonesCityIdGetDefaultImplementation(apiResponseLocalVar, cityId, apiKey);

                        Events.ExecuteOnClientZonesCityIdGet(apiResponseLocalVar);

                        // The pause starts only after the response has been logged and the events
                        // have run, so handlers see the 429 first.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            tokenBaseLocalVars.ForEach(t => t.BeginRateLimit());

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorClientZonesCityIdGetDefaultImplementation(exceptionLocalVar, "/client/zones/{cityId}", uriBuilderLocalVar.Path, cityId, apiKey);
                Events.ExecuteOnErrorClientZonesCityIdGet(exceptionLocalVar);
                throw;
            }
        }
    }
}
