// A stand-in for the delivery API server, which can't be had here: a plain in-memory server that answers every
// path the library calls, computed from what it has been sent, so that the library's example can run against it.
// Start: dotnet run --project stubs -- --urls http://127.0.0.1:5055 --ApiKey <key>
// A request whose Authorization header is not the key gets 401. Nothing is kept after it stops.
//
// Where the API leaves a rule open, it takes the plainest one its data allow:
// - cities are the distinct city values of the couriers, numbered in the order first seen; suppliers carry that number;
// - the zones of a city are the zones set on the couriers of that city; the zones of a supplier are those of its city;
// - the zones POST replaces the client's list of zone numbers; a zone's name is made from its number;
// - the orders file holds the stored order with that id; the delivery report lists the date's orders that a webhook
//   delivery has reached (a webhook delivery sets the delivery of the order its point names); the routes list report
//   lists each route of the date with its orders; the files are plain text lines;
// - setting the route couriers of a date makes one route per stored courier and shares the date's orders (all of them,
//   or the ids sent) among them in turn; routes are numbered 1, 2, ... in the order made, which is the id byId reads;
// - a recount sets a route's distance (km along its orders' coordinates), its orders count and the state "counted".
using System.Globalization;
using System.Text;
using System.Text.Json.Nodes;

WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
WebApplication app = builder.Build();
string apiKey = app.Configuration["ApiKey"] ?? throw new InvalidOperationException("Start the stand-in with --ApiKey <key>.");
Store store = new Store();

app.Use(async (context, next) =>
{
    if (context.Request.Headers.Authorization.ToString() != apiKey)
        context.Response.StatusCode = 401;
    else
        await next();
});

// Couriers and their zones; cities.
app.MapGet("/client/couriers", () => store.Run(s => Ok(Array(s.Couriers))));
app.MapGet("/client/couriers/{id:int}", (int id) => store.Run(s => s.Courier(id.ToString()) is JsonObject c ? Ok(c.DeepClone()) : NotFound($"Courier {id} not found")));
app.MapPost("/client/couriers", async (HttpRequest request) =>
{
    JsonObject courier = (await Body(request))!.AsObject();
    return store.Run(s =>
    {
        courier["id"] = ++s.LastCourierId;
        s.Couriers.Add(courier);
        if (courier["city"]?.GetValue<string>() is string city && !s.CityNames.Contains(city))
            s.CityNames.Add(city);
        return Ok(s.LastCourierId);
    });
});
app.MapDelete("/client/couriers/{id:int}", (int id) => store.Run(s => s.Couriers.Remove(s.Courier(id.ToString())!) ? Ok(null) : NotFound($"Courier {id} not found")));
app.MapGet("/client/couriers/{courierId}/zones", (string courierId) => store.Run(s =>
    s.Courier(courierId) is null ? NotFound($"Courier {courierId} not found") : Ok(Zones(s.CourierZones.GetValueOrDefault(courierId, new List<decimal>())))));
app.MapPost("/client/couriers/{courierId}/zones", async (string courierId, HttpRequest request) =>
{
    JsonNode? body = await Body(request);
    return store.Run(s =>
    {
        if (s.Courier(courierId) is null)
            return NotFound($"Courier {courierId} not found");
        s.CourierZones[courierId] = body?.AsArray().Select(z => decimal.Parse(z!.GetValue<string>(), CultureInfo.InvariantCulture)).ToList() ?? new List<decimal>();
        return Ok(null);
    });
});
app.MapGet("/client/cities", () => store.Run(s => Ok(new JsonArray(s.CityNames.Where(name => s.Couriers.Any(c => c["city"]?.GetValue<string>() == name))
    .Select(name => (JsonNode)new JsonObject { ["id"] = s.CityId(name), ["name"] = name }).ToArray()))));

// Messages and the delivery-status webhook.
app.MapPost("/client/messages/send", async (HttpRequest request) =>
{
    JsonNode? message = await Body(request);
    return store.Run(s => { s.Messages.Add(message); return Ok(null); });
});
app.MapPost("/webhooks/delivery", async (HttpRequest request) =>
{
    JsonObject callback = (await Body(request))!.AsObject();
    return store.Run(s =>
    {
        s.Deliveries.Add(callback);
        if (callback["point"]?["point"]?["orderId"] is JsonNode orderId && s.Order(orderId.ToString()) is JsonObject order && callback["delivery"] is JsonNode delivery)
            order["delivery"] = delivery.DeepClone();
        return Ok(null);
    });
});

