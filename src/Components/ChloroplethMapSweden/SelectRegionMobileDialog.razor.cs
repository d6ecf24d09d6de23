/*
 * Code-behind for a mobile dialog that receives a county, filter county and prognosis data. Select
 * closes the cascaded dialog with an Ok result of true, and Cancel closes it with a cancelled
 * result.
 */
using ApplicationCore.Enums;
using ApplicationCore.Extensions;
using ApplicationCore.Models.Arbetsformedlingen;
using Microsoft.AspNetCore.Components;
using MudBlazor;


namespace VarFinnsFramtiden.Client.Components.ChloroplethMapSweden;

public partial class SelectRegionMobileDialog
{
    [CascadingParameter] private MudDialogInstance MudDialog { get; set; } = null!;

    [Parameter] public Counties SelectedCounty { get; set; }
    [Parameter] public Counties SelectedFilterCounty { get; set; }
    [Parameter] public YrkesbarometerRoot Prognosis { get; set; } = null!;

    private void Select() => MudDialog.Close(DialogResult.Ok(true));

    private void Cancel() => MudDialog.Close(DialogResult.Cancel());
}
