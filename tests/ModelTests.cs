/*
 * Reads and writes the model types directly with the serializer options that HostConfiguration
 * builds. The tests cover nested objects, enum text in both directions, absent properties, the
 * error envelope, and rejection of nulls and unknown enum text. No HTTP is involved.
 */
using System;
using System.Text.Json;
using WELRETEC.ClientAPI.Client;
using WELRETEC.ClientAPI.Model;
using Xunit;

namespace WELRETEC.ClientAPI.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Created once through the same factory that the host uses, and shared by every test in
        /// the class.
        /// </summary>
        private static readonly JsonSerializerOptions Options = HostConfiguration.CreateJsonSerializerOptions();

        [Fact]
        public void ListOfRoutesIsReadWithItsNestedPointsAndState()
        {
            // One route with every part filled in: courier, warehouse, lower-case state and a
            // point holding a nested coordinate.
            const string body = "{\"success\":true,\"result\":[{\"courier\":{\"id\":7,\"name\":\"Ivan\"},\"distance\":12.5,\"ordersCount\":1,\"state\":\"counted\",\"warehouse\":{\"id\":1,\"name\":\"W1\"},"
                + "\"route\":[{\"pointType\":\"order\",\"arriveTime\":\"10:00\",\"point\":{\"id\":\"p1\",\"address\":\"Lenina 1\",\"coordinate\":{\"latitude\":55.75,\"longitude\":37.61},\"orderId\":3},\"distanceFromFirstPoint\":0,\"distanceFromPreviousPoint\":0}]}]}";

            // The typed response reads the envelope, and Result[0] is the one route in the array.
            Route route = JsonSerializer.Deserialize<ClientRoutesDateGet200Response>(body, Options).Result[0];

            Assert.Equal("Ivan", route.Courier.Name);
            Assert.Equal(Route.StateEnum.Counted, route.State);
            Assert.Equal(RoutePoint.PointTypeEnum.Order, route.VarRoute[0].PointType);
            // Coordinates are read as decimals, so 55.75 compares exactly with 55.75m.
            Assert.Equal(55.75m, route.VarRoute[0].Point.Coordinate.Latitude);
            Assert.Equal(3, route.VarRoute[0].Point.OrderId);
            // Writing the route back gives the state as its lower-case JSON text, not as its enum
            // name.
            Assert.Contains("\"state\":\"counted\"", JsonSerializer.Serialize(route, Options));
        }

        [Fact]
        public void SingleCourierIsReadWithItsAddressesAndEnums()
        {
            const string body = "{\"success\":true,\"result\":{\"id\":5,\"name\":\"Petr\",\"transport\":\"Auto\",\"city\":\"Moscow\",\"maxWeight\":20,\"start\":{\"address\":\"Tverskaya 1\",\"coordinate\":{\"latitude\":55.7,\"longitude\":37.6}},\"trackingPrecision\":\"HighPrecision\"}}";

            Courier courier = JsonSerializer.Deserialize<ClientCouriersIdGet200Response>(body, Options).Result;

            Assert.Equal(5, courier.Id);
            Assert.Equal(Courier.TransportEnum.Auto, courier.Transport);
            // The start address is read into VarAddress from the JSON address property.
            Assert.Equal("Tverskaya 1", courier.Start.VarAddress);
            Assert.Equal(37.6m, courier.Start.Coordinate.Longitude);
            // No end appears in the body, so its option stays unset instead of holding null.
            Assert.False(courier.EndOption.IsSet);
        }

        [Fact]
        public void ErrorFormKeepsTheErrorText()
        {
            // The full name is needed because Client.ApiResponse is also in scope. This is the
            // body type for the error envelope.
            var response = JsonSerializer.Deserialize<WELRETEC.ClientAPI.Model.ApiResponse>("{\"success\":false,\"error\":\"Wrong request data\"}", Options);

            Assert.False(response.Success);
            Assert.Equal("Wrong request data", response.Error);
        }

        [Fact]
        public void NullForANotNullablePropertyIsRejected()
        {
            // An explicit null on a property that does not allow null is rejected with
            // ArgumentNullException, not with a JsonException, both inside a list item and at the
            // top level.
            Assert.Throws<ArgumentNullException>(() => JsonSerializer.Deserialize<ClientOrdersDateGet200Response>("{\"success\":true,\"result\":[{\"number\":null}]}", Options));
            Assert.Throws<ArgumentNullException>(() => JsonSerializer.Deserialize<ClientMessagesSendPostRequest>("{\"title\":null}", Options));
        }

        [Fact]
        public void UnknownEnumTextIsRejectedAndKnownTextRoundTrips()
        {
            // Enum text with no matching member is rejected with the same ArgumentNullException,
            // not mapped to a default.
            Assert.Throws<ArgumentNullException>(() => JsonSerializer.Deserialize<Route>("{\"state\":\"lost\"}", Options));

            var point = JsonSerializer.Deserialize<ExtendedRoutePoint>("{\"pointType\":\"warehouse\",\"routeDate\":\"2025-04-15\"}", Options);

            Assert.Equal(ExtendedRoutePoint.PointTypeEnum.Warehouse, point.PointType);
            // A date-only routeDate is read as midnight of that day.
            Assert.Equal(new DateTime(2025, 4, 15), point.RouteDate);
            // It is written back with a time part added, so the text after a round trip differs
            // from the text that was read.
            Assert.Equal("{\"pointType\":\"warehouse\",\"routeDate\":\"2025-04-15T00:00:00\"}", JsonSerializer.Serialize(point, Options));
        }
    }
}