// Orders, kept per date.
app.MapGet("/client/orders/byId/{id}", (string id) => store.Run(s => s.Order(id) is JsonObject o ? Ok(o.DeepClone()) : NotFound($"Order {id} not found")));
app.MapGet("/client/orders/file", (string id) => store.Run(s => s.Order(id) is JsonObject o ? File(Line(o)) : NotFound($"Order {id} not found")));
app.MapGet("/client/orders/{date}", (string date, int? skip, int? take, string? warehouse) => store.Run(s => Dated(date, d => Ok(Page(s.OrdersOf(d, warehouse), skip, take)))));
app.MapGet("/client/orders/{date}/routed", (string date, int? skip, int? take, string? warehouse) => store.Run(s => Dated(date, d =>
    Ok(Page(s.OrdersOf(d, warehouse).Where(o => s.RoutesOf(d, null).Any(r => r.Orders.Contains(o))), skip, take)))));
app.MapGet("/client/orders/{date}/noroute", (string date, int? skip, int? take, string? warehouse) => store.Run(s => Dated(date, d =>
    Ok(Page(s.OrdersOf(d, warehouse).Where(o => !s.RoutesOf(d, null).Any(r => r.Orders.Contains(o))), skip, take)))));
app.MapGet("/client/orders/{date}/{number}", (string date, string number) => store.Run(s => Dated(date, d =>
    s.OrdersOf(d, null).FirstOrDefault(o => o["number"]?.GetValue<string>() == number) is JsonObject o ? Ok(o.DeepClone()) : NotFound($"Order {number} not found"))));
app.MapDelete("/client/orders/{date}/{number}", (string date, string number) => store.Run(s => Dated(date, d =>
{
    JsonObject? order = s.OrdersOf(d, null).FirstOrDefault(o => o["number"]?.GetValue<string>() == number);
    if (order is null)
        return NotFound($"Order {number} not found");
    s.Orders[d].Remove(order);
    s.Routes.ForEach(r => r.Orders.Remove(order));
    return Ok(null);
})));
app.MapPost("/client/orders/{date}", async (string date, string? warehouse, HttpRequest request) =>
{
    JsonArray orders = (await Body(request))?["orders"]?.AsArray() ?? new JsonArray();
    return store.Run(s => Dated(date, d =>
    {
        List<JsonObject> kept = s.Orders.TryGetValue(d, out List<JsonObject>? list) ? list : s.Orders[d] = new List<JsonObject>();
        JsonArray saved = new JsonArray();
        foreach (JsonObject order in orders.Select(o => o!.AsObject().DeepClone().AsObject()))
        {
            // An order sent again under the same number replaces the one kept, and keeps its id.
            JsonObject? old = kept.FirstOrDefault(o => o["number"]?.GetValue<string>() == order["number"]?.GetValue<string>() && order["number"] != null);
            order["id"] = old is null ? ++s.LastOrderId : Id(old);
            if (warehouse != null)
                order["warehouse"] = s.Warehouse(warehouse);
            if (old is null)
                kept.Add(order);
            else
                kept[kept.IndexOf(old)] = order;
            saved.Add(order.DeepClone());
        }
        return Ok(saved);
    }));
});
app.MapPost("/client/orders/zones", async (HttpRequest request) =>
{
    JsonNode? body = await Body(request);
    return store.Run(s =>
    {
        s.Zones = body?.AsArray().Select(z => decimal.Parse(z!.ToJsonString(), CultureInfo.InvariantCulture)).Distinct().ToList() ?? new List<decimal>();
        return Ok(Zones(s.Zones));
    });
});

// Zones of a city and of a supplier.
app.MapGet("/client/zones/{cityId:int}", (int cityId) => store.Run(s => Ok(Zones(s.ZonesOfCity(cityId)))));
app.MapGet("/client/zones/bySupplierId/{supplierId:int}", (int supplierId) => store.Run(s =>
    s.Suppliers.FirstOrDefault(x => Id(x) == supplierId.ToString()) is JsonObject supplier
        ? Ok(Zones(s.ZonesOfCity(supplier["cityId"] is JsonNode cityId ? int.Parse(cityId.ToString()) : 0)))
        : NotFound($"Supplier {supplierId} not found")));

// Reports.
app.MapGet("/client/reports/{date}/delivery", (string date, string? warehouse) => store.Run(s => Dated(date, d =>
    File(string.Concat(s.OrdersOf(d, warehouse).Where(o => o["delivery"] != null)
        .Select(o => $"{o["number"]};{o["delivery"]?["state"]?["name"]};{o["delivery"]?["time"]}\n"))))));
