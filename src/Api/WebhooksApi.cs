#nullable enable
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using WELRETEC.ClientAPI.Client;
using WELRETEC.ClientAPI.Model;
using Microsoft.Extensions.Hosting;
using System.IO;

namespace WELRETEC.ClientAPI.Api 
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class WebhooksApiEvents 
    {
        /// <summary>
        /// Called when the WebhooksDeliveryPost event is triggered
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnWebhooksDeliveryPost;

        /// <summary>
        /// Called when the WebhooksDeliveryPost event is triggered
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorWebhooksDeliveryPost;

        /// <summary>
        /// Used to execute logic after the <see cref="IWebhooksApi.WebhooksDeliveryPostAsync"/> event is triggered.
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnWebhooksDeliveryPost(WebhooksApi.WebhooksDeliveryPostApiResponse apiResponse)
        {
            // With no subscribers nothing happens. Handlers run synchronously on the request path,
            // so an exception from a handler lands in the catch of WebhooksDeliveryPostAsync and
            // is reported as a request error.
            OnWebhooksDeliveryPost?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Used to execute logic when an error occurs during the <see cref="IWebhooksApi.WebhooksDeliveryPostAsync"/> event.
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorWebhooksDeliveryPost(Exception exception)
        {
            // Handlers run before the original exception is rethrown to the caller.
            OnErrorWebhooksDeliveryPost?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }

    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class WebhooksApi : IWebhooksApi
    {
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory
        /// </summary>
        public ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<WebhooksApi> Logger { get; }

        /// <summary>
        /// The HttpClient
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// An event triggered when the WebhooksDeliveryPostAsync is called.
        /// </summary>
        public WebhooksApiEvents Events { get; }

        /// <summary>
        /// The token provider for ApiKey
        /// </summary>
        public TokenProvider<ApiKeyToken> ApiKeyProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WebhooksApi"/> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="loggerFactory"></param>
        /// <param name="httpClient">An instance of <see cref="HttpClient"/></param>
        /// <param name="jsonSerializerOptionsProvider">A configured provider of <see cref="JsonSerializerOptions"/></param>
        /// <param name="webhooksApiEvents">Events for <see cref="WebhooksApi"/></param>
        /// <param name="apiKeyProvider">The token provider for ApiKey</param>
        public WebhooksApi(ILogger<WebhooksApi> logger, ILoggerFactory loggerFactory, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, WebhooksApiEvents webhooksApiEvents, TokenProvider<ApiKeyToken> apiKeyProvider)
        {
            // The serializer options are read once here and reused for every request and response.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            // The class logger is created from the factory, the same factory that later makes the
            // per-response loggers.
            Logger = loggerFactory.CreateLogger<WebhooksApi>();
            HttpClient = httpClient;
            Events = webhooksApiEvents;
            ApiKeyProvider = apiKeyProvider;
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="webhooksDeliveryPostRequest"></param>
        /// <returns></returns>
        private void ValidateWebhooksDeliveryPost(DeliveryCallback webhooksDeliveryPostRequest)
        {
            // A null request is the only input rejected before sending; the error goes through the
            // catch below, so it is logged and the error event fires.
            if (webhooksDeliveryPostRequest == null)
                throw new ArgumentNullException(nameof(webhooksDeliveryPostRequest));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="webhooksDeliveryPostRequest"></param>
        private void AfterWebhooksDeliveryPostDefaultImplementation(IWebhooksDeliveryPostApiResponse apiResponseLocalVar, DeliveryCallback webhooksDeliveryPostRequest)
        {
            // The first value is the elapsed seconds between RequestedAt and DownloadedAt.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="webhooksDeliveryPostRequest"></param>
        private void OnErrorWebhooksDeliveryPostDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, DeliveryCallback webhooksDeliveryPostRequest)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// A webhook для отправки статуса заказа (каждый раз новый статус) 
        /// </summary>
        /// <exception cref="WebhooksDeliveryPostApiException">Thrown when fails to make API call</exception>
        /// <param name="webhooksDeliveryPostRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>A Task containing <see cref="IWebhooksDeliveryPostApiResponse"/></returns>
        public async Task<IWebhooksDeliveryPostApiResponse?> WebhooksDeliveryPostOrDefaultAsync(DeliveryCallback webhooksDeliveryPostRequest, CancellationToken cancellationToken = default)
        {
            // Every exception becomes a null result here, including cancellation. The inner call
            // has already logged it and raised the error event.
            try
            {
                return await WebhooksDeliveryPostAsync(webhooksDeliveryPostRequest, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }            
        }
            
        /// <summary>
        /// A webhook для отправки статуса заказа (каждый раз новый статус) 
        /// </summary>
        /// <exception cref="WebhooksDeliveryPostApiException">Thrown when fails to make API call</exception>
        /// <param name="webhooksDeliveryPostRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>A Task containing <see cref="IWebhooksDeliveryPostApiResponse"/></returns>
        public async Task<IWebhooksDeliveryPostApiResponse?> WebhooksDeliveryPostAsync(DeliveryCallback webhooksDeliveryPostRequest, CancellationToken cancellationToken = default)
        {
			// The builder is created outside the try so the catch can read its Path. If failure
			// happens before the path is set, Path is still the builder's default.
			UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateWebhooksDeliveryPost(webhooksDeliveryPostRequest);
    
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
				{
                    // HttpClient.BaseAddress must be set. If it is null, this line throws, and the
                    // failure is reported through the catch.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The base path is kept as a prefix. For example, a base path of "/api" gives
                    // "/api/webhooks/delivery", and a root "/" gives "/webhooks/delivery" without
                    // a double slash. Any query on BaseAddress is not carried over.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/webhooks/delivery" : HttpClient.BaseAddress.AbsolutePath + "/webhooks/delivery";
			        
                    // A request that is itself a Stream is sent as raw bytes; anything else is
                    // serialized to JSON with the shared options.
                    httpRequestMessageLocalVar.Content = ((webhooksDeliveryPostRequest as object) is Stream stream)
                        ? new StreamContent(stream)
                        : new StringContent(JsonSerializer.Serialize(webhooksDeliveryPostRequest, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

					// The token is awaited with the caller's cancellation token, so cancelling can
					// end the wait before anything is sent.
					ApiKeyToken tokenApiKeyLocalVar = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    // Each token used is recorded so a 429 reply can pause every one of them.
                    tokenBaseLocalVars.Add(tokenApiKeyLocalVar);
                    // The key is placed in the request headers before sending, so every attempt
                    // carries its own credential.
                    tokenApiKeyLocalVar.UseInHeader(httpRequestMessageLocalVar);


                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The content type goes on the content headers, because HttpClient does not
                    // allow Content-Type among the request headers.
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null)
                    {
                        if (httpRequestMessageLocalVar.Content != null)
                            httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // The timestamp is taken after token acquisition, so the logged duration
                    // covers only the HTTP exchange.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

					// The response is disposed when this block ends. The body is read into a
					// string first so it stays available through the returned object.
					using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
					{
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);
                        // The path recorded is the fixed endpoint path, not the full built path
                        // with any base prefix.
                        WebhooksDeliveryPostApiResponse apiResponseLocalVar = new WebhooksDeliveryPostApiResponse(LoggerFactory.CreateLogger<WebhooksDeliveryPostApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/webhooks/delivery", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterWebhooksDeliveryPostDefaultImplementation(apiResponseLocalVar, webhooksDeliveryPostRequest);

                        // The success event fires for every status that comes back, including 4xx
                        // and 5xx. Only thrown exceptions take the error path.
                        Events.ExecuteOnWebhooksDeliveryPost(apiResponseLocalVar);

                        // On 429 the tokens are paused after logging and events. The response is
                        // still returned, not thrown.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();

                        return apiResponseLocalVar;
					}
				}
            }
            catch(Exception e)
            {
                // Both the endpoint format and the path actually built are passed, so the handler
                // can tell them apart.
                OnErrorWebhooksDeliveryPostDefaultImplementation(e, "/webhooks/delivery", uriBuilderLocalVar.Path, webhooksDeliveryPostRequest);
                Events.ExecuteOnErrorWebhooksDeliveryPost(e);
                // A bare throw keeps the original stack trace for callers of this method.
                throw;
            }
        }

        /// <summary>
        /// Successful operation
        /// </summary>
        public class WebhooksDeliveryPostApiResponse : Client.ApiResponse, IWebhooksDeliveryPostApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<WebhooksDeliveryPostApiResponse> Logger { get; }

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
            public WebhooksDeliveryPostApiResponse(ILogger<WebhooksDeliveryPostApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) 
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is kept for reporting deserialization errors on this response.
                Logger = logger;
            }

            /// <summary>
            /// True if the response statuscode indicates successful
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// This logs the exception at error level, with the status code as the structured value
            /// code.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
