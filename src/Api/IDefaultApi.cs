#nullable enable
using System.IO;
using WELRETEC.ClientAPI.Client;
using WELRETEC.ClientAPI.Model;

namespace WELRETEC.ClientAPI.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IDefaultApi : IApi
    {
        #region Synchronous Operations
        /// <summary>
        /// Получить список зон обслуживания
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="ClientWarehousesGetApiException">Thrown when fails to make API call</exception>
        /// <param name="apiKey">API key</param>
        /// <returns>ClientWarehousesGet200Response</returns>
        DefaultApi.ClientWarehousesGetApiResponse ClientWarehousesGet(string apiKey);

        /// <summary>
        /// Удалить зону обслуживания
        /// </summary>
        /// <remarks>
        /// API hint: api.clientWarehousesIdDelete()
        /// </remarks>
        /// <exception cref="ClientWarehousesIdDeleteApiException">Thrown when fails to make API call</exception>
        /// <param name="id">ID зону обслуживания</param>
        /// <returns>ApiResponse</returns>
        DefaultApi.ClientWarehousesIdDeleteApiResponse ClientWarehousesIdDelete(long id);

        /// <summary>
        /// Добавить зону обслуживания
        /// </summary>
        /// <remarks>
        /// API hint: api.clientWarehousesPost()
        /// </remarks>
        /// <exception cref="ClientWarehousesPostApiException">Thrown when fails to make API call</exception>
        /// <param name="clientWarehousesPostRequest"></param>
        /// <param name="apiKey">API key</param>
        /// <returns>ClientCouriersPost200Response</returns>
        DefaultApi.ClientWarehousesPostApiResponse ClientWarehousesPost(ClientWarehousesPostRequest clientWarehousesPostRequest, string apiKey);

        /// <summary>
        /// Получить список зон обслуживания
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="ClientZonesBySupplierIdSupplierIdGetApiException">Thrown when fails to make API call</exception>
        /// <param name="supplierId">ID склад</param>
        /// <param name="apiKey">API key</param>
        /// <returns>ClientOrdersZonesPost200Response</returns>
        DefaultApi.ClientZonesBySupplierIdSupplierIdGetApiResponse ClientZonesBySupplierIdSupplierIdGet(int supplierId, string apiKey);

        /// <summary>
        /// Получить список зон обслуживания
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="ClientZonesCityIdGetApiException">Thrown when fails to make API call</exception>
        /// <param name="cityId">ID город</param>
        /// <param name="apiKey">API key</param>
        /// <returns>ClientOrdersZonesPost200Response</returns>
        DefaultApi.ClientZonesCityIdGetApiResponse ClientZonesCityIdGet(int cityId, string apiKey);

        #endregion Synchronous Operations
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientCitiesGetApiResponse : IApiResponse, IOk<ClientCitiesGet200Response>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientCouriersCourierIdZonesGetApiResponse : IApiResponse, IOk<ClientOrdersZonesPost200Response>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientCouriersCourierIdZonesPostApiResponse : IApiResponse, IOk<Model.ApiResponse>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientCouriersGetApiResponse : IApiResponse, IOk<ClientCouriersGet200Response>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientCouriersIdDeleteApiResponse : IApiResponse, IOk<Model.ApiResponse>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientCouriersIdGetApiResponse : IApiResponse, IOk<ClientCouriersIdGet200Response>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientCouriersPostApiResponse : IApiResponse, IOk<ClientCouriersPost200Response>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientMessagesSendPostApiResponse : IApiResponse
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientOrdersByIdIdGetApiResponse : IApiResponse, IOk<ClientOrdersDateNumberGet200Response>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientOrdersDateGetApiResponse : IApiResponse, IOk<ClientOrdersDateGet200Response>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientOrdersDateNorouteGetApiResponse : IApiResponse, IOk<ClientOrdersDateGet200Response>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientOrdersDateNumberDeleteApiResponse : IApiResponse, IOk<Model.ApiResponse>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientOrdersDateNumberGetApiResponse : IApiResponse, IOk<ClientOrdersDateNumberGet200Response>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientOrdersDatePostApiResponse : IApiResponse, IOk<ClientOrdersDatePost200Response>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientOrdersDateRoutedGetApiResponse : IApiResponse, IOk<ClientOrdersDateGet200Response>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientOrdersFileGetApiResponse : IApiResponse, IOk<Stream>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientOrdersZonesPostApiResponse : IApiResponse, IOk<ClientOrdersZonesPost200Response>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientReportsDateDeliveryGetApiResponse : IApiResponse, IOk<Stream>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientReportsDateRouteslistGetApiResponse : IApiResponse, IOk<Stream>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientRoutesByIdRouteIdGetApiResponse : IApiResponse, IOk<ClientRoutesByIdRouteIdGet200Response>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientRoutesDateCountPostApiResponse : IApiResponse, IOk<Model.ApiResponse>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientRoutesDateCourierAppendPostApiResponse : IApiResponse, IOk<Model.ApiResponse>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientRoutesDateCourierCleanPostApiResponse : IApiResponse, IOk<Model.ApiResponse>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientRoutesDateCourierCountPostApiResponse : IApiResponse, IOk<Model.ApiResponse>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientRoutesDateCouriersGetApiResponse : IApiResponse, IOk<ClientCouriersGet200Response>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientRoutesDateCouriersPostApiResponse : IApiResponse, IOk<Model.ApiResponse>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientRoutesDateGetApiResponse : IApiResponse, IOk<ClientRoutesDateGet200Response>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientSuppliersCityIdGetApiResponse : IApiResponse, IOk<ClientSuppliersGet200Response>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientSuppliersGetApiResponse : IApiResponse, IOk<ClientSuppliersGet200Response>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientSuppliersPostApiResponse : IApiResponse, IOk<Model.ApiResponse>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientSuppliersSupplierIdDeleteApiResponse : IApiResponse, IOk<Model.ApiResponse>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientWarehousesGetApiResponse : IApiResponse, IOk<ClientWarehousesGet200Response>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientWarehousesIdDeleteApiResponse : IApiResponse, IOk<Model.ApiResponse>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientWarehousesPostApiResponse : IApiResponse, IOk<ClientCouriersPost200Response>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientZonesBySupplierIdSupplierIdGetApiResponse : IApiResponse, IOk<ClientOrdersZonesPost200Response>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }

    /// <summary>
    /// Represents a response received from the API
    /// </summary>
    public interface IClientZonesCityIdGetApiResponse : IApiResponse, IOk<ClientOrdersZonesPost200Response>
    {
        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }
    }
}