app.MapGet("/client/reports/{date}/routeslist", (string date, string? warehouse) => store.Run(s => Dated(date, d =>
    File(string.Concat(s.RoutesOf(d, warehouse).Select(r => $"{r.Courier["name"]};{r.Orders.Count};{string.Join(",", r.Orders.Select(o => o["number"]))}\n"))))));

// Routes.
app.MapGet("/client/routes/byId/{routeId:int}", (int routeId) => store.Run(s =>
    s.Routes.FirstOrDefault(r => r.Id == routeId) is StubRoute r ? Ok(r.ToJson()) : NotFound($"Route {routeId} not found")));
app.MapGet("/client/routes/{date}", (string date, string? warehouse, string? courier) => store.Run(s => Dated(date, d =>
    Ok(new JsonArray(s.RoutesOf(d, warehouse).Where(r => courier == null || r.Courier["id"]!.ToString() == courier).Select(r => (JsonNode)r.ToJson()).ToArray())))));
app.MapGet("/client/routes/{date}/couriers", (string date, string? warehouse) => store.Run(s => Dated(date, d =>
    Ok(new JsonArray(s.RoutesOf(d, warehouse).Select(r => s.Courier(r.Courier["id"]!.ToString())?.DeepClone()).Where(c => c != null).ToArray())))));
app.MapPost("/client/routes/{date}/couriers", async (string date, string? warehouse, HttpRequest request) =>
{
    List<string>? ids = (await Body(request))?.AsArray().Select(x => x!.ToString()).ToList();
    return store.Run(s => Dated(date, d =>
    {
        if (s.Couriers.Count == 0)
            return Fail(400, "No couriers");
        s.Routes.RemoveAll(r => r.Date == d && (warehouse == null || r.Warehouse?["name"]?.GetValue<string>() == warehouse));
        List<StubRoute> made = s.Couriers.Select(c => new StubRoute(++s.LastRouteId, d, c, warehouse == null ? null : s.Warehouse(warehouse))).ToList();
        List<JsonObject> orders = s.OrdersOf(d, warehouse).Where(o => ids == null || ids.Contains(Id(o)!)).ToList();
        for (int i = 0; i < orders.Count; i++)
            made[i % made.Count].Orders.Add(orders[i]);
        s.Routes.AddRange(made);
        return Ok(null);
    }));
});
app.MapPost("/client/routes/{date}/count", (string date, string? warehouse) => store.Run(s => Dated(date, d =>
{
    s.RoutesOf(d, warehouse).ForEach(r => r.Count());
    return Ok(null);
})));
app.MapPost("/client/routes/{date}/{courier}/append", async (string date, string courier, string? warehouse, HttpRequest request) =>
{
    List<string> ids = (await Body(request))?.AsArray().Select(x => x!.ToString()).ToList() ?? new List<string>();
    return store.Run(s => Dated(date, d =>
    {
        if (s.Courier(courier) is not JsonObject c)
            return NotFound($"Courier {courier} not found");
        List<JsonObject> orders = s.OrdersOf(d, null).Where(o => ids.Contains(Id(o)!)).ToList();
        if (orders.Count != ids.Count)
            return NotFound("An order was not found on that date");
        StubRoute? route = s.RouteOf(d, courier, warehouse);
        if (route is null)
            s.Routes.Add(route = new StubRoute(++s.LastRouteId, d, c, warehouse == null ? null : s.Warehouse(warehouse)));
        route.Orders.AddRange(orders.Where(o => !route.Orders.Contains(o)));
        route.Counted = false;
        return Ok(null);
    }));
});
app.MapPost("/client/routes/{date}/{courier}/clean", (string date, string courier, string? warehouse) => store.Run(s => Dated(date, d =>
{
    if (s.RouteOf(d, courier, warehouse) is not StubRoute route)
        return NotFound($"No route of courier {courier} on {d}");
    route.Orders.Clear();
    route.Counted = false;
    return Ok(null);
})));
app.MapPost("/client/routes/{date}/{courier}/count", (string date, string courier, string? warehouse) => store.Run(s => Dated(date, d =>
{
    if (s.RouteOf(d, courier, warehouse) is not StubRoute route)
        return NotFound($"No route of courier {courier} on {d}");
    route.Count();
    return Ok(null);
})));

