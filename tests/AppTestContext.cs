using System.Net;
using ApplicationCore.Services;
using ApplicationCore.Services.Interfaces;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor.Services;

namespace VarFinnsFramtiden.Tests;

/// <summary>
/// The app's services as Program.cs joins them, with the stand-in's data file served by a fake
/// HTTP handler.
/// </summary>
public abstract class AppTestContext : BunitContext, IAsyncLifetime
{
    protected AppTestContext()
    {
        JSInterop.Mode = JSRuntimeMode.Loose;
        Services.AddMudServices();
        Services.AddScoped<IYrkesbarometerApiService>(_ =>
            new YrkesbarometerApiService(new HttpClient(new DataFileHandler(this)), "http://yrkesbarometer.test/yrkesbarometer"));
    }

    /// <summary>
    /// The data file is answered once this completes.
    /// </summary>
    protected Task DataReady { get; set; } = Task.CompletedTask;

    // MudBlazor's viewport service can only be disposed asynchronously.
    Task IAsyncLifetime.InitializeAsync() => Task.CompletedTask;
    Task IAsyncLifetime.DisposeAsync() => DisposeAsync().AsTask();

    /// <summary>
    /// The browser window's width, from which MudBlazor's viewport service reads the breakpoint.
    /// </summary>
    protected void SetViewportWidth(int width) =>
        JSInterop.Setup<BrowserWindowSize>("mudResizeListener.getBrowserWindowSize")
            .SetResult(new BrowserWindowSize { Width = width, Height = 800 });

    private sealed class DataFileHandler(AppTestContext context) : HttpMessageHandler
    {
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            await context.DataReady;
            return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StreamContent(File.OpenRead("yrkesbarometer.json")) };
        }
    }
}
