/*
 * Calls each DefaultApi endpoint once through a Harness and checks two things: the method, path,
 * query, key and JSON body that reach the handler, and one field read back from the canned answer.
 * Most endpoints take a DateTime that becomes a day-only path segment. Optional arguments are
 * Option values that appear in the query or body only when set. Both the throwing and the
 * OrDefault forms are used, and the synchronous ones take the API key as an argument.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using WELRETEC.ClientAPI.Api;
using WELRETEC.ClientAPI.Client;
using WELRETEC.ClientAPI.Model;
using Xunit;

namespace WELRETEC.ClientAPI.Tests
{
    /// <summary>
    /// One test a job of DefaultApi: the request sent and the result read back.
    /// </summary>
    public class DefaultApiTests
    {
        /// <summary>
        /// The time of day never shows in a request: each path built from this value carries only
        /// year, month and day.
        /// </summary>
        private static readonly DateTime Date = new DateTime(2025, 4, 15, 13, 30, 0);
        /// <summary>
        /// Like the other canned answers, this wraps its data in the success and result envelope
        /// that the typed responses read.
        /// </summary>
        private const string Orders = "{\"success\":true,\"result\":[{\"id\":42,\"number\":\"N-1\",\"address\":\"Lenina 1\"}]}";
        private const string Couriers = "{\"success\":true,\"result\":[{\"id\":7,\"name\":\"Ivan\",\"city\":\"Moscow\"}]}";
        private const string Zones = "{\"success\":true,\"result\":[{\"id\":3,\"name\":\"Zone 3\"}]}";
        private const string Suppliers = "{\"success\":true,\"result\":[{\"id\":4,\"name\":\"Bakery\",\"address\":\"Mira 2\",\"cityId\":2}]}";
        /// <summary>
        /// The route list is left empty, so this answer only needs to carry the state that the
        /// route-date test reads.
        /// </summary>
        private const string Routes = "{\"success\":true,\"result\":[{\"courier\":{\"id\":7,\"name\":\"Ivan\"},\"distance\":3.5,\"ordersCount\":1,\"state\":\"new\",\"route\":[]}]}";
        /// <summary>
        /// An opaque byte body for the file and report endpoints, compared byte for byte to show a
        /// binary answer comes through unchanged.
        /// </summary>
        private static readonly byte[] File = { 0x50, 0x4B, 0x03, 0x04, 0xFF, 0xFE, 0x00, 0x80 };

        /// <summary>
        /// Copies from the stream's current position into memory, so the array holds whatever the
        /// response stream still has unread.
        /// </summary>
        private static byte[] Bytes(Stream stream)
        {
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            return copy.ToArray();
        }

        [Fact]
        public async Task CitiesList()
        {
            var h = new Harness("{\"success\":true,\"result\":[{\"id\":1,\"name\":\"Moscow\"}]}");
            var response = await h.Api.ClientCitiesGetAsync();
            h.AssertSent("GET", "/client/cities");
            // The JSON endpoints ask for application/json in Accept, and the file endpoint below
            // asks for octet-stream instead.
            Assert.Equal("application/json", h.Last.Accept);
            Assert.Equal("Moscow", response.Ok().Result[0].Name);
        }

        [Fact]
        public async Task CourierZonesGet()
        {
            var h = new Harness(Zones);
            // The slash inside the courier id is escaped to %2F, so it stays one path segment and
            // does not add a level to the route.
            var response = await h.Api.ClientCouriersCourierIdZonesGetAsync("7/a");
            h.AssertSent("GET", "/client/couriers/7%2Fa/zones");
            // Zone ids are read as decimals, hence the 3m.
            Assert.Equal(3m, response.Ok().Result[0].Id);
        }

        [Fact]
        public async Task CourierZonesSet()
        {
            var h = new Harness();
            // A list body is written as a bare JSON array of strings, with no wrapping object.
            var response = await h.Api.ClientCouriersCourierIdZonesPostAsync("7", new Option<List<string>>(new List<string> { "3", "4" }));
            h.AssertSent("POST", "/client/couriers/7/zones", "[\"3\",\"4\"]");
            Assert.True(response.Ok().Success);
        }

        [Fact]
        public async Task CouriersList()
        {
            var h = new Harness(Couriers);
            var response = await h.Api.ClientCouriersGetAsync();
            h.AssertSent("GET", "/client/couriers");
            Assert.Equal("Ivan", response.Ok().Result[0].Name);
        }

        [Fact]
        public async Task CourierGet()
        {
            var h = new Harness("{\"success\":true,\"result\":{\"id\":7,\"name\":\"Ivan\"}}");
            var response = await h.Api.ClientCouriersIdGetAsync(7);
            h.AssertSent("GET", "/client/couriers/7");
            Assert.Equal("Ivan", response.Ok().Result.Name);
        }

        [Fact]
        public async Task CourierAdd()
        {
            var h = new Harness("{\"success\":true,\"result\":12}");
            var courier = new Courier(name: new Option<string>("Ivan"), transport: new Option<Courier.TransportEnum?>(Courier.TransportEnum.Public), city: new Option<string>("Moscow"));
            // Only the three set options are written, in the order shown, and the transport enum
            // goes out as its name.
            var response = await h.Api.ClientCouriersPostAsync(new Option<Courier>(courier));
            h.AssertSent("POST", "/client/couriers", "{\"name\":\"Ivan\",\"transport\":\"Public\",\"city\":\"Moscow\"}");
            // The new courier's id comes back as a decimal result.
            Assert.Equal(12m, response.Ok().Result);
        }

        [Fact]
        public async Task CourierDelete()
        {
            var h = new Harness();
            // The Harness's default body holds only success true, which is enough for Ok() to
            // return a result with Success set.
            var response = await h.Api.ClientCouriersIdDeleteAsync(7);
            h.AssertSent("DELETE", "/client/couriers/7");
            Assert.True(response.Ok().Success);
        }

        [Fact]
        public async Task MessageSend()
        {
            var h = new Harness();
            var request = new ClientMessagesSendPostRequest(user: new Option<string?>("u1"), text: new Option<string?>("call me"));
            // Optional nullable options set to strings are written under their JSON names user and
            // text.
            var response = await h.Api.ClientMessagesSendPostAsync(new Option<ClientMessagesSendPostRequest?>(request));
            h.AssertSent("POST", "/client/messages/send", "{\"user\":\"u1\",\"text\":\"call me\"}");
            Assert.True(response.IsOk);
        }

        [Fact]
        public async Task OrderById()
        {
            var h = new Harness("{\"success\":true,\"result\":{\"id\":42,\"number\":\"N-1\",\"courier\":{\"id\":7,\"name\":\"Ivan\"}}}");
            var response = await h.Api.ClientOrdersByIdIdGetAsync("42");
            h.AssertSent("GET", "/client/orders/byId/42");
            // A nested courier object inside the order is read into a typed Courier.
            Assert.Equal("Ivan", response.Ok().Result.Courier.Name);
        }

        [Fact]
        public async Task OrdersByDate()
        {
            var h = new Harness(Orders);
            // Set query options are added in the order skip, take, warehouse, and the space in the
            // warehouse name is encoded as a plus sign.
            var response = await h.Api.ClientOrdersDateGetAsync(Date, new Option<int>(20), new Option<int>(10), new Option<string?>("W 1"));
            h.AssertSent("GET", "/client/orders/2025-04-15?skip=20&take=10&warehouse=W+1");
            Assert.Equal("N-1", response.Ok().Result[0].Number);
        }

        [Fact]
        public async Task OrdersRoutedByDate()
        {
            var h = new Harness(Orders);
            // With no optional arguments no query string is added, and the OrDefault form still
            // returns the response because nothing failed.
            var response = await h.Api.ClientOrdersDateRoutedGetOrDefaultAsync(Date);
            h.AssertSent("GET", "/client/orders/2025-04-15/routed");
            Assert.Equal(42m, response.Ok().Result[0].Id);
        }

        [Fact]
        public async Task OrdersNotRoutedByDate()
        {
            var h = new Harness(Orders);
            // Skip is left unset, so it is missing from the query while take and warehouse keep
            // their order.
            var response = await h.Api.ClientOrdersDateNorouteGetOrDefaultAsync(Date, take: new Option<int>(5), warehouse: new Option<string?>("W1"));
            h.AssertSent("GET", "/client/orders/2025-04-15/noroute?take=5&warehouse=W1");
            Assert.Equal("Lenina 1", response.Ok().Result[0].Address);
        }

        [Fact]
        public async Task OrderByDateAndNumber()
        {
            var h = new Harness("{\"success\":true,\"result\":{\"id\":42,\"number\":\"N/1\"}}");
            // As with the courier id, a slash in the order number is escaped so the number stays
            // one segment.
            var response = await h.Api.ClientOrdersDateNumberGetOrDefaultAsync(Date, "N/1");
            h.AssertSent("GET", "/client/orders/2025-04-15/N%2F1");
            Assert.Equal("N/1", response.Ok().Result.Number);
        }

        [Fact]
        public async Task OrdersCreateForDate()
        {
            var h = new Harness(Orders);
            // The object is built with number before address, but the body writes address first,
            // so property order follows the model and not the constructor arguments.
            var order = new ExtendedOrder(number: new Option<string>("N-1"), address: new Option<string>("Lenina 1"), dimensions: new Option<Dimensions>(new Dimensions(weight: new Option<decimal?>(2.5m))));
            var request = new ClientOrdersDatePostRequest(new Option<List<ExtendedOrder>?>(new List<ExtendedOrder> { order }));
            var response = await h.Api.ClientOrdersDatePostOrDefaultAsync(Date, new Option<string>("W1"), new Option<ClientOrdersDatePostRequest>(request));
            // Only weight is set inside dimensions, so only weight is written there, as 2.5.
            h.AssertSent("POST", "/client/orders/2025-04-15?warehouse=W1", "{\"orders\":[{\"address\":\"Lenina 1\",\"number\":\"N-1\",\"dimensions\":{\"weight\":2.5}}]}");
            Assert.Equal(42m, response.Ok().Result[0].Id);
        }

        [Fact]
        public async Task OrderDelete()
        {
            var h = new Harness();
            var response = await h.Api.ClientOrdersDateNumberDeleteOrDefaultAsync(Date, "N-1");
            h.AssertSent("DELETE", "/client/orders/2025-04-15/N-1");
            Assert.True(response.Ok().Success);
        }

        [Fact]
        public async Task OrdersFileHoldsTheBytesSent()
        {
            var h = new Harness { Body = File };
            var response = await h.Api.ClientOrdersFileGetAsync("42");
            // The order id is sent in the query and not in the path.
            h.AssertSent("GET", "/client/orders/file?id=42");
            Assert.Equal("application/octet-stream", h.Last.Accept);
            // Ok() on a file endpoint gives a Stream, read here through Bytes.
            Assert.Equal(File, Bytes(response.Ok()));
        }

        [Fact]
        public async Task ZonesCreateOrChange()
        {
            var h = new Harness(Zones);
            var response = await h.Api.ClientOrdersZonesPostOrDefaultAsync(new Option<List<decimal>?>(new List<decimal> { 3, 4 }));
            // Decimal ids are written as plain JSON numbers, [3,4], not as strings.
            h.AssertSent("POST", "/client/orders/zones", "[3,4]");
            Assert.Equal("Zone 3", response.Ok().Result[0].Name);
        }

        [Fact]
        public async Task DeliveryReport()
        {
            var h = new Harness { Body = File };
            var response = await h.Api.ClientReportsDateDeliveryGetOrDefaultAsync(Date, new Option<string?>("W1"));
            h.AssertSent("GET", "/client/reports/2025-04-15/delivery?warehouse=W1");
            // The delivery report answers with a stream, just as the orders file does.
            Assert.Equal(File, Bytes(response.Ok()));
        }

        [Fact]
        public async Task RoutesListReport()
        {
            var h = new Harness { Body = File };
            var response = await h.Api.ClientReportsDateRouteslistGetAsync(Date);
            h.AssertSent("GET", "/client/reports/2025-04-15/routeslist");
            Assert.Equal(File, Bytes(response.Ok()));
        }

        [Fact]
        public async Task RouteById()
        {
            var h = new Harness("{\"success\":true,\"result\":{\"courier\":{\"id\":7},\"state\":\"counted\",\"route\":[{\"pointType\":\"order\",\"point\":{\"orderId\":42}}]}}");
            var response = await h.Api.ClientRoutesByIdRouteIdGetOrDefaultAsync(3);
            h.AssertSent("GET", "/client/routes/byId/3");
            // The route body's route array is read into VarRoute, and each entry's point carries
            // the order id as an int.
            Assert.Equal(42, response.Ok().Result.VarRoute[0].Point.OrderId);

            // A route read without a state, whose point has no pointType, is written back without them.
            const string unset = "{\"courier\":{\"id\":7},\"route\":[{\"point\":{\"orderId\":42}}]}";
            // A second Harness supplies the answer, while the first Harness's serializer options
            // are used to write it back; both come from the same AddApi setup.
            var read = await new Harness("{\"success\":true,\"result\":" + unset + "}").Api.ClientRoutesByIdRouteIdGetAsync(3);
            // Equality with the input shows that state and pointType, absent when read, stay
            // absent when written, with no default enum value added.
            Assert.Equal(unset, System.Text.Json.JsonSerializer.Serialize(read.Ok().Result, h.Provider.GetRequiredService<JsonSerializerOptionsProvider>().Options));
        }

        [Fact]
        public async Task RoutesRecount()
        {
            var h = new Harness();
            var response = await h.Api.ClientRoutesDateCountPostOrDefaultAsync(Date, new Option<string?>("W1"));
            // No body is expected, so this POST goes out with no content at all.
            h.AssertSent("POST", "/client/routes/2025-04-15/count?warehouse=W1");
            Assert.True(response.Ok().Success);
        }

        [Fact]
        public async Task CourierRouteAppend()
        {
            var h = new Harness();
            // Optional arguments before requestBody are skipped by naming it, and none of them
            // shows in the query.
            var response = await h.Api.ClientRoutesDateCourierAppendPostOrDefaultAsync(Date, "7", requestBody: new Option<List<string>?>(new List<string> { "42" }));
            h.AssertSent("POST", "/client/routes/2025-04-15/7/append", "[\"42\"]");
            Assert.True(response.Ok().Success);
        }

        [Fact]
        public async Task CourierRouteClean()
        {
            var h = new Harness();
            var response = await h.Api.ClientRoutesDateCourierCleanPostOrDefaultAsync(Date, "7", new Option<string?>("W1"));
            h.AssertSent("POST", "/client/routes/2025-04-15/7/clean?warehouse=W1");
            Assert.True(response.Ok().Success);
        }

        [Fact]
        public async Task CourierRouteCount()
        {
            var h = new Harness();
            var response = await h.Api.ClientRoutesDateCourierCountPostAsync(Date, "7");
            h.AssertSent("POST", "/client/routes/2025-04-15/7/count");
            Assert.True(response.Ok().Success);
        }

        [Fact]
        public async Task RouteCouriersGet()
        {
            var h = new Harness(Couriers);
            var response = await h.Api.ClientRoutesDateCouriersGetOrDefaultAsync(Date, new Option<string?>("W1"));
            h.AssertSent("GET", "/client/routes/2025-04-15/couriers?warehouse=W1");
            Assert.Equal(7, response.Ok().Result[0].Id);
        }

        [Fact]
        public async Task RouteCouriersSet()
        {
            var h = new Harness();
            // This endpoint takes its date as a string, not a DateTime, yet the path matches the
            // form the DateTime overloads build.
            var response = await h.Api.ClientRoutesDateCouriersPostOrDefaultAsync("2025-04-15", new Option<string>("W1"), new Option<List<string>>(new List<string> { "42" }));
            h.AssertSent("POST", "/client/routes/2025-04-15/couriers?warehouse=W1", "[\"42\"]");
            Assert.True(response.Ok().Success);
        }

        [Fact]
        public async Task RoutesForDate()
        {
            var h = new Harness(Routes);
            // Query options go in the order warehouse, then courier, and the lower-case state text
            // is read into StateEnum.New.
            var response = await h.Api.ClientRoutesDateGetOrDefaultAsync(Date, new Option<string>("W1"), new Option<string>("7"));
            h.AssertSent("GET", "/client/routes/2025-04-15?warehouse=W1&courier=7");
            Assert.Equal(Route.StateEnum.New, response.Ok().Result[0].State);
        }

        [Fact]
        public async Task SuppliersList()
        {
            var h = new Harness(Suppliers);
            var response = await h.Api.ClientSuppliersGetOrDefaultAsync();
            h.AssertSent("GET", "/client/suppliers");
            Assert.Equal("Bakery", response.Ok().Result[0].Name);
        }

        [Fact]
        public async Task SuppliersByCity()
        {
            var h = new Harness(Suppliers);
            var response = await h.Api.ClientSuppliersCityIdGetOrDefaultAsync(2);
            h.AssertSent("GET", "/client/suppliers/2");
            Assert.Equal(2, response.Ok().Result[0].CityId);
        }

        [Fact]
        public async Task SupplierAdd()
        {
            var h = new Harness();
            // The argument varAddress is written under the JSON name address.
            var supplier = new Supplier(name: new Option<string?>("Bakery"), varAddress: new Option<string?>("Mira 2"), cityId: new Option<int?>(2));
            var response = await h.Api.ClientSuppliersPostOrDefaultAsync(new Option<Supplier>(supplier));
            h.AssertSent("POST", "/client/suppliers", "{\"name\":\"Bakery\",\"address\":\"Mira 2\",\"cityId\":2}");
            Assert.True(response.Ok().Success);
        }

        [Fact]
        public async Task SupplierDelete()
        {
            var h = new Harness("{\"success\":false,\"error\":\"Supplier not found\"}");
            var response = await h.Api.ClientSuppliersSupplierIdDeleteOrDefaultAsync(4);
            h.AssertSent("DELETE", "/client/suppliers/4");
            // A success false answer with status 200 still counts as Ok, so the error text is read
            // from the result and not from the status.
            Assert.Equal("Supplier not found", response.Ok().Error);
        }

        [Fact]
        public void WarehousesListWithTheKeyGiven()
        {
            var h = new Harness("{\"success\":true,\"result\":[{\"id\":9,\"name\":\"W1\"}]}");
            // The API is also resolved through its IDefaultApi interface, and a key passed to the
            // call replaces the configured one in the Authorization header.
            var response = h.Provider.GetRequiredService<IDefaultApi>().ClientWarehousesGet("other-key");
            h.AssertSent("GET", "/client/warehouses", key: "other-key");
            Assert.Equal("W1", response.Ok().Result[0].Name);
        }

        [Fact]
        public void WarehouseDeleteWithTheProvidersKey()
        {
            var h = new Harness();
            // With no key argument, the synchronous call sends the key configured in AddApi.
            var response = h.Api.ClientWarehousesIdDelete(9);
            h.AssertSent("DELETE", "/client/warehouses/9");
            Assert.True(response.Ok().Success);
        }

        [Fact]
        public void WarehouseAdd()
        {
            var h = new Harness("{\"success\":true,\"result\":9}");
            var response = h.Api.ClientWarehousesPost(new ClientWarehousesPostRequest(new Option<string?>("W1")), "other-key");
            // The body and the explicit key are both checked, and the content type is checked too
            // because a body is given.
            h.AssertSent("POST", "/client/warehouses", "{\"name\":\"W1\"}", "other-key");
            Assert.Equal(9m, response.Ok().Result);
        }

        [Fact]
        public void ZonesOfSupplier()
        {
            var h = new Harness(Zones);
            // The configured key is passed explicitly, so the header matches AssertSent's default.
            var response = h.Api.ClientZonesBySupplierIdSupplierIdGet(4, Harness.Key);
            h.AssertSent("GET", "/client/zones/bySupplierId/4");
            Assert.Equal(3m, response.Ok().Result[0].Id);
        }

        [Fact]
        public void ZonesOfCity()
        {
            var h = new Harness(Zones);
            var response = h.Api.ClientZonesCityIdGet(2, Harness.Key);
            h.AssertSent("GET", "/client/zones/2");
            Assert.Equal("Zone 3", response.Ok().Result[0].Name);
        }
    }
}
