/*
 * Posts a delivery callback through WebhooksApi to the shared Harness and checks the JSON it sends
 * and the event it raises. Nested options that are not set are left out of the body.
 */
using System.Net;
using System.Threading.Tasks;
using WELRETEC.ClientAPI.Client;
using WELRETEC.ClientAPI.Model;
using Xunit;

namespace WELRETEC.ClientAPI.Tests
{
    public class WebhooksApiTests
    {
        [Fact]
        public async Task DeliveryStatusIsPosted()
        {
            var h = new Harness();
            ApiResponseEventArgs seen = null;
            h.Webhooks.Events.OnWebhooksDeliveryPost += (sender, args) => seen = args;
            // The delivery state is an Identifier holding a decimal id and a name, written as id
            // then name.
            var delivery = new Delivery(time: new Option<string?>("12:40"), state: new Option<Identifier?>(new Identifier(new Option<decimal?>(3), new Option<string?>("DELIVERED"))));
            // Only orderId is set on the point, so the nested point object holds that one field.
            var point = new ExtendedRoutePoint(point: new Option<RoutePointData>(new RoutePointData(orderId: new Option<int?>(42))));

            var response = await h.Webhooks.WebhooksDeliveryPostAsync(new DeliveryCallback(new Option<Delivery?>(delivery), new Option<ExtendedRoutePoint?>(point), new Option<decimal?>(15.5m)));

            h.AssertSent("POST", "/webhooks/delivery", "{\"delivery\":{\"time\":\"12:40\",\"state\":{\"id\":3,\"name\":\"DELIVERED\"}},\"point\":{\"point\":{\"orderId\":42}},\"distanceFromOrder\":15.5}");
            // The default body is not read here, and the test checks only the status.
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            // The event args carry the same response object that the call returned.
            Assert.Same(response, seen.ApiResponse);
        }
    }
}
