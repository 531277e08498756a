#nullable enable
using System.Threading;
using System.Threading.Tasks;
using WELRETEC.ClientAPI.Client;
using WELRETEC.ClientAPI.Model;

namespace WELRETEC.ClientAPI.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IWebhooksApi : IApi
    {
        /// <summary>
        /// A webhook для отправки статуса заказа (каждый раз новый статус)
        /// </summary>
        /// <exception cref="WebhooksDeliveryPostApiException">Thrown when fails to make API call</exception>
        /// <param name="webhooksDeliveryPostRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task containing <see cref="IWebhooksDeliveryPostApiResponse"/></returns>
        Task<IWebhooksDeliveryPostApiResponse?> WebhooksDeliveryPostOrDefaultAsync(DeliveryCallback webhooksDeliveryPostRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// A webhook для отправки статуса заказа (каждый раз новый статус)
        /// </summary>
        /// <exception cref="WebhooksDeliveryPostApiException">Thrown when fails to make API call</exception>
        /// <param name="webhooksDeliveryPostRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task containing <see cref="IWebhooksDeliveryPostApiResponse"/></returns>
        Task<IWebhooksDeliveryPostApiResponse?> WebhooksDeliveryPostAsync(DeliveryCallback webhooksDeliveryPostRequest, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IWebhooksDeliveryPostApiResponse : IApiResponse
    {
        
    }
}
