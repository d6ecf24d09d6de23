/*
 * Main layout code-behind that supplies a teal-based MudBlazor light theme and keeps the current
 * path. It also loads a JavaScript module once after the first render.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using MudBlazor;
using VarFinnsFramtiden.Client.Components.LayoutComponents;
using ApplicationCore.Services.Interfaces;

namespace VarFinnsFramtiden.Client.Layout;

public partial class MainLayout
{
    /// <summary>
    /// Holds the root path until OnParametersSet reads the real address.
    /// </summary>
    private string CurrentUrl = "/";

    [Inject] private IJSRuntime JsRuntime { get; set; } = null!;
    [Inject] private IYrkesbarometerApiService yrkesbarometerApiService { get; set; } = null!;
    [Inject] private NavigationManager Navigation { get; set; } = null!;

    /// <summary>
    /// The Success, Warning, Error and Info shades set here are the colours shown by the map
    /// legend's chips and counties.
    /// </summary>
    private MudTheme CustomMudTheme = new()
    {
        PaletteLight = new PaletteLight
        {
            Primary = Colors.Teal.Lighten3,
            Secondary = Colors.Teal.Darken1,
            Tertiary = Colors.Purple.Lighten2,
            White = Colors.Shades.White,
            Black = Colors.Shades.Black,
            BackgroundGray = Colors.Gray.Lighten3,
            Dark = Colors.Gray.Lighten4,
            AppbarBackground = Colors.Shades.White,
            Success = Colors.Teal.Darken1,
            Warning = Colors.Orange.Lighten3,
            Error = Colors.Red.Lighten2,
            Info = Colors.LightBlue.Lighten3
        }
    };

    protected override void OnParametersSet()
    {
        // BaseUri ends with a slash, so starting one character before its end keeps that slash and
        // yields paths such as "/" or "/map".
        CurrentUrl = Navigation.Uri.Substring(Navigation.BaseUri.Length - 1);
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            // The browser's dynamic import loads the module a single time, because later renders
            // skip this branch.
            await JsRuntime.InvokeVoidAsync("import", "/ToggleBodyOverflow.js");
        }
    }
}
