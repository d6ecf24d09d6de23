/*
 * Renders a loading indicator: a container holding an optional heading and optional body text
 * above a spinner built from fixed markup. Each text element is added only when its parameter is
 * non-null, so an empty string still produces an empty element.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace VarFinnsFramtiden.Client.Components.LayoutComponents;

public class LocalLoader : ComponentBase
{
    /// <summary>
    /// Built once and shared by every instance: the lds-roller wrapper with eight empty child divs
    /// inside it.
    /// </summary>
    private static readonly string RollerMarkup =
        "<div class=\"lds-roller\">" + string.Concat(Enumerable.Repeat("<div></div>", 8)) + "</div>";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "circular-loader-container");

        if (HeadingText != null)
        {
            builder.OpenElement(2, "h4");
            builder.AddAttribute(3, "class", "circular-loader-header-text");
            builder.AddContent(4, HeadingText);
            builder.CloseElement();
        }

        if (BodyText != null)
        {
            builder.OpenElement(5, "p");
            builder.AddAttribute(6, "class", "circular-loader-body-text");
            builder.AddContent(7, BodyText);
            builder.CloseElement();
        }

        builder.AddMarkupContent(8, RollerMarkup);
        builder.CloseElement();
    }

    [Parameter] public string? HeadingText { get; set; }
    [Parameter] public string? BodyText { get; set; }
}
