using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ApplicationCore.Models.Arbetsformedlingen;

namespace VarFinnsFramtiden.Client.Components.Professions;

public class SelectedPrognosisTip : ComponentBase
{
    /// <summary>
    /// The yrkesprognose group that was selected by the user.
    /// </summary>
    [Parameter, EditorRequired]
    public IGrouping<string, YrkesbarometerRoot>? SelectedPrognosisGroup { get; set; }
    /// <summary>
    /// Specifies whether the viewport should be treated as a small screen for display purposes.
    /// </summary>
    [Parameter, EditorRequired]
    public bool IsSmallScreen { get; set; }
    /// <summary>
    /// CSS class that adjusts text size.
    /// </summary>
    private string? _smallTextClass;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // With no selection the component renders no markup at all.
        if (SelectedPrognosisGroup == null)
        {
            return;
        }

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "selected-prognosis-tip-paper");

        builder.OpenElement(2, "p");
        // A null value makes Blazor omit the class attribute entirely rather than render an empty
        // one.
        builder.AddAttribute(3, "class", _smallTextClass);
        builder.AddContent(4, IsSmallScreen ? "Tidigare valt yrke" : "Valt yrke");
        builder.AddContent(5, ": ");

        builder.OpenElement(6, "em");
        builder.AddAttribute(7, "class", "selected-prognosis-tip-paper-ybname");
        // The group key is not shown here; the name comes from the first element, so a selected
        // group must never be empty or First() throws.
        builder.AddContent(8, SelectedPrognosisGroup.First().YbName);
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Runs before each render that follows a parameter change, so the class always matches the
    /// current IsSmallScreen when BuildRenderTree reads it.
    /// </summary>
    protected override void OnParametersSet()
    {
        if (IsSmallScreen)
        {
            _smallTextClass = "small-text-class";
        }
        else
        {
            _smallTextClass = null;
        }
    }

}
