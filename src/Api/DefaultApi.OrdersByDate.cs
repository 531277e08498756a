/*
 * Builds and sends the client order requests: listing unrouted or routed orders for a date,
 * fetching, deleting or creating one order, plus the validation and logging hooks these requests
 * call. Each of the five Async request methods follows the same path: validate arguments, build an
 * absolute URI from HttpClient.BaseAddress and a path template with the date as yyyy-MM-dd, add
 * optional query values only when their Option is set, and attach the API key from ApiKeyProvider.
 * It then sends the request and wraps the status, raw body text and timing in a typed response.
 * After a response, the matching After hook logs it, Events is notified, and a 429 status starts
 * rate limiting on each token used; the response is returned whatever its status. Any exception
 * runs the OnError hook and error event and is rethrown, and the OrDefault variants turn that
 * exception into null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Dynamic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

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
        /// Gets paginated list of orders by date
        /// </summary>
        /// <exception cref="AggregateException">Thrown when fails to make API call</exception>
        /// <param name="date">Indicates the date of the orders.</param>
        /// <param name="skip">The number of orders to skip (optional, default to 0)</param>
        /// <param name="take">The number of orders to return (optional, default to 50)</param>
        /// <param name="warehouse">The warehouse id of the orders (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientOrdersDateNorouteGetApiResponse</returns>
        public async System.Threading.Tasks.Task<IClientOrdersDateNorouteGetApiResponse> ClientOrdersDateNorouteGetAsync(DateTime date, Option<int> skip = default, Option<int> take = default, Option<string> warehouse = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared outside the try block so the catch handler can hand its Path to the error
            // hook; if the failure happens before the path is assigned, that Path is still the
            // UriBuilder default of "/".
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            
            // Validation, key lookup, sending, cancellation and response wrapping all sit inside
            // this try, so every failure reaches the same error hook and event before being
            // rethrown.
            try
            {
                // Runs before any request object exists, so a rejected argument costs no network
                // call; its exception falls into the catch below like any other failure.
                ValidateClientOrdersDateNorouteGet(warehouse);

                // The request message is disposed when this block ends, which happens only after
                // the response wrapper has been built and handed back.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // RequestUri is later set to the absolute URI built here, so scheme, host and
                    // port are read straight from HttpClient.BaseAddress; a null BaseAddress
                    // throws a NullReferenceException here, which ends in the catch.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // A base address whose path is "/" takes the template unchanged; any other
                    // base path is put in front, so a base path of /api yields
                    // /api/client/orders/{date}/noroute.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/orders/{date}/noroute" : HttpClient.BaseAddress.AbsolutePath + "/client/orders/{date}/noroute";
                    // The UriBuilder Path setter percent-escapes the braces, which is why the
                    // placeholder is searched as %7Bdate%7D; the date comes from
                    // ClientUtils.ParameterToString with the yyyy-MM-dd pattern and is escaped
                    // before insertion.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bdate%7D", Uri.EscapeDataString(ClientUtils.ParameterToString(date, "yyyy-MM-dd")));
                    // ParseQueryString on an empty string gives an empty, writable collection
                    // whose ToString URL-encodes each key and value and joins the pairs with &, or
                    // returns an empty string when nothing was added.
                    System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);

                    // Each optional value is written only when its Option is set, so an unset skip
                    // or take is not sent at all; with skip and take set and warehouse unset, the
                    // query carries only the skip and take keys.
                    if (skip.IsSet)
                        parseQueryStringLocalVar["skip"] = ClientUtils.ParameterToString(skip.Value, "o");
                    if (take.IsSet)
                        parseQueryStringLocalVar["take"] = ClientUtils.ParameterToString(take.Value, "o");
                    if (warehouse.IsSet)
                        parseQueryStringLocalVar["warehouse"] = ClientUtils.ParameterToString(warehouse.Value, "o");
                    
                    // Assigned after every key is in place; an empty string here leaves the final
                    // URI without a query part.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    // Gathers every token attached to this request, so that a 429 reply can begin
                    // rate limiting on each of them further down.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The key is looked up under "Authorization" and the caller's cancellation
                    // token is passed along, so the wait for a key can be cancelled before
                    // anything is sent.
                    ApiKeyToken apiKeyLocalVar = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyLocalVar);

                    // Applies the key to the request headers before sending; how and where it is
                    // written is up to ApiKeyToken.
                    apiKeyLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    // Set only now, after the query is assigned, because UriBuilder.Uri builds a
                    // Uri from the builder's parts as they are at that moment.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The Accept header is added only when the selection over the JSON media type
                    // returns a value; a null result sends the request without Accept.
                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    // Captured in UTC just before sending; the After hook subtracts it from the
                    // response's DownloadedAt to log the elapsed seconds.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // The response is disposed when this block exits, so its body is read fully
                    // into a string first, and that string, not the stream, is what the typed
                    // wrapper receives.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                    
                        // The wrapper gets the path template rather than the resolved path,
                        // together with the request, response, start time and the shared JSON
                        // options.
                        DefaultApi.ClientOrdersDateNorouteGetApiResponse apiResponseLocalVar = new DefaultApi.ClientOrdersDateNorouteGetApiResponse(LoggerFactory.CreateLogger<DefaultApi.ClientOrdersDateNorouteGetApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/orders/{date}/noroute", requestedAtLocalVar, _jsonSerializerOptions);

                        // The default hook runs before Events, so the log entry is written even
                        // when an event subscriber throws; such a throw then lands in the catch
                        // and is reported as a request error.
                        AfterClientOrdersDateNorouteGetDefaultImplementation(apiResponseLocalVar, date, skip, take, warehouse);

                        Events.ExecuteOnClientOrdersDateNorouteGet(apiResponseLocalVar);

                        // A 429 status does not throw; it marks each token used by this request as
                        // rate limited, and the response is still returned for the caller to
                        // inspect.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        // Statuses other than 429, successful or not, come back the same way, so
                        // callers need to check the status on the wrapper themselves.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Passes the template and whatever path the builder held at the moment of failure
                // to the error hook, which logs the exception; the error event is raised next.
                OnErrorClientOrdersDateNorouteGetDefaultImplementation(e, "/client/orders/{date}/noroute", uriBuilderLocalVar.Path, date, skip, take, warehouse);
                Events.ExecuteOnErrorClientOrdersDateNorouteGet(e);
                // A bare throw rethrows the original exception with its stack trace, so the caller
                // sees the real failure rather than a wrapper.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateClientOrdersDateNumberDelete(string number)
        {
            // Only null is rejected; an empty number passes and produces an empty last path
            // segment.
            if (number == null)
                throw new ArgumentNullException(nameof(number));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterClientOrdersDateNumberDeleteDefaultImplementation(IClientOrdersDateNumberDeleteApiResponse apiResponseLocalVar, DateTime date, string number)
        {
            // Microsoft.Extensions.Logging fills template holes by their order of appearance, not
            // their numbers, so {0,-9} takes the elapsed seconds left-aligned in nine characters,
            // {1} the status code and {3} the third argument, the Path; a quarter-second OK reply
            // logs 0.25 padded to nine, then OK, then the path.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error
        /// </summary>
        private void OnErrorClientOrdersDateNumberDeleteDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, DateTime date, string number)
        {
            // Logs only the exception and a fixed message at error level; the template, resolved
            // path, date and number passed in do not appear in the entry.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Deletes an order by number 
        /// </summary>
        /// <exception cref="AggregateException">Thrown when fails to make API call</exception>
        /// <param name="date">Indicates the date of the order.</param>
        /// <param name="number">Indicates the number of the order.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientOrdersDateNumberDeleteApiResponse or null when an error occurs</returns>
        public async System.Threading.Tasks.Task<IClientOrdersDateNumberDeleteApiResponse> ClientOrdersDateNumberDeleteOrDefaultAsync(DateTime date, string number, System.Threading.CancellationToken cancellationToken = default)
        {
            // Delegates to the throwing variant, which has already run the error hook and error
            // event before its exception arrives here.
            try
            {
                return await ClientOrdersDateNumberDeleteAsync(date, number, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // Every exception, cancellation included, becomes null; a non-success HTTP status
                // by itself raises no exception in the throwing variant, so it comes back as a
                // response rather than null.
                return null;
            }
        }
        
        
        /// <summary>
        /// Deletes an order by number 
        /// </summary>
        /// <exception cref="AggregateException">Thrown when fails to make API call</exception>
        /// <param name="date">Indicates the date of the order.</param>
        /// <param name="number">Indicates the number of the order.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientOrdersDateNumberDeleteApiResponse</returns>
        public async System.Threading.Tasks.Task<IClientOrdersDateNumberDeleteApiResponse> ClientOrdersDateNumberDeleteAsync(DateTime date, string number, System.Threading.CancellationToken cancellationToken = default)
        {
            // As with the other requests, the builder outlives the try so the error hook can read
            // its path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            
            try
            {
                // Rejecting a null number here also guarantees that number.ToString() further down
                // cannot throw.
                ValidateClientOrdersDateNumberDelete(number);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The template holds two placeholders, so two replacements follow and both
                    // must run before the URI is taken.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/orders/{date}/{number}" : HttpClient.BaseAddress.AbsolutePath + "/client/orders/{date}/{number}";
                    // Same date handling as the list requests: the escaped placeholder %7Bdate%7D
                    // is swapped for the yyyy-MM-dd text.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bdate%7D", Uri.EscapeDataString(ClientUtils.ParameterToString(date, "yyyy-MM-dd")));
                    // Uri.EscapeDataString percent-encodes characters such as / or ?, so a number
                    // containing them stays inside its own path segment instead of adding a
                    // segment or starting a query.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bnumber%7D", Uri.EscapeDataString(number.ToString()));

                    // No query string is built for this request, so the URI carries only the path.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The key is fetched on every call rather than reused, so each request takes
                    // whatever the provider returns at that time.
                    ApiKeyToken apiKeyLocalVar = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyLocalVar);

                    apiKeyLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // DELETE is sent without a body, so neither content nor a content type is set.
                    httpRequestMessageLocalVar.Method = new HttpMethod("DELETE");

                    // Timing starts here, after the key lookup, so the logged seconds cover only
                    // sending and receiving.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // Disposal of the response at the end of this block is why the body is read as
                    // a string before wrapping.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                    
                        // Wrapped with the shared template for this path, which the GET by number
                        // also uses; the two differ only in method and response type.
                        DefaultApi.ClientOrdersDateNumberDeleteApiResponse apiResponseLocalVar = new DefaultApi.ClientOrdersDateNumberDeleteApiResponse(LoggerFactory.CreateLogger<DefaultApi.ClientOrdersDateNumberDeleteApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/orders/{date}/{number}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterClientOrdersDateNumberDeleteDefaultImplementation(apiResponseLocalVar, date, number);

                        // Subscribers see the response after it has been logged and before any
                        // rate limiting begins.
                        Events.ExecuteOnClientOrdersDateNumberDelete(apiResponseLocalVar);

                        // Rate limiting applies to DELETE as well: a 429 reply marks the token,
                        // yet the response is still returned.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The path passed here is the builder's at failure time, which may still lack the
                // number if the failure came early.
                OnErrorClientOrdersDateNumberDeleteDefaultImplementation(e, "/client/orders/{date}/{number}", uriBuilderLocalVar.Path, date, number);
                Events.ExecuteOnErrorClientOrdersDateNumberDelete(e);
                // Rethrowing after the hook and event means the OrDefault wrapper only has to turn
                // the exception into null.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateClientOrdersDateNumberGet(string number)
        {
            // Same rule as for deletion: null is refused before any URI work, so the later
            // ToString call is safe to reach.
            if (number == null)
                throw new ArgumentNullException(nameof(number));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterClientOrdersDateNumberGetDefaultImplementation(IClientOrdersDateNumberGetApiResponse apiResponseLocalVar, DateTime date, string number)
        {
            // The holes are filled in order, so {3} receives the third argument, the Path, next to
            // the elapsed seconds and status code.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error
        /// </summary>
        private void OnErrorClientOrdersDateNumberGetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, DateTime date, string number)
        {
            // The exception is logged with a fixed message; the date and number arguments are
            // accepted but left out of the entry.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Gets order by date and number 
        /// </summary>
        /// <exception cref="AggregateException">Thrown when fails to make API call</exception>
        /// <param name="date">Indicates the date of the order.</param>
        /// <param name="number">Indicates the number of the order.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientOrdersDateNumberGetApiResponse or null when an error occurs</returns>
        public async System.Threading.Tasks.Task<IClientOrdersDateNumberGetApiResponse> ClientOrdersDateNumberGetOrDefaultAsync(DateTime date, string number, System.Threading.CancellationToken cancellationToken = default)
        {
            // Any failure inside the throwing variant has already been logged and announced before
            // it arrives here.
            try
            {
                return await ClientOrdersDateNumberGetAsync(date, number, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // Returning null replaces the exception, so a caller cannot tell a validation
                // error from a network error without the logs or error events.
                return null;
            }
        }
        
        
        /// <summary>
        /// Gets order by date and number 
        /// </summary>
        /// <exception cref="AggregateException">Thrown when fails to make API call</exception>
        /// <param name="date">Indicates the date of the order.</param>
        /// <param name="number">Indicates the number of the order.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientOrdersDateNumberGetApiResponse</returns>
        public async System.Threading.Tasks.Task<IClientOrdersDateNumberGetApiResponse> ClientOrdersDateNumberGetAsync(DateTime date, string number, System.Threading.CancellationToken cancellationToken = default)
        {
            // Created before validation so that even an argument error reports a path, the builder
            // default "/".
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            
            try
            {
                // Throws ArgumentNullException for a null number, which the catch below logs and
                // rethrows.
                ValidateClientOrdersDateNumberGet(number);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Built from the same template as the delete request; only the HTTP method
                    // differs.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/orders/{date}/{number}" : HttpClient.BaseAddress.AbsolutePath + "/client/orders/{date}/{number}";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bdate%7D", Uri.EscapeDataString(ClientUtils.ParameterToString(date, "yyyy-MM-dd")));
                    // The escaped number replaces %7Bnumber%7D, the form the Path setter left
                    // after escaping the braces.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bnumber%7D", Uri.EscapeDataString(number.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The caller's cancellation token is passed along, so cancelling during the
                    // key lookup ends up in the catch as an OperationCanceledException.
                    ApiKeyToken apiKeyLocalVar = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyLocalVar);

                    apiKeyLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // GET carries no body, so only the Accept header and the API key describe the
                    // request.
                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    // Taken after all headers are set, just before sending.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The whole body is buffered as text, so a large response is held fully in
                        // memory before the wrapper sees it.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                    
                        // The wrapper receives the template, not the resolved path, along with the
                        // start time used for the logged duration.
                        DefaultApi.ClientOrdersDateNumberGetApiResponse apiResponseLocalVar = new DefaultApi.ClientOrdersDateNumberGetApiResponse(LoggerFactory.CreateLogger<DefaultApi.ClientOrdersDateNumberGetApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/orders/{date}/{number}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterClientOrdersDateNumberGetDefaultImplementation(apiResponseLocalVar, date, number);

                        Events.ExecuteOnClientOrdersDateNumberGet(apiResponseLocalVar);

                        // On 429 each token in the list begins rate limiting; with one API key per
                        // request, that means just this key.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The template and the builder's current path go to the error hook, then the error
                // event runs and the exception is rethrown.
                OnErrorClientOrdersDateNumberGetDefaultImplementation(e, "/client/orders/{date}/{number}", uriBuilderLocalVar.Path, date, number);
                Events.ExecuteOnErrorClientOrdersDateNumberGet(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateClientOrdersDatePost(Option<string> warehouse, Option<ClientOrdersDatePostRequest> clientOrdersDatePostRequest)
        {
            // An unset Option passes and is simply left out of the query; only one that is set and
            // holds null is rejected.
            if (warehouse.IsSet && warehouse.Value == null)
                throw new ArgumentNullException(nameof(warehouse));
                
            // An unset body means the POST is sent with no content at all, while a set body
            // holding null throws here instead of reaching the serializer.
            if (clientOrdersDatePostRequest.IsSet && clientOrdersDatePostRequest.Value == null)
                throw new ArgumentNullException(nameof(clientOrdersDatePostRequest));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterClientOrdersDatePostDefaultImplementation(IClientOrdersDatePostApiResponse apiResponseLocalVar, DateTime date, Option<string> warehouse, Option<ClientOrdersDatePostRequest> clientOrdersDatePostRequest)
        {
            // Logs elapsed seconds, status and path in that order, the same layout used by the
            // other After hooks.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error
        /// </summary>
        private void OnErrorClientOrdersDatePostDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, DateTime date, Option<string> warehouse, Option<ClientOrdersDatePostRequest> clientOrdersDatePostRequest)
        {
            // Only the exception and a fixed message are written; neither the warehouse nor the
            // body appears in the entry.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Creates order by date
        /// </summary>
        /// <exception cref="AggregateException">Thrown when fails to make API call</exception>
        /// <param name="date">Indicates the date of the order.</param>
        /// <param name="warehouse">Warehouse id, where order will be processed (optional)</param>
        /// <param name="clientOrdersDatePostRequest"> (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientOrdersDatePostApiResponse or null when an error occurs</returns>
        public async System.Threading.Tasks.Task<IClientOrdersDatePostApiResponse> ClientOrdersDatePostOrDefaultAsync(DateTime date, Option<string> warehouse = default, Option<ClientOrdersDatePostRequest> clientOrdersDatePostRequest = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // The throwing variant has already logged the failure and raised its error event by
            // the time control returns here.
            try
            {
                return await ClientOrdersDatePostAsync(date, warehouse, clientOrdersDatePostRequest, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // A null result covers validation, serialization and network failures alike.
                return null;
            }
        }
        
        
        /// <summary>
        /// Creates order by date
        /// </summary>
        /// <exception cref="AggregateException">Thrown when fails to make API call</exception>
        /// <param name="date">Indicates the date of the order.</param>
        /// <param name="warehouse">Warehouse id, where order will be processed (optional)</param>
        /// <param name="clientOrdersDatePostRequest"> (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientOrdersDatePostApiResponse</returns>
        public async System.Threading.Tasks.Task<IClientOrdersDatePostApiResponse> ClientOrdersDatePostAsync(DateTime date, Option<string> warehouse = default, Option<ClientOrdersDatePostRequest> clientOrdersDatePostRequest = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Kept outside the try so its path is available to the error hook even when validation
            // fails first.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            
            try
            {
                // Both optional arguments are checked before the body is serialized or any header
                // is set.
                ValidateClientOrdersDatePost(warehouse, clientOrdersDatePostRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The create request posts to the date path itself, without a trailing
                    // segment, and still honours a base path prefix.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/orders/{date}" : HttpClient.BaseAddress.AbsolutePath + "/client/orders/{date}";
                    // The date placeholder is replaced in its escaped form, as in the other
                    // requests.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bdate%7D", Uri.EscapeDataString(ClientUtils.ParameterToString(date, "yyyy-MM-dd")));
                    // Starts an empty query collection; with warehouse unset it stays empty and
                    // the URI has no query.
                    System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);

                    // Warehouse is sent as a query value, not inside the JSON body.
                    if (warehouse.IsSet)
                        parseQueryStringLocalVar["warehouse"] = ClientUtils.ParameterToString(warehouse.Value, "o");
                    
                    // The query is assigned before the body is prepared; the order of these two
                    // steps does not affect the result.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    // The cast through object lets any runtime type be tested: a Stream value is
                    // sent as raw StreamContent, while anything else, including the request model,
                    // is serialized with the shared JSON options into StringContent.
                    if (clientOrdersDatePostRequest.IsSet)
                        httpRequestMessageLocalVar.Content = (clientOrdersDatePostRequest.Value as object as System.IO.Stream) == null ? (httpRequestMessageLocalVar.Content = new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(clientOrdersDatePostRequest.Value, _jsonSerializerOptions))) : (httpRequestMessageLocalVar.Content = new System.Net.Http.StreamContent(clientOrdersDatePostRequest.Value as object as System.IO.Stream));

                    // Only the API key token goes into this list, so a 429 reply rate-limits just
                    // that key.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    ApiKeyToken apiKeyLocalVar = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyLocalVar);

                    // The key header goes onto the request headers, separate from the body's
                    // content headers set below.
                    apiKeyLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    // Set after the query is in place, since the Uri is taken from the builder's
                    // state at this moment.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // StringContent defaults to a text/plain type, so the JSON type is written
                    // over it here; when no body was set Content is null and this step is skipped.
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    // The Accept header belongs to the request rather than its content, so it is
                    // added whether or not a body exists.
                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // The method is set last, after URI, body and headers, but before the start
                    // time is taken.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // Sending a StreamContent body reads the caller's stream; the stream is not
                    // reset afterwards.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                    
                        // The wrapper is built from the template, the request and response, the
                        // body text and the shared JSON options used for the request body.
                        DefaultApi.ClientOrdersDatePostApiResponse apiResponseLocalVar = new DefaultApi.ClientOrdersDatePostApiResponse(LoggerFactory.CreateLogger<DefaultApi.ClientOrdersDatePostApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/orders/{date}", requestedAtLocalVar, _jsonSerializerOptions);

                        // The After hook receives both optional arguments, but the log entry holds
                        // only timing, status and path.
                        AfterClientOrdersDatePostDefaultImplementation(apiResponseLocalVar, date, warehouse, clientOrdersDatePostRequest);

                        Events.ExecuteOnClientOrdersDatePost(apiResponseLocalVar);

                        // A 429 reply to a create request is returned like any other, with the key
                        // marked as rate limited.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Reports the template and the builder's path at failure time, with the warehouse
                // and body Options, to the error hook.
                OnErrorClientOrdersDatePostDefaultImplementation(e, "/client/orders/{date}", uriBuilderLocalVar.Path, date, warehouse, clientOrdersDatePostRequest);
                Events.ExecuteOnErrorClientOrdersDatePost(e);
                // The original exception travels on unchanged, which lets the OrDefault variant
                // turn it into null.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateClientOrdersDateRoutedGet(Option<string> warehouse)
        {
            // Only a warehouse that is set but null is rejected; skip and take are value types and
            // need no null check.
            if (warehouse.IsSet && warehouse.Value == null)
                throw new ArgumentNullException(nameof(warehouse));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterClientOrdersDateRoutedGetDefaultImplementation(IClientOrdersDateRoutedGetApiResponse apiResponseLocalVar, DateTime date, Option<int> skip, Option<int> take, Option<string> warehouse)
        {
            // The elapsed time is DownloadedAt minus RequestedAt, both kept on the response, shown
            // in seconds.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error
        /// </summary>
        private void OnErrorClientOrdersDateRoutedGetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, DateTime date, Option<int> skip, Option<int> take, Option<string> warehouse)
        {
            // Paging values and warehouse reach this hook but are not part of the logged message.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Gets paginated list of routed orders by date
        /// </summary>
        /// <exception cref="AggregateException">Thrown when fails to make API call</exception>
        /// <param name="date">Indicates the date of the orders.</param>
        /// <param name="skip">The number of orders to skip (optional, default to 0)</param>
        /// <param name="take">The number of orders to return (optional, default to 50)</param>
        /// <param name="warehouse">The warehouse id of the orders (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientOrdersDateRoutedGetApiResponse or null when an error occurs</returns>
        public async System.Threading.Tasks.Task<IClientOrdersDateRoutedGetApiResponse> ClientOrdersDateRoutedGetOrDefaultAsync(DateTime date, Option<int> skip = default, Option<int> take = default, Option<string> warehouse = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // All failures of the routed listing have already been logged and announced inside the
            // throwing variant.
            try
            {
                return await ClientOrdersDateRoutedGetAsync(date, skip, take, warehouse, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // A null here means no response was produced; an empty page is still a response,
                // not null.
                return null;
            }
        }
        
        
        /// <summary>
        /// Gets paginated list of routed orders by date
        /// </summary>
        /// <exception cref="AggregateException">Thrown when fails to make API call</exception>
        /// <param name="date">Indicates the date of the orders.</param>
        /// <param name="skip">The number of orders to skip (optional, default to 0)</param>
        /// <param name="take">The number of orders to return (optional, default to 50)</param>
        /// <param name="warehouse">The warehouse id of the orders (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IClientOrdersDateRoutedGetApiResponse</returns>
        public async System.Threading.Tasks.Task<IClientOrdersDateRoutedGetApiResponse> ClientOrdersDateRoutedGetAsync(DateTime date, Option<int> skip = default, Option<int> take = default, Option<string> warehouse = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared before the try so the catch can report whatever path was built before a
            // failure.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            
            try
            {
                // The only check is on warehouse; no range is enforced on skip or take, so
                // negative values reach the query unchanged.
                ValidateClientOrdersDateRoutedGet(warehouse);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Same construction as the unrouted listing but ending in /routed; a base path
                    // other than "/" is prepended.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/client/orders/{date}/routed" : HttpClient.BaseAddress.AbsolutePath + "/client/orders/{date}/routed";
                    // The date placeholder is swapped in its escaped form, %7Bdate%7D, since the
                    // Path setter escaped the braces.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bdate%7D", Uri.EscapeDataString(ClientUtils.ParameterToString(date, "yyyy-MM-dd")));
                    // An empty, writable query collection; its ToString encodes and joins whatever
                    // keys are added below.
                    System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);

                    // skip and take travel only when set, so a call that sets neither sends the
                    // date path with at most the warehouse key.
                    if (skip.IsSet)
                        parseQueryStringLocalVar["skip"] = ClientUtils.ParameterToString(skip.Value, "o");
                    if (take.IsSet)
                        parseQueryStringLocalVar["take"] = ClientUtils.ParameterToString(take.Value, "o");
                    // Warehouse has already passed validation, so a set value here is never null.
                    if (warehouse.IsSet)
                        parseQueryStringLocalVar["warehouse"] = ClientUtils.ParameterToString(warehouse.Value, "o");
                    
                    // An empty collection produces an empty query, and the URI then ends at the
                    // path.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    // The list lets a 429 reply start rate limiting on every token used for this
                    // request.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The key comes from the provider under the Authorization name, with the
                    // caller's cancellation token passed along.
                    ApiKeyToken apiKeyLocalVar = await ApiKeyProvider.GetAsync("Authorization", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyLocalVar);

                    // Headers are set on the request before it is sent; the token decides how the
                    // key is written.
                    apiKeyLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    // The Uri is taken from the builder only after path and query are both final.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Accept is added only if the selection returns a value for the JSON media
                    // type.
                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // A GET listing sends no body, so no content type is chosen.
                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    // The start time is UTC, matching the response's DownloadedAt when the
                    // duration is computed.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // The response stays open only within this block, so the body text is read
                    // before the wrapper is built.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync().ConfigureAwait(false);

                    
                        // The routed template, not the resolved path, goes into the wrapper along
                        // with the timing and JSON options.
                        DefaultApi.ClientOrdersDateRoutedGetApiResponse apiResponseLocalVar = new DefaultApi.ClientOrdersDateRoutedGetApiResponse(LoggerFactory.CreateLogger<DefaultApi.ClientOrdersDateRoutedGetApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/client/orders/{date}/routed", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging happens first, so a failing event subscriber cannot suppress the
                        // information entry.
                        AfterClientOrdersDateRoutedGetDefaultImplementation(apiResponseLocalVar, date, skip, take, warehouse);

                        // Subscribers receive the same wrapper instance that is returned to the
                        // caller.
                        Events.ExecuteOnClientOrdersDateRoutedGet(apiResponseLocalVar);

                        // On 429 each token begins rate limiting, and the response is still
                        // returned rather than thrown.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        // Any status, including client or server errors, is returned as a response
                        // for the caller to check.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error hook receives the routed template and the builder's path at failure
                // time, with the paging Options and warehouse.
                OnErrorClientOrdersDateRoutedGetDefaultImplementation(e, "/client/orders/{date}/routed", uriBuilderLocalVar.Path, date, skip, take, warehouse);
                Events.ExecuteOnErrorClientOrdersDateRoutedGet(e);
                // Rethrown unchanged after the hook and the error event.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateClientOrdersFileGet(string id)
        {
            // Rejects a null id before any URI work; an empty id is not rejected here.
            if (id == null)
                throw new ArgumentNullException(nameof(id));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterClientOrdersFileGetDefaultImplementation(IClientOrdersFileGetApiResponse apiResponseLocalVar, string id)
        {
            // Holes fill by position, so the seconds, status code and Path are logged in that
            // order.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error
        /// </summary>
        private void OnErrorClientOrdersFileGetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string id)
        {
            // Logs the exception under a fixed message; the id passed in is not included.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
    }
}