// Suppliers and warehouses.
app.MapGet("/client/suppliers", () => store.Run(s => Ok(Array(s.Suppliers))));
app.MapGet("/client/suppliers/{cityId:int}", (int cityId) => store.Run(s => Ok(Array(s.Suppliers.Where(x => x["cityId"]?.ToString() == cityId.ToString())))));
app.MapPost("/client/suppliers", async (HttpRequest request) =>
{
    JsonObject supplier = (await Body(request))!.AsObject();
    return store.Run(s =>
    {
        supplier["id"] = ++s.LastSupplierId;
        s.Suppliers.Add(supplier);
        return Ok(null);
    });
});
app.MapDelete("/client/suppliers/{supplierId:int}", (int supplierId) => store.Run(s =>
    s.Suppliers.RemoveAll(x => Id(x) == supplierId.ToString()) > 0 ? Ok(null) : NotFound($"Supplier {supplierId} not found")));
app.MapGet("/client/warehouses", () => store.Run(s => Ok(Array(s.Warehouses))));
app.MapPost("/client/warehouses", async (HttpRequest request) =>
{
    string? name = (await Body(request))?["name"]?.GetValue<string>();
    return store.Run(s =>
    {
        s.Warehouses.Add(new JsonObject { ["id"] = ++s.LastWarehouseId, ["name"] = name });
        return Ok(s.LastWarehouseId);
    });
});
app.MapDelete("/client/warehouses/{id:long}", (long id) => store.Run(s =>
    s.Warehouses.RemoveAll(w => Id(w) == id.ToString()) > 0 ? Ok(null) : NotFound($"Warehouse {id} not found")));

app.Run();

static async Task<JsonNode?> Body(HttpRequest request)
{
    string text = await new StreamReader(request.Body).ReadToEndAsync();
    return text.Length == 0 ? null : JsonNode.Parse(text);
}

static IResult Ok(JsonNode? result)
{
    JsonObject body = new JsonObject { ["success"] = true };
    if (result != null)
        body["result"] = result;
    return Results.Text(body.ToJsonString(), "application/json");
}

static IResult Fail(int status, string error) => Results.Text(new JsonObject { ["success"] = false, ["error"] = error }.ToJsonString(), "application/json", statusCode: status);

static IResult NotFound(string error) => Fail(404, error);

static IResult File(string text) => Results.Bytes(Encoding.UTF8.GetBytes(text), "application/octet-stream");

// A date path segment must be YYYY-MM-DD.
static IResult Dated(string date, Func<string, IResult> answer) =>
    DateTime.TryParseExact(date, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _) ? answer(date) : Fail(400, $"Wrong date '{date}', expected YYYY-MM-DD");

static JsonArray Array(IEnumerable<JsonObject> items) => new JsonArray(items.Select(i => (JsonNode)i.DeepClone()).ToArray());

static JsonArray Page(IEnumerable<JsonObject> orders, int? skip, int? take) => Array(orders.Skip(skip ?? 0).Take(take ?? 50));

static JsonArray Zones(IEnumerable<decimal> numbers) =>
    new JsonArray(numbers.Select(n => (JsonNode)new JsonObject { ["id"] = n, ["name"] = $"Zone {n}" }).ToArray());

static string Line(JsonObject order) => $"{order["number"]};{order["address"]};{order["buyerName"]};{order["phone"]};{order["goods"]}\n";

static string? Id(JsonObject item) => item["id"]?.ToString();

/// <summary>
/// All that the stand-in holds; every request works on it under one lock.
/// </summary>
class Store
{
    public readonly List<JsonObject> Couriers = new();
    public readonly List<string> CityNames = new();
    public readonly Dictionary<string, List<decimal>> CourierZones = new();
    public List<decimal> Zones = new();
    public readonly Dictionary<string, List<JsonObject>> Orders = new();
    public readonly List<StubRoute> Routes = new();
    public readonly List<JsonObject> Suppliers = new();
    public readonly List<JsonObject> Warehouses = new();
    public readonly List<JsonNode?> Messages = new();
    public readonly List<JsonObject> Deliveries = new();
    public int LastCourierId, LastOrderId, LastRouteId, LastSupplierId, LastWarehouseId;

    public IResult Run(Func<Store, IResult> answer)
    {
        lock (this)
            return answer(this);
    }

    public JsonObject? Courier(string id) => Couriers.FirstOrDefault(c => c["id"]!.ToString() == id);

    public int CityId(string name) => CityNames.IndexOf(name) + 1;

