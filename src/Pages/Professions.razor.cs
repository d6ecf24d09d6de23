using ApplicationCore.Enums;
using ApplicationCore.Models.Arbetsformedlingen;
using ApplicationCore.Services.Interfaces;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using MudBlazor.Services;
using VarFinnsFramtiden.Client.Components.ChloroplethMapSweden;
using VarFinnsFramtiden.Client.Components.Professions;
using VarFinnsFramtiden.Client.Enum;

namespace VarFinnsFramtiden.Client.Pages;

/// <summary>
/// The occupations with their filters beside the county map and the chosen prognosis; at the Xs
/// breakpoint only one of the two columns shows at a time.
/// </summary>
public partial class Professions : IBrowserViewportObserver, IAsyncDisposable
{
    [Inject] private IYrkesbarometerApiService YrkesbarometerApiService { get; set; } = null!;
    [Inject] private IBrowserViewportService BrowserViewportService { get; set; } = null!;
    [Inject] private IDialogService DialogService { get; set; } = null!;

    // NavBar observes the viewport too, and the service keeps its observers by Id.
    Guid IBrowserViewportObserver.Id { get; } = Guid.NewGuid();
    ResizeOptions? IBrowserViewportObserver.ResizeOptions => null;

    private bool _isLoading = true;
    private List<IGrouping<string, YrkesbarometerRoot>> _groups = [];
    private IGrouping<string, YrkesbarometerRoot>? _selectedGroup;

    private bool _showFilters;
    private string _searchText = "";
    private bool _includeLacking;
    private CurrentOpportunities? _opportunities;
    private RecruitingSituation? _recruitingSituation;
    private Prognosis? _prognosis;

    private bool _isSmallScreen;
    private DisplayedColumns _displayedColumns = DisplayedColumns.Both;

    private Counties SelectedFilterCounty { get; set; }
    private Counties SelectedMapCounty { get; set; }

    /// <summary>
    /// The selected occupation's record for the map county; none until both are chosen.
    /// </summary>
    private YrkesbarometerRoot? SelectedPrognosis => SelectedMapCounty == default
        ? null
        : _selectedGroup?.FirstOrDefault(prognosis => prognosis.County == SelectedMapCounty);

    protected override async Task OnInitializedAsync()
    {
        var prognoses = await YrkesbarometerApiService.GetAllPrognosesAsync();
        _groups = prognoses.GroupBy(prognosis => prognosis.YbName).ToList();
        _isLoading = false;
    }

    /// <summary>
    /// Text matches name or area; with a filter county only the occupation's record there counts,
    /// for the prognosis it may lack and for the measures chosen.
    /// </summary>
    private bool IsShown(IGrouping<string, YrkesbarometerRoot> group)
    {
        var records = group.Where(prognosis => SelectedFilterCounty == default || prognosis.County == SelectedFilterCounty).ToList();
        var measureChosen = SelectedFilterCounty != default
            && (_opportunities.HasValue || _recruitingSituation.HasValue || _prognosis.HasValue);

        return (group.Key.Contains(_searchText, StringComparison.OrdinalIgnoreCase)
                || group.First().YbCategory.Contains(_searchText, StringComparison.OrdinalIgnoreCase))
            && (_includeLacking || records.Any(ProfessionDetails.IsComplete))
            && (!measureChosen || records.Any(prognosis =>
                (_opportunities == null || prognosis.CurrentOpportunities == _opportunities)
                && (_recruitingSituation == null || prognosis.RecruitingSituation == _recruitingSituation)
                && (_prognosis == null || prognosis.Prognosis == _prognosis)));
    }

    private void SelectGroup(IGrouping<string, YrkesbarometerRoot> group)
    {
        _selectedGroup = group;

        if (_isSmallScreen)
        {
            _displayedColumns = DisplayedColumns.MapAndDetails;
        }
    }

    /// <summary>
    /// At Xs the county is chosen only once the dialog's "Ja" confirms it.
    /// </summary>
    private async Task ChooseCountyAsync(Counties county)
    {
        if (_isSmallScreen)
        {
            var parameters = new DialogParameters<SelectRegionMobileDialog>
            {
                { dialog => dialog.SelectedCounty, county },
                { dialog => dialog.SelectedFilterCounty, SelectedFilterCounty },
                { dialog => dialog.Prognosis, _selectedGroup?.First()! }
            };
            var dialog = await DialogService.ShowAsync<SelectRegionMobileDialog>("", parameters);

            if ((await dialog.Result)?.Canceled != false)
            {
                return;
            }
        }

        SelectedMapCounty = county;
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            await BrowserViewportService.SubscribeAsync(this, fireImmediately: true);
        }
    }

    public async ValueTask DisposeAsync()
    {
        await BrowserViewportService.UnsubscribeAsync(this);
    }

    Task IBrowserViewportObserver.NotifyBrowserViewportChangeAsync(BrowserViewportEventArgs browserViewportEventArgs)
    {
        _isSmallScreen = browserViewportEventArgs.Breakpoint == Breakpoint.Xs;

        if (!_isSmallScreen)
        {
            _displayedColumns = DisplayedColumns.Both;
        }
        else if (_displayedColumns == DisplayedColumns.Both)
        {
            _displayedColumns = DisplayedColumns.FiltersAndResult;
        }

        return InvokeAsync(StateHasChanged);
    }
}
