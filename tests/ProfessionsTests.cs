/*
 * Drives the Professions page against the data file served by the fake handler. It covers the
 * loading overlay, choosing an occupation and a county, tile colours, the filter county with its
 * measure and lacking-prognosis filters, the missing-prognosis message, and the confirmation
 * dialog at Xs. The helpers render the page at a given width, list the visible occupation names,
 * click an element by its text, and set a MudSelect's value through its ValueChanged callback.
 */
using ApplicationCore.Enums;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using VarFinnsFramtiden.Client.Pages;

namespace VarFinnsFramtiden.Tests;

public class ProfessionsTests : AppTestContext
{
    /// <summary>
    /// MudPopoverProvider is rendered first so that the selects' popovers have a host. The method
    /// then waits until the occupation list has loaded before returning.
    /// </summary>
    private IRenderedComponent<Professions> RenderPage(int viewportWidth = 1280)
    {
        SetViewportWidth(viewportWidth);
        Render<MudPopoverProvider>();
        var page = Render<Professions>();
        page.WaitForElement(".profession-item");
        return page;
    }

    private static IEnumerable<string> Occupations(IRenderedComponent<Professions> page) =>
        page.FindAll(".profession-item .mud-typography-subtitle1").Select(name => name.TextContent);

    /// <summary>
    /// Clicks the first element matching the selector whose text contains the given text; this is a
    /// partial match, so the earliest element wins when several contain it.
    /// </summary>
    private static Task Choose<T>(IRenderedComponent<T> page, string text, string selector) where T : IComponent =>
        page.FindAll(selector).First(element => element.TextContent.Contains(text)).ClickAsync(new MouseEventArgs());

    /// <summary>
    /// Takes the first MudSelect&lt;T&gt;, so T is what tells the selects apart: Counties picks the
    /// county select and Prognosis? picks the prognosis measure.
    /// </summary>
    private static Task ChooseFilter<T>(IRenderedComponent<Professions> page, T value) =>
        page.InvokeAsync(() => page.FindComponent<MudSelect<T>>().Instance.ValueChanged.InvokeAsync(value));

    [Fact]
    public async Task LoadsThenShowsChosenOccupationsPrognosisForChosenCounty()
    {
        // Leaving DataReady unfinished stops the fake handler from answering, so the loading
        // overlay can be checked.
        var data = new TaskCompletionSource();
        DataReady = data.Task;
        SetViewportWidth(1280);
        var page = Render<Professions>();
        Assert.NotEmpty(page.FindAll(".lds-roller"));
        Assert.Contains("display: flex", page.Find(".loading-overlay").GetAttribute("style"));

        // Completing the task lets the response through, and the occupation list renders.
        data.SetResult();
        page.WaitForElement(".profession-item");
        Assert.Contains("display: none", page.Find(".loading-overlay").GetAttribute("style"));

        await Choose(page, "Sjuksköterskor", ".profession-item");
        await Choose(page, "Stockholms län", ".county-tile");

        string TileStyle(string county) => page.FindAll(".county-tile").First(tile => tile.TextContent.Contains(county)).GetAttribute("style")!;
        // Under the default measure, jobbmöjligheter, Skåne's tile takes its colour from the
        // Sjuksköterskor record there. Uppsala's tile is grey because it has no value.
        Assert.Contains("--mud-palette-warning", TileStyle("Skåne län"));
        Assert.Contains("--mud-palette-background-gray", TileStyle("Uppsala län"));

        var details = page.Find("#professions-details-container").TextContent;
        Assert.Contains("Stockholms län", details);
        Assert.Contains("Möjligheterna förväntas öka framöver", details);
        Assert.Contains("Stora jobbmöjligheter just nu", details);
    }

    [Fact]
    public async Task MeasureChoicesAppearWithFilterCountyAndKeepMatchingRecordsThere()
    {
        var page = RenderPage();
        await page.Find(".filter-button").ClickAsync(new MouseEventArgs());
        // No measure select renders until a filter county is chosen.
        Assert.Empty(page.FindComponents<MudSelect<Prognosis?>>());

        await ChooseFilter(page, Counties.Stockholm);
        // The type argument is written out as Prognosis? because the select is declared over the
        // nullable enum.
        await ChooseFilter<Prognosis?>(page, Prognosis.Minska);

        // Of all occupations, only this one's Stockholm record has minska.
        Assert.Equal(["Mjukvaru- och systemutvecklare"], Occupations(page));
    }

    [Fact]
    public async Task OccupationsLackingPrognosisAreHiddenUntilSwitchedOn()
    {
        var page = RenderPage();
        Assert.DoesNotContain("Drifttekniker, IT", Occupations(page));
        await page.Find(".filter-button").ClickAsync(new MouseEventArgs());

        // Undersköterskor has a complete record elsewhere, but not in Västra Götaland.
        await ChooseFilter(page, Counties.VastraGotaland);
        // With a filter county set, only the Västra Götaland record decides whether the occupation
        // is complete.
        Assert.DoesNotContain("Undersköterskor", Occupations(page));

        // This switches on the include-lacking filter through the first MudSwitch<bool> on the
        // page.
        await page.InvokeAsync(() => page.FindComponent<MudSwitch<bool>>().Instance.ValueChanged.InvokeAsync(true));
        Assert.Contains("Undersköterskor", Occupations(page));
        Assert.Contains("Drifttekniker, IT", Occupations(page));
    }

    [Fact]
    public async Task IncompleteRecordShowsMissingPrognosisWarning()
    {
        var page = RenderPage();

        await Choose(page, "Undersköterskor", ".profession-item");
        await Choose(page, "Västra Götalands län", ".county-tile");

        Assert.Equal("Regionen Västra Götalands län saknar prognos för yrket Undersköterskor",
            page.Find("#professions-details-missing p").TextContent);
    }

    [Fact]
    public async Task AtXsCountyIsChosenOnlyWhenDialogSaysYes()
    {
        var dialogs = Render<MudDialogProvider>();
        var page = RenderPage(viewportWidth: 400);
        await page.Find(".filter-button").ClickAsync(new MouseEventArgs());
        await ChooseFilter(page, Counties.Stockholm);
        // At Xs the filters column is shown alone, so no county tiles render until an occupation
        // is chosen.
        Assert.Empty(page.FindAll(".county-tile"));

        await Choose(page, "Sjuksköterskor", ".profession-item");
        // The county click waits for the dialog's answer.
        var choosing = Choose(page, "Skåne län", ".county-tile");
        // The dialog is given the filter county, and its warning names it.
        Assert.Contains("filtrera utifrån Stockholms län", dialogs.WaitForElement(".tertiary-warning-container").TextContent);
        await Choose(dialogs, "Nej", "button");
        await choosing;
        // Nej cancels the dialog, so the map county stays unset and no details render.
        Assert.Empty(page.FindAll("#professions-details-container"));

        choosing = Choose(page, "Skåne län", ".county-tile");
        dialogs.WaitForElement(".mud-dialog");
        await Choose(dialogs, "Ja", "button");
        await choosing;
        // After Ja, Skåne becomes the map county and its Sjuksköterskor prognosis appears.
        Assert.Contains("Möjligheterna förväntas vara oförändrade framöver", page.Find("#professions-details-container").TextContent);
    }
}
