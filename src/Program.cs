/*
 * Starts the WebAssembly client. It mounts App and HeadOutlet, registers MudBlazor's services and
 * an HttpClient based at the host's address, and builds the yrkesbarometer service from that
 * client and the configured URL.
 */
using ApplicationCore.Services;
using ApplicationCore.Services.Interfaces;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using MudBlazor.Services;
using VarFinnsFramtiden.Client;

var builder = WebAssemblyHostBuilder.CreateDefault(args);
builder.RootComponents.Add<App>("#app");
builder.RootComponents.Add<HeadOutlet>("head::after");

builder.Services.AddMudServices();
builder.Services.AddScoped(sp => new HttpClient { BaseAddress = new Uri(builder.HostEnvironment.BaseAddress) });
builder.Services.AddScoped<IYrkesbarometerApiService>(sp =>
    new YrkesbarometerApiService(sp.GetRequiredService<HttpClient>(), builder.Configuration["YrkesbarometerApiUrl"]!));

await builder.Build().RunAsync();