    public IEnumerable<decimal> ZonesOfCity(int cityId) =>
        Couriers.Where(c => c["city"] is JsonNode city && CityId(city.GetValue<string>()) == cityId)
            .SelectMany(c => CourierZones.GetValueOrDefault(c["id"]!.ToString(), new List<decimal>())).Distinct();

    public JsonObject? Order(string id) => Orders.Values.SelectMany(o => o).FirstOrDefault(o => o["id"]!.ToString() == id);

    public IEnumerable<JsonObject> OrdersOf(string date, string? warehouse) =>
        Orders.GetValueOrDefault(date, new List<JsonObject>()).Where(o => warehouse == null || o["warehouse"]?["name"]?.GetValue<string>() == warehouse);

    public List<StubRoute> RoutesOf(string date, string? warehouse) =>
        Routes.Where(r => r.Date == date && (warehouse == null || r.Warehouse?["name"]?.GetValue<string>() == warehouse)).ToList();

    public StubRoute? RouteOf(string date, string courier, string? warehouse) => RoutesOf(date, warehouse).FirstOrDefault(r => r.Courier["id"]!.ToString() == courier);

    // A warehouse reference by its code: with its id where the warehouse is stored.
    public JsonObject Warehouse(string code) =>
        Warehouses.FirstOrDefault(w => w["name"]?.GetValue<string>() == code)?.DeepClone().AsObject() ?? new JsonObject { ["name"] = code };
}

/// <summary>
/// A courier's route for a date: the orders in their order of delivery.
/// </summary>
class StubRoute(int id, string date, JsonObject courier, JsonObject? warehouse)
{
    public int Id = id;
    public string Date = date;
    public JsonObject Courier = courier;
    public JsonObject? Warehouse = warehouse;
    public List<JsonObject> Orders = new();
    public bool Counted;
    private decimal _distance;
    private int _ordersCount;

    public void Count()
    {
        _distance = Orders.Zip(Orders.Skip(1), Km).Sum();
        _ordersCount = Orders.Count;
        Counted = true;
    }

    public JsonObject ToJson()
    {
        JsonObject route = new JsonObject
        {
            ["courier"] = new JsonObject { ["id"] = Courier["id"]!.DeepClone() },
            ["distance"] = Counted ? _distance : 0,
            ["ordersCount"] = Counted ? _ordersCount : 0,
            ["state"] = Counted ? "counted" : "new",
        };
        if (Courier["name"] != null)
            route["courier"]!["name"] = Courier["name"]!.DeepClone();
        if (Warehouse != null)
            route["warehouse"] = Warehouse.DeepClone();
        JsonArray points = new JsonArray();
        decimal fromFirst = 0;
        for (int i = 0; i < Orders.Count; i++)
        {
            decimal fromPrevious = i == 0 ? 0 : Km(Orders[i - 1], Orders[i]);
            fromFirst += fromPrevious;
            JsonObject point = new JsonObject { ["id"] = Orders[i]["id"]!.ToString(), ["orderId"] = int.Parse(Orders[i]["id"]!.ToString()) };
            if (Orders[i]["address"] != null)
                point["address"] = Orders[i]["address"]!.DeepClone();
            if (Orders[i]["coordinate"] != null)
                point["coordinate"] = Orders[i]["coordinate"]!.DeepClone();
            points.Add(new JsonObject { ["pointType"] = "order", ["point"] = point, ["distanceFromFirstPoint"] = Counted ? fromFirst : 0, ["distanceFromPreviousPoint"] = Counted ? fromPrevious : 0 });
        }
        route["route"] = points;
        return route;
    }

    // The great-circle distance in km between two orders' coordinates, 0 where one has none.
    private static decimal Km(JsonObject from, JsonObject to)
    {
        if (from["coordinate"] is not JsonNode a || to["coordinate"] is not JsonNode b)
            return 0;
        double Rad(JsonNode c, string name) => double.Parse(c[name]!.ToJsonString(), CultureInfo.InvariantCulture) * Math.PI / 180;
        double dLat = Rad(b, "latitude") - Rad(a, "latitude"), dLon = Rad(b, "longitude") - Rad(a, "longitude");
        double h = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(Rad(a, "latitude")) * Math.Cos(Rad(b, "latitude")) * Math.Pow(Math.Sin(dLon / 2), 2);
        return Math.Round((decimal)(2 * 6371 * Math.Asin(Math.Sqrt(h))), 3);
    }
}
