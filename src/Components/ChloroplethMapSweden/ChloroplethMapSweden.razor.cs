// County outlines are art this project lacks: the map shows one tile per county in their place.
using ApplicationCore.Enums;
using ApplicationCore.Models.Arbetsformedlingen;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using VarFinnsFramtiden.Client.Components.Professions;

namespace VarFinnsFramtiden.Client.Components.ChloroplethMapSweden;

/// <summary>
/// Sweden's counties, each filled with the colour of the selected occupation's value there in the
/// chosen measure, grey where it has none.
/// </summary>
public partial class ChloroplethMapSweden
{
    private static readonly (Type Measure, string Name, string Help)[] Measures =
    {
        (typeof(CurrentOpportunities), "Jobbmöjligheter",
            "Hur stora möjligheterna är att få ett jobb inom yrket just nu: stora, medelstora eller små."),
        (typeof(RecruitingSituation), "Rekryteringssituation",
            "Hur lätt arbetsgivare har att hitta personal just nu: brist, balans eller överskott på sökande. " +
            "Paradox betyder att arbetsgivarna har svårt att rekrytera trots att det finns många sökande."),
        (typeof(Prognosis), "Prognos",
            "Om möjligheterna att få ett jobb inom yrket väntas öka, vara oförändrade eller minska på fem års sikt."),
    };

    [Inject] private IDialogService DialogService { get; set; } = null!;

    [Parameter] public IGrouping<string, YrkesbarometerRoot>? SelectedPrognosisGroup { get; set; }
    [Parameter] public Counties SelectedCounty { get; set; }
    [Parameter] public EventCallback<Counties> OnCountyClicked { get; set; }

    private Type _measure = typeof(CurrentOpportunities);

    private string TileStyle(Counties county)
    {
        var record = SelectedPrognosisGroup?.FirstOrDefault(prognosis => prognosis.County == county);
        var color = _measure == typeof(CurrentOpportunities) ? ColorOf(record?.CurrentOpportunities)
            : _measure == typeof(RecruitingSituation) ? ColorOf(record?.RecruitingSituation)
            : ColorOf(record?.Prognosis);
        var outline = county == SelectedCounty ? " outline: 3px solid var(--mud-palette-tertiary);" : "";
        return $"background-color: var(--mud-palette-{color}); border: none; border-radius: 4px;{outline}";
    }

    /// <summary>
    /// The legend's chips follow the order of the enum's values, so a value's index picks its colour.
    /// </summary>
    private static string ColorOf<TEnum>(TEnum? value) where TEnum : struct, System.Enum =>
        value == null
            ? "background-gray"
            : MapColorLegend<TEnum>.ChipColors()[Array.IndexOf(System.Enum.GetValues<TEnum>(), value.Value)].ToString().ToLowerInvariant();

    private async Task ShowHelpAsync()
    {
        var (_, name, help) = Measures.First(measure => measure.Measure == _measure);
        var parameters = new DialogParameters<TooltipHelpDialog>
        {
            { dialog => dialog.Heading, name },
            { dialog => dialog.Body, help }
        };
        await DialogService.ShowAsync<TooltipHelpDialog>(name, parameters);
    }
}
