/*
 * Checks the layout through bUnit with the services AppTestContext registers. The home button
 * navigates to /yrken, the main layout highlights the current page's link and opens and closes its
 * mobile menu around the Xs breakpoint, and the whole app routes /om to the about page.
 */
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor;
using MudBlazor.Services;
using VarFinnsFramtiden.Client.Components.LayoutComponents;
using VarFinnsFramtiden.Client.Layout;
using VarFinnsFramtiden.Client.Pages;

namespace VarFinnsFramtiden.Tests;

public class LayoutTests : AppTestContext
{
    [Fact]
    public void HomeButtonGoesToProfessions()
    {
        var home = Render<Home>();

        home.Find(".home-button-to-professions").Click();

        Assert.EndsWith("/yrken", Services.GetRequiredService<NavigationManager>().Uri);
    }

    [Fact]
    public async Task MainLayoutHighlightsCurrentPageAndOpensMobileMenuAtXs()
    {
        // A 400-pixel window is read as Xs, which is the case this test needs for the hamburger
        // menu.
        SetViewportWidth(400);
        Services.GetRequiredService<NavigationManager>().NavigateTo("/yrken");

        var layout = Render<MainLayout>(parameters => parameters.Add(l => l.Body, "<p>sida</p>"));

        // The test waits because the button can appear only after the viewport service has
        // reported the breakpoint.
        var menuButton = layout.WaitForElement(".hamburger-button");
        Assert.Equal("Yrken", layout.Find(".highlighted-page-link").TextContent);
        Assert.Contains("mobile-menu-hidden", layout.Find("#mobile-menu").ClassName);
        menuButton.Click();
        Assert.DoesNotContain("mobile-menu-hidden", layout.Find("#mobile-menu").ClassName);
        // The first toggleBodyOverflow call, made when the menu opens, receives true.
        Assert.Equal(true, JSInterop.VerifyInvoke("toggleBodyOverflow").Arguments[0]);

        // Widening the window past Xs closes the menu, and the page scrolls again.
        IBrowserViewportObserver navBar = layout.FindComponent<NavBar>().Instance;
        // This calls NavBar's observer method directly with the Lg breakpoint, just as the
        // viewport service would after a resize.
        await layout.InvokeAsync(() => navBar.NotifyBrowserViewportChangeAsync(
            new BrowserViewportEventArgs(Guid.NewGuid(), new BrowserWindowSize { Width = 1280, Height = 800 }, Breakpoint.Lg)));
        Assert.Contains("mobile-menu-hidden", layout.Find("#mobile-menu").ClassName);
        // The second call, at index 1, passes false, so the page scrolls again.
        Assert.Equal(false, JSInterop.VerifyInvoke("toggleBodyOverflow", calledTimes: 2)[1].Arguments[0]);
    }

    [Fact]
    public void AboutPageOpensAtOm()
    {
        Services.GetRequiredService<NavigationManager>().NavigateTo("/om");

        var app = Render<Client.App>();

        Assert.Equal("Om datan", app.Find("h3").TextContent);
        Assert.Equal("Om", app.Find(".highlighted-page-link").TextContent);
    }
}
