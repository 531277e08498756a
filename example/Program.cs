// The library's start as a caller uses it: dotnet run --project example -- <base address> <API key>
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Extensions.DependencyInjection;
using WELRETEC.ClientAPI.Api;
using WELRETEC.ClientAPI.Client;
using WELRETEC.ClientAPI.Model;

// Exactly two arguments are needed; any other count prints the usage line and ends with exit code
// 2.
if (args.Length != 2)
{
    Console.Error.WriteLine("usage: <base address> <API key>");
    return 2;
}

// DefaultApi is resolved from a container that AddApi sets up with the base address and the key.
DefaultApi api = new ServiceCollection()
    .AddApi(new Uri(args[0]), args[1])
    .BuildServiceProvider()
    .GetRequiredService<DefaultApi>();
DateTime date = DateTime.Today;

foreach ((string name, string city) in new[] { ("Ivan", "Moscow"), ("Petr", "Moscow") })
{
    // Ok() can yield null, so the id is read with ?. and the line still prints when the add fails.
    var added = await api.ClientCouriersPostAsync(new Option<Courier>(new Courier(name: new Option<string>(name), city: new Option<string>(city), transport: new Option<Courier.TransportEnum?>(Courier.TransportEnum.Auto))));
    Console.WriteLine($"courier {name} added: id {added.Ok()?.Result}");
}

// The synchronous call is given the key directly, so it takes its token from the per-key
// providers.
var warehouse = api.ClientWarehousesPost(new ClientWarehousesPostRequest(new Option<string?>("W1")), args[1]);
Console.WriteLine($"warehouse W1 added: id {warehouse.Ok()?.Result}");

var orders = new List<ExtendedOrder>();
for (int i = 1; i <= 3; i++)
    orders.Add(new ExtendedOrder(number: new Option<string>($"N-{i}"), address: new Option<string>($"Tverskaya {i}"), buyerName: new Option<string>($"Buyer {i}"),
        coordinate: new Option<GeoCoordinate>(new GeoCoordinate(new Option<decimal?>(55.75m + i / 100m), new Option<decimal?>(37.61m + i / 100m)))));
var saved = await api.ClientOrdersDatePostAsync(date, new Option<string>("W1"), new Option<ClientOrdersDatePostRequest>(new ClientOrdersDatePostRequest(new Option<List<ExtendedOrder>?>(orders))));
Console.WriteLine($"orders saved for {date:yyyy-MM-dd}: {saved.Ok()?.Result.Count}");

foreach (ExtendedOrder order in (await api.ClientOrdersDateGetAsync(date)).Ok().Result)
    Console.WriteLine($"  order {order.Id} {order.Number} at {order.Address}, warehouse {order.Warehouse?.Name}");

// This route takes the date as yyyy-MM-dd text, while the other date routes take a DateTime.
Console.WriteLine($"route couriers set: {(await api.ClientRoutesDateCouriersPostAsync(date.ToString("yyyy-MM-dd"), new Option<string>("W1"))).Ok()?.Success}");
Console.WriteLine($"routes recounted: {(await api.ClientRoutesDateCountPostAsync(date, new Option<string?>("W1"))).Ok()?.Success}");

foreach (Route route in (await api.ClientRoutesDateGetAsync(date)).Ok().Result)
    Console.WriteLine($"  route of {route.Courier.Name}: {route.State}, {route.OrdersCount} orders, {route.Distance} km");

// Reads Ok() without a null check and needs at least one saved order whose Id has a value.
decimal firstOrder = saved.Ok().Result[0].Id.Value;
// The file body of the order is read as a stream and printed trimmed.
using (var reader = new StreamReader((await api.ClientOrdersFileGetAsync(firstOrder.ToString())).Ok()))
    Console.WriteLine($"orders file of order {firstOrder}: {reader.ReadToEnd().Trim()}");
return 0;
