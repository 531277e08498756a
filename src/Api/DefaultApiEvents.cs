using System;
using WELRETEC.ClientAPI.Client;
using WELRETEC.ClientAPI.Model;

namespace WELRETEC.ClientAPI.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class DefaultApiEvents
    {
        /// <summary>
        /// Triggered when the underlying function OnClientCitiesGet is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientCitiesGet;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientCitiesGet encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientCitiesGet;

        /// <summary>
        /// Invokes the OnClientCitiesGet function upon completion
        /// </summary>
        internal void ExecuteOnClientCitiesGet(DefaultApi.ClientCitiesGetApiResponse apiResponse)
        {
            // The ?. reads the delegate field once, so a handler removed on another thread between
            // the check and the call cannot cause a null reference. With no subscribers the whole
            // expression is skipped, and no ApiResponseEventArgs is allocated.
            OnClientCitiesGet?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientCitiesGet when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientCitiesGet(Exception exception)
        {
            // Handlers run synchronously on the thread that calls this method, in the order they
            // were added. If one throws, its exception leaves this method and the handlers after
            // it are not called.
            OnErrorClientCitiesGet?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientCouriersCourierIdZonesGet is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientCouriersCourierIdZonesGet;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientCouriersCourierIdZonesGet encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientCouriersCourierIdZonesGet;

        /// <summary>
        /// Invokes the OnClientCouriersCourierIdZonesGet function upon completion
        /// </summary>
        internal void ExecuteOnClientCouriersCourierIdZonesGet(DefaultApi.ClientCouriersCourierIdZonesGetApiResponse apiResponse)
        {
            // The argument type is the non-generic ApiResponseEventArgs, so a subscriber that
            // wants the zones reply must cast the wrapped response back to
            // DefaultApi.ClientCouriersCourierIdZonesGetApiResponse itself.
            OnClientCouriersCourierIdZonesGet?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientCouriersCourierIdZonesGet when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientCouriersCourierIdZonesGet(Exception exception)
        {
            // The sender passed to handlers is this events object, not the DefaultApi instance
            // that made the call. A handler shared across several clients cannot tell them apart
            // by sender unless each client has its own events object.
            OnErrorClientCouriersCourierIdZonesGet?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientCouriersCourierIdZonesPost is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientCouriersCourierIdZonesPost;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientCouriersCourierIdZonesPost encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientCouriersCourierIdZonesPost;

        /// <summary>
        /// Invokes the OnClientCouriersCourierIdZonesPost function upon completion
        /// </summary>
        internal void ExecuteOnClientCouriersCourierIdZonesPost(DefaultApi.ClientCouriersCourierIdZonesPostApiResponse apiResponse)
        {
            // Nothing is copied or checked here. Handlers receive the same response instance that
            // was passed in, so a change one handler makes to it is seen by every later handler
            // and by any code still holding the response.
            OnClientCouriersCourierIdZonesPost?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientCouriersCourierIdZonesPost when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientCouriersCourierIdZonesPost(Exception exception)
        {
            // The exception is passed through as it was given and is not rethrown here. Whether
            // the caller also rethrows it is decided outside this method, so a handler should not
            // assume it is the only place that sees the failure.
            OnErrorClientCouriersCourierIdZonesPost?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientCouriersGet is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientCouriersGet;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientCouriersGet encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientCouriersGet;

        /// <summary>
        /// Invokes the OnClientCouriersGet function upon completion
        /// </summary>
        internal void ExecuteOnClientCouriersGet(DefaultApi.ClientCouriersGetApiResponse apiResponse)
        {
            // Handlers are called on the caller's thread. A slow handler therefore delays whatever
            // follows this call in the caller.
            OnClientCouriersGet?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientCouriersGet when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientCouriersGet(Exception exception)
        {
            // If there are no subscribers, the exception passed in is simply dropped here. Nothing
            // is logged and nothing is thrown.
            OnErrorClientCouriersGet?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientCouriersIdDelete is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientCouriersIdDelete;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientCouriersIdDelete encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientCouriersIdDelete;

        /// <summary>
        /// Invokes the OnClientCouriersIdDelete function upon completion
        /// </summary>
        internal void ExecuteOnClientCouriersIdDelete(DefaultApi.ClientCouriersIdDeleteApiResponse apiResponse)
        {
            // This fires only when this method is called. Removing a handler while it runs does
            // not stop that handler from running for the invocation already in progress, because
            // the delegate list was read before the calls began.
            OnClientCouriersIdDelete?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientCouriersIdDelete when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientCouriersIdDelete(Exception exception)
        {
            // A handler that throws will raise its own exception from this method in place of the
            // original one. Handlers should catch their own errors so the failure being reported
            // is not hidden.
            OnErrorClientCouriersIdDelete?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientCouriersIdGet is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientCouriersIdGet;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientCouriersIdGet encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientCouriersIdGet;

        /// <summary>
        /// Invokes the OnClientCouriersIdGet function upon completion
        /// </summary>
        internal void ExecuteOnClientCouriersIdGet(DefaultApi.ClientCouriersIdGetApiResponse apiResponse)
        {
            // Each invocation creates a new ApiResponseEventArgs when at least one handler is
            // attached. All handlers for this one call share that single instance.
            OnClientCouriersIdGet?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientCouriersIdGet when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientCouriersIdGet(Exception exception)
        {
            // The sender is this events object. Each event comes in a pair, one for success and
            // one for error, and this method raises only the error half.
            OnErrorClientCouriersIdGet?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientCouriersPost is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientCouriersPost;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientCouriersPost encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientCouriersPost;

        /// <summary>
        /// Invokes the OnClientCouriersPost function upon completion
        /// </summary>
        internal void ExecuteOnClientCouriersPost(DefaultApi.ClientCouriersPostApiResponse apiResponse)
        {
            // If the same handler is added twice, it runs twice here, because multicast delegates
            // keep duplicates.
            OnClientCouriersPost?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientCouriersPost when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientCouriersPost(Exception exception)
        {
            // Like every other error path in this class, this method is a single null-conditional
            // invoke. There is no filtering by exception type, so cancellations and timeouts reach
            // handlers the same way other failures do.
            OnErrorClientCouriersPost?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientMessagesSendPost is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientMessagesSendPost;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientMessagesSendPost encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientMessagesSendPost;

        /// <summary>
        /// Invokes the OnClientMessagesSendPost function upon completion
        /// </summary>
        internal void ExecuteOnClientMessagesSendPost(DefaultApi.ClientMessagesSendPostApiResponse apiResponse)
        {
            // Subscribers must cast the response in the event args to
            // DefaultApi.ClientMessagesSendPostApiResponse to read anything specific to sending
            // messages.
            OnClientMessagesSendPost?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientMessagesSendPost when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientMessagesSendPost(Exception exception)
        {
            // Handlers run inline, in the order they were added, on the thread that reported the
            // failure.
            OnErrorClientMessagesSendPost?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientOrdersByIdIdGet is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientOrdersByIdIdGet;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientOrdersByIdIdGet encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientOrdersByIdIdGet;

        /// <summary>
        /// Invokes the OnClientOrdersByIdIdGet function upon completion
        /// </summary>
        internal void ExecuteOnClientOrdersByIdIdGet(DefaultApi.ClientOrdersByIdIdGetApiResponse apiResponse)
        {
            // The null-conditional form keeps this method from throwing when nobody has
            // subscribed. Without it, a call with no handlers would fail with a
            // NullReferenceException.
            OnClientOrdersByIdIdGet?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientOrdersByIdIdGet when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientOrdersByIdIdGet(Exception exception)
        {
            // The exception is handed over unchanged. Its stack trace and inner exceptions are
            // whatever the caller supplied.
            OnErrorClientOrdersByIdIdGet?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientOrdersDateGet is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientOrdersDateGet;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientOrdersDateGet encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientOrdersDateGet;

        /// <summary>
        /// Invokes the OnClientOrdersDateGet function upon completion
        /// </summary>
        internal void ExecuteOnClientOrdersDateGet(DefaultApi.ClientOrdersDateGetApiResponse apiResponse)
        {
            // The response is wrapped, not copied, before being handed to the handlers.
            OnClientOrdersDateGet?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientOrdersDateGet when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientOrdersDateGet(Exception exception)
        {
            // If there are no subscribers, the failure is silently discarded at this point.
            OnErrorClientOrdersDateGet?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientOrdersDateNorouteGet is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientOrdersDateNorouteGet;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientOrdersDateNorouteGet encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientOrdersDateNorouteGet;

        /// <summary>
        /// Invokes the OnClientOrdersDateNorouteGet function upon completion
        /// </summary>
        internal void ExecuteOnClientOrdersDateNorouteGet(DefaultApi.ClientOrdersDateNorouteGetApiResponse apiResponse)
        {
            // Handlers are called synchronously, so this method returns only after every
            // subscriber has finished.
            OnClientOrdersDateNorouteGet?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientOrdersDateNorouteGet when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientOrdersDateNorouteGet(Exception exception)
        {
            // An exception thrown by a handler escapes this method and stops the handlers that
            // come after it.
            OnErrorClientOrdersDateNorouteGet?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientOrdersDateNumberDelete is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientOrdersDateNumberDelete;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientOrdersDateNumberDelete encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientOrdersDateNumberDelete;

        /// <summary>
        /// Invokes the OnClientOrdersDateNumberDelete function upon completion
        /// </summary>
        internal void ExecuteOnClientOrdersDateNumberDelete(DefaultApi.ClientOrdersDateNumberDeleteApiResponse apiResponse)
        {
            // Subscribers receive the same response instance that was passed in. Changes a handler
            // makes to it are visible to everyone else holding it.
            OnClientOrdersDateNumberDelete?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientOrdersDateNumberDelete when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientOrdersDateNumberDelete(Exception exception)
        {
            // The sender is this object, not the API client that made the call.
            OnErrorClientOrdersDateNumberDelete?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientOrdersDateNumberGet is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientOrdersDateNumberGet;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientOrdersDateNumberGet encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientOrdersDateNumberGet;

        /// <summary>
        /// Invokes the OnClientOrdersDateNumberGet function upon completion
        /// </summary>
        internal void ExecuteOnClientOrdersDateNumberGet(DefaultApi.ClientOrdersDateNumberGetApiResponse apiResponse)
        {
            // The response is wrapped in non-generic event args, so handlers must cast to
            // DefaultApi.ClientOrdersDateNumberGetApiResponse.
            OnClientOrdersDateNumberGet?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientOrdersDateNumberGet when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientOrdersDateNumberGet(Exception exception)
        {
            // Nothing happens here when no handler is attached.
            OnErrorClientOrdersDateNumberGet?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientOrdersDatePost is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientOrdersDatePost;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientOrdersDatePost encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientOrdersDatePost;

        /// <summary>
        /// Invokes the OnClientOrdersDatePost function upon completion
        /// </summary>
        internal void ExecuteOnClientOrdersDatePost(DefaultApi.ClientOrdersDatePostApiResponse apiResponse)
        {
            // The delegate is read once, so a handler added during invocation runs only on later
            // calls.
            OnClientOrdersDatePost?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientOrdersDatePost when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientOrdersDatePost(Exception exception)
        {
            // The exception is passed through as given. Handlers should not throw from inside it.
            OnErrorClientOrdersDatePost?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientOrdersDateRoutedGet is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientOrdersDateRoutedGet;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientOrdersDateRoutedGet encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientOrdersDateRoutedGet;

        /// <summary>
        /// Invokes the OnClientOrdersDateRoutedGet function upon completion
        /// </summary>
        internal void ExecuteOnClientOrdersDateRoutedGet(DefaultApi.ClientOrdersDateRoutedGetApiResponse apiResponse)
        {
            // The event args are allocated only when at least one handler is attached.
            OnClientOrdersDateRoutedGet?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientOrdersDateRoutedGet when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientOrdersDateRoutedGet(Exception exception)
        {
            // Error handlers run inline and in the order they were added.
            OnErrorClientOrdersDateRoutedGet?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientOrdersFileGet is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientOrdersFileGet;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientOrdersFileGet encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientOrdersFileGet;

        /// <summary>
        /// Invokes the OnClientOrdersFileGet function upon completion
        /// </summary>
        internal void ExecuteOnClientOrdersFileGet(DefaultApi.ClientOrdersFileGetApiResponse apiResponse)
        {
            // The wrapped value is the whole response object, so a cast is needed to reach the
            // file reply.
            OnClientOrdersFileGet?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientOrdersFileGet when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientOrdersFileGet(Exception exception)
        {
            // If there are no subscribers, the exception passed in is dropped here.
            OnErrorClientOrdersFileGet?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientOrdersZonesPost is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientOrdersZonesPost;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientOrdersZonesPost encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientOrdersZonesPost;

        /// <summary>
        /// Invokes the OnClientOrdersZonesPost function upon completion
        /// </summary>
        internal void ExecuteOnClientOrdersZonesPost(DefaultApi.ClientOrdersZonesPostApiResponse apiResponse)
        {
            // Handlers run synchronously, so a slow one blocks the caller.
            OnClientOrdersZonesPost?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientOrdersZonesPost when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientOrdersZonesPost(Exception exception)
        {
            // A handler exception propagates out of this method to whoever called it.
            OnErrorClientOrdersZonesPost?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientReportsDateDeliveryGet is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientReportsDateDeliveryGet;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientReportsDateDeliveryGet encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientReportsDateDeliveryGet;

        /// <summary>
        /// Invokes the OnClientReportsDateDeliveryGet function upon completion
        /// </summary>
        internal void ExecuteOnClientReportsDateDeliveryGet(DefaultApi.ClientReportsDateDeliveryGetApiResponse apiResponse)
        {
            // A cast to DefaultApi.ClientReportsDateDeliveryGetApiResponse is needed to read the
            // delivery report.
            OnClientReportsDateDeliveryGet?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientReportsDateDeliveryGet when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientReportsDateDeliveryGet(Exception exception)
        {
            // The sender is this events object. The exception is passed on unchanged.
            OnErrorClientReportsDateDeliveryGet?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientReportsDateRouteslistGet is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientReportsDateRouteslistGet;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientReportsDateRouteslistGet encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientReportsDateRouteslistGet;

        /// <summary>
        /// Invokes the OnClientReportsDateRouteslistGet function upon completion
        /// </summary>
        internal void ExecuteOnClientReportsDateRouteslistGet(DefaultApi.ClientReportsDateRouteslistGetApiResponse apiResponse)
        {
            // Nothing is raised and nothing is allocated when no handler is attached.
            OnClientReportsDateRouteslistGet?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientReportsDateRouteslistGet when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientReportsDateRouteslistGet(Exception exception)
        {
            // A handler that throws stops the handlers after it.
            OnErrorClientReportsDateRouteslistGet?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientRoutesByIdRouteIdGet is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientRoutesByIdRouteIdGet;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientRoutesByIdRouteIdGet encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientRoutesByIdRouteIdGet;

        /// <summary>
        /// Invokes the OnClientRoutesByIdRouteIdGet function upon completion
        /// </summary>
        internal void ExecuteOnClientRoutesByIdRouteIdGet(DefaultApi.ClientRoutesByIdRouteIdGetApiResponse apiResponse)
        {
            // The response instance is shared by all handlers for this call.
            OnClientRoutesByIdRouteIdGet?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientRoutesByIdRouteIdGet when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientRoutesByIdRouteIdGet(Exception exception)
        {
            // When there are no subscribers, the failure is discarded here.
            OnErrorClientRoutesByIdRouteIdGet?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientRoutesDateCountPost is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientRoutesDateCountPost;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientRoutesDateCountPost encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientRoutesDateCountPost;

        /// <summary>
        /// Invokes the OnClientRoutesDateCountPost function upon completion
        /// </summary>
        internal void ExecuteOnClientRoutesDateCountPost(DefaultApi.ClientRoutesDateCountPostApiResponse apiResponse)
        {
            // The delegate is read once, so this is safe against a handler being removed
            // concurrently.
            OnClientRoutesDateCountPost?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientRoutesDateCountPost when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientRoutesDateCountPost(Exception exception)
        {
            // Handlers run on the caller's thread, in the order they were added.
            OnErrorClientRoutesDateCountPost?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientRoutesDateCourierAppendPost is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientRoutesDateCourierAppendPost;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientRoutesDateCourierAppendPost encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientRoutesDateCourierAppendPost;

        /// <summary>
        /// Invokes the OnClientRoutesDateCourierAppendPost function upon completion
        /// </summary>
        internal void ExecuteOnClientRoutesDateCourierAppendPost(DefaultApi.ClientRoutesDateCourierAppendPostApiResponse apiResponse)
        {
            // A cast to DefaultApi.ClientRoutesDateCourierAppendPostApiResponse is needed to reach
            // the reply.
            OnClientRoutesDateCourierAppendPost?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientRoutesDateCourierAppendPost when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientRoutesDateCourierAppendPost(Exception exception)
        {
            // A handler exception escapes this method.
            OnErrorClientRoutesDateCourierAppendPost?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientRoutesDateCourierCleanPost is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientRoutesDateCourierCleanPost;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientRoutesDateCourierCleanPost encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientRoutesDateCourierCleanPost;

        /// <summary>
        /// Invokes the OnClientRoutesDateCourierCleanPost function upon completion
        /// </summary>
        internal void ExecuteOnClientRoutesDateCourierCleanPost(DefaultApi.ClientRoutesDateCourierCleanPostApiResponse apiResponse)
        {
            // Handlers run synchronously. This method returns only after all of them have
            // finished.
            OnClientRoutesDateCourierCleanPost?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientRoutesDateCourierCleanPost when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientRoutesDateCourierCleanPost(Exception exception)
        {
            // The exception is handed over as given.
            OnErrorClientRoutesDateCourierCleanPost?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientRoutesDateCourierCountPost is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientRoutesDateCourierCountPost;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientRoutesDateCourierCountPost encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientRoutesDateCourierCountPost;

        /// <summary>
        /// Invokes the OnClientRoutesDateCourierCountPost function upon completion
        /// </summary>
        internal void ExecuteOnClientRoutesDateCourierCountPost(DefaultApi.ClientRoutesDateCourierCountPostApiResponse apiResponse)
        {
            // The response is wrapped, not copied.
            OnClientRoutesDateCourierCountPost?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientRoutesDateCourierCountPost when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientRoutesDateCourierCountPost(Exception exception)
        {
            // If nobody has subscribed, the failure is dropped here.
            OnErrorClientRoutesDateCourierCountPost?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientRoutesDateCouriersGet is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientRoutesDateCouriersGet;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientRoutesDateCouriersGet encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientRoutesDateCouriersGet;

        /// <summary>
        /// Invokes the OnClientRoutesDateCouriersGet function upon completion
        /// </summary>
        internal void ExecuteOnClientRoutesDateCouriersGet(DefaultApi.ClientRoutesDateCouriersGetApiResponse apiResponse)
        {
            // A handler added twice runs twice.
            OnClientRoutesDateCouriersGet?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientRoutesDateCouriersGet when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientRoutesDateCouriersGet(Exception exception)
        {
            // The sender is this events object.
            OnErrorClientRoutesDateCouriersGet?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientRoutesDateCouriersPost is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientRoutesDateCouriersPost;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientRoutesDateCouriersPost encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientRoutesDateCouriersPost;

        /// <summary>
        /// Invokes the OnClientRoutesDateCouriersPost function upon completion
        /// </summary>
        internal void ExecuteOnClientRoutesDateCouriersPost(DefaultApi.ClientRoutesDateCouriersPostApiResponse apiResponse)
        {
            // Handlers must cast to DefaultApi.ClientRoutesDateCouriersPostApiResponse to read the
            // reply.
            OnClientRoutesDateCouriersPost?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientRoutesDateCouriersPost when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientRoutesDateCouriersPost(Exception exception)
        {
            // A handler that throws stops the handlers after it.
            OnErrorClientRoutesDateCouriersPost?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientRoutesDateGet is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientRoutesDateGet;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientRoutesDateGet encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientRoutesDateGet;

        /// <summary>
        /// Invokes the OnClientRoutesDateGet function upon completion
        /// </summary>
        internal void ExecuteOnClientRoutesDateGet(DefaultApi.ClientRoutesDateGetApiResponse apiResponse)
        {
            // No args are allocated when there are no handlers.
            OnClientRoutesDateGet?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientRoutesDateGet when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientRoutesDateGet(Exception exception)
        {
            // Handlers run inline on the calling thread.
            OnErrorClientRoutesDateGet?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientSuppliersCityIdGet is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientSuppliersCityIdGet;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientSuppliersCityIdGet encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientSuppliersCityIdGet;

        /// <summary>
        /// Invokes the OnClientSuppliersCityIdGet function upon completion
        /// </summary>
        internal void ExecuteOnClientSuppliersCityIdGet(DefaultApi.ClientSuppliersCityIdGetApiResponse apiResponse)
        {
            // The response instance is shared by all handlers for this call.
            OnClientSuppliersCityIdGet?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientSuppliersCityIdGet when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientSuppliersCityIdGet(Exception exception)
        {
            // The exception is passed through unchanged.
            OnErrorClientSuppliersCityIdGet?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientSuppliersGet is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientSuppliersGet;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientSuppliersGet encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientSuppliersGet;

        /// <summary>
        /// Invokes the OnClientSuppliersGet function upon completion
        /// </summary>
        internal void ExecuteOnClientSuppliersGet(DefaultApi.ClientSuppliersGetApiResponse apiResponse)
        {
            // Handlers run in the order they were added.
            OnClientSuppliersGet?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientSuppliersGet when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientSuppliersGet(Exception exception)
        {
            // Without subscribers, nothing is reported.
            OnErrorClientSuppliersGet?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientSuppliersPost is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientSuppliersPost;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientSuppliersPost encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientSuppliersPost;

        /// <summary>
        /// Invokes the OnClientSuppliersPost function upon completion
        /// </summary>
        internal void ExecuteOnClientSuppliersPost(DefaultApi.ClientSuppliersPostApiResponse apiResponse)
        {
            // A cast to DefaultApi.ClientSuppliersPostApiResponse is needed to read the reply.
            OnClientSuppliersPost?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientSuppliersPost when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientSuppliersPost(Exception exception)
        {
            // A handler exception propagates to the caller.
            OnErrorClientSuppliersPost?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientSuppliersSupplierIdDelete is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientSuppliersSupplierIdDelete;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientSuppliersSupplierIdDelete encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientSuppliersSupplierIdDelete;

        /// <summary>
        /// Invokes the OnClientSuppliersSupplierIdDelete function upon completion
        /// </summary>
        internal void ExecuteOnClientSuppliersSupplierIdDelete(DefaultApi.ClientSuppliersSupplierIdDeleteApiResponse apiResponse)
        {
            // Handlers run synchronously, so a slow one delays the caller.
            OnClientSuppliersSupplierIdDelete?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientSuppliersSupplierIdDelete when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientSuppliersSupplierIdDelete(Exception exception)
        {
            // The sender is this object, not the API client.
            OnErrorClientSuppliersSupplierIdDelete?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientWarehousesGet is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientWarehousesGet;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientWarehousesGet encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientWarehousesGet;

        /// <summary>
        /// Invokes the OnClientWarehousesGet function upon completion
        /// </summary>
        internal void ExecuteOnClientWarehousesGet(DefaultApi.ClientWarehousesGetApiResponse apiResponse)
        {
            // The delegate is read once before any handler is called.
            OnClientWarehousesGet?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientWarehousesGet when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientWarehousesGet(Exception exception)
        {
            // If nobody has subscribed, the failure is dropped.
            OnErrorClientWarehousesGet?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientWarehousesIdDelete is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientWarehousesIdDelete;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientWarehousesIdDelete encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientWarehousesIdDelete;

        /// <summary>
        /// Invokes the OnClientWarehousesIdDelete function upon completion
        /// </summary>
        internal void ExecuteOnClientWarehousesIdDelete(DefaultApi.ClientWarehousesIdDeleteApiResponse apiResponse)
        {
            // The response is wrapped, not copied.
            OnClientWarehousesIdDelete?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientWarehousesIdDelete when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientWarehousesIdDelete(Exception exception)
        {
            // The exception is handed over as given.
            OnErrorClientWarehousesIdDelete?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientWarehousesPost is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientWarehousesPost;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientWarehousesPost encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientWarehousesPost;

        /// <summary>
        /// Invokes the OnClientWarehousesPost function upon completion
        /// </summary>
        internal void ExecuteOnClientWarehousesPost(DefaultApi.ClientWarehousesPostApiResponse apiResponse)
        {
            // A cast to DefaultApi.ClientWarehousesPostApiResponse is needed to read the reply.
            OnClientWarehousesPost?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientWarehousesPost when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientWarehousesPost(Exception exception)
        {
            // A handler that throws stops the handlers after it.
            OnErrorClientWarehousesPost?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientZonesBySupplierIdSupplierIdGet is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientZonesBySupplierIdSupplierIdGet;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientZonesBySupplierIdSupplierIdGet encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientZonesBySupplierIdSupplierIdGet;

        /// <summary>
        /// Invokes the OnClientZonesBySupplierIdSupplierIdGet function upon completion
        /// </summary>
        internal void ExecuteOnClientZonesBySupplierIdSupplierIdGet(DefaultApi.ClientZonesBySupplierIdSupplierIdGetApiResponse apiResponse)
        {
            // No args are allocated when there are no handlers.
            OnClientZonesBySupplierIdSupplierIdGet?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientZonesBySupplierIdSupplierIdGet when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientZonesBySupplierIdSupplierIdGet(Exception exception)
        {
            // Error handlers run inline, in the order they were added.
            OnErrorClientZonesBySupplierIdSupplierIdGet?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Triggered when the underlying function OnClientZonesCityIdGet is successfully completed
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnClientZonesCityIdGet;
        /// <summary>
        /// Triggered when the underlying function OnErrorClientZonesCityIdGet encounters an exception
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorClientZonesCityIdGet;

        /// <summary>
        /// Invokes the OnClientZonesCityIdGet function upon completion
        /// </summary>
        internal void ExecuteOnClientZonesCityIdGet(DefaultApi.ClientZonesCityIdGetApiResponse apiResponse)
        {
            // A cast to DefaultApi.ClientZonesCityIdGetApiResponse is needed to read the zones
            // reply.
            OnClientZonesCityIdGet?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorClientZonesCityIdGet when a exception is thrown
        /// </summary>
        internal void ExecuteOnErrorClientZonesCityIdGet(Exception exception)
        {
            // Without subscribers, the exception passed in is discarded here.
            OnErrorClientZonesCityIdGet?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }
}
