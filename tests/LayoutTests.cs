using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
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
    public void MainLayoutHighlightsCurrentPageAndOpensMobileMenuAtXs()
    {
        SetViewportWidth(400);
        Services.GetRequiredService<NavigationManager>().NavigateTo("/yrken");

        var layout = Render<MainLayout>(parameters => parameters.Add(l => l.Body, "<p>sida</p>"));

        var menuButton = layout.WaitForElement(".hamburger-button");
        Assert.Equal("Yrken", layout.Find(".highlighted-page-link").TextContent);
        Assert.Contains("mobile-menu-hidden", layout.Find("#mobile-menu").ClassName);
        menuButton.Click();
        Assert.DoesNotContain("mobile-menu-hidden", layout.Find("#mobile-menu").ClassName);
        Assert.Equal(true, JSInterop.VerifyInvoke("toggleBodyOverflow").Arguments[0]);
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
