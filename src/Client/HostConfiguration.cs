using System;
using System.Net.Http;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using WELRETEC.ClientAPI.Api;
using WELRETEC.ClientAPI.Model;

namespace WELRETEC.ClientAPI.Client
{
    /// <summary>
    /// The host configuration: joins the library's classes in a service collection.
    /// </summary>
    public static class HostConfiguration
    {
        /// <summary>
        /// Registers <see cref="DefaultApi"/> and <see cref="WebhooksApi"/>, also as their interfaces, with their HttpClient on the base address, the caller's
        /// API key, the JSON options, the events and logging. The HttpClient builders can be configured further, a handler added, say.
        /// Base address without a trailing slash: "https://host" or "https://host/api".
        /// </summary>
        public static IServiceCollection AddApi(this IServiceCollection services, Uri baseAddress, string apiKey, Action<IHttpClientBuilder>? configureClient = null)
        {
            services.AddLogging();
            services.AddSingleton(new JsonSerializerOptionsProvider(CreateJsonSerializerOptions()));
            // One token for every Api instance, so a 429 on one call holds back the next ones.
            services.AddSingleton(new TokenProvider<ApiKeyToken>(new ApiKeyToken(apiKey)));
            services.AddSingleton<DefaultApiEvents>();
            services.AddSingleton<WebhooksApiEvents>();

            Action<HttpClient> setBaseAddress = httpClient => httpClient.BaseAddress = baseAddress;
            IHttpClientBuilder defaultApiBuilder = services.AddHttpClient<DefaultApi>(setBaseAddress);
            IHttpClientBuilder webhooksApiBuilder = services.AddHttpClient<WebhooksApi>(setBaseAddress);
            configureClient?.Invoke(defaultApiBuilder);
            configureClient?.Invoke(webhooksApiBuilder);
            services.AddTransient<IDefaultApi>(provider => provider.GetRequiredService<DefaultApi>());
            services.AddTransient<IWebhooksApi>(provider => provider.GetRequiredService<WebhooksApi>());
            return services;
        }

        /// <summary>
        /// The JSON options every request and response is written and read with, with every model converter registered.
        /// </summary>
        public static JsonSerializerOptions CreateJsonSerializerOptions()
        {
            JsonSerializerOptions options = new JsonSerializerOptions();
            options.Converters.Add(new AddressJsonConverter());
            options.Converters.Add(new ApiResponseJsonConverter());
            options.Converters.Add(new ClientCitiesGet200ResponseJsonConverter());
            options.Converters.Add(new ClientCouriersGet200ResponseJsonConverter());
            options.Converters.Add(new ClientCouriersIdGet200ResponseJsonConverter());
            options.Converters.Add(new ClientCouriersPost200ResponseJsonConverter());
            options.Converters.Add(new ClientMessagesSendPostRequestJsonConverter());
            options.Converters.Add(new ClientOrdersDateGet200ResponseJsonConverter());
            options.Converters.Add(new ClientOrdersDateNumberGet200ResponseJsonConverter());
            options.Converters.Add(new ClientOrdersDatePost200ResponseJsonConverter());
            options.Converters.Add(new ClientOrdersDatePostRequestJsonConverter());
            options.Converters.Add(new ClientOrdersZonesPost200ResponseJsonConverter());
            options.Converters.Add(new ClientRoutesByIdRouteIdGet200ResponseJsonConverter());
            options.Converters.Add(new ClientRoutesDateGet200ResponseJsonConverter());
            options.Converters.Add(new ClientSuppliersGet200ResponseJsonConverter());
            options.Converters.Add(new ClientWarehousesGet200ResponseJsonConverter());
            options.Converters.Add(new ClientWarehousesPostRequestJsonConverter());
            options.Converters.Add(new CourierJsonConverter());
            options.Converters.Add(new DeliveryCallbackJsonConverter());
            options.Converters.Add(new DeliveryJsonConverter());
            options.Converters.Add(new DimensionsJsonConverter());
            options.Converters.Add(new ExtendedOrderJsonConverter());
            options.Converters.Add(new ExtendedRoutePointJsonConverter());
            options.Converters.Add(new GeoCoordinateJsonConverter());
            options.Converters.Add(new IdentifierJsonConverter());
            options.Converters.Add(new RouteJsonConverter());
            options.Converters.Add(new RoutePointDataJsonConverter());
            options.Converters.Add(new RoutePointJsonConverter());
            options.Converters.Add(new SupplierJsonConverter());
            options.Converters.Add(new ZoneJsonConverter());
            return options;
        }
    }
}
