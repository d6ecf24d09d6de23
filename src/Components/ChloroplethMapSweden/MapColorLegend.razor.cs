/*
 * Builds the colour legend for the Sweden choropleth map by mapping Swedish category labels to
 * MudBlazor colours for the enum type it is given. OnParametersSet picks one of three label sets
 * by comparing TEnum with known enums. The static ChipColors reuses the same table to supply the
 * colours that fill the map.
 */
using ApplicationCore.Enums;
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace VarFinnsFramtiden.Client.Components.ChloroplethMapSweden;

public partial class MapColorLegend<TEnum>
    where TEnum : struct, System.Enum

{
    /// <summary>
    /// Assigned only in OnParametersSet, so an enum type other than the three checked leaves it
    /// unassigned.
    /// </summary>
    private Dictionary<string, Color> ChipTextAndColors { get; set; } = null!;

    protected override void OnParametersSet()
    {
        if (typeof(TEnum) == typeof(CurrentOpportunities))
        {
            ChipTextAndColors = new Dictionary<string, Color>
            {
                { "Stora", Color.Success },
                { "Mellan", Color.Warning },
                { "Små", Color.Error }
            };
        }
        else if (typeof(TEnum) == typeof(RecruitingSituation))
        {
            ChipTextAndColors = new Dictionary<string, Color>
            {
                { "Brist", Color.Success },
                { "Balans", Color.Warning },
                { "Överskott", Color.Error },
                { "Paradox", Color.Info }
            };
        }
        else if (typeof(TEnum) == typeof(Prognosis))
        {
            ChipTextAndColors = new Dictionary<string, Color>
            {
                { "Öka", Color.Success },
                { "Oförändrad", Color.Warning },
                { "Minska", Color.Error }
            };
        }
    }

    /// <summary>
    /// The chips' colours in the order of TEnum's values, for the map to fill its counties with.
    /// </summary>
    internal static List<Color> ChipColors()
    {
        // A plain instance is created and its lifecycle method called by hand. No component is
        // rendered, so the map's colours come from the same table the visible legend shows.
        var legend = new MapColorLegend<TEnum>();
        legend.OnParametersSet();
        return legend.ChipTextAndColors.Values.ToList();
    }
}
