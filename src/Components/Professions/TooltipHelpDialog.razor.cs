/*
 * Renders the content of a help dialog for MudBlazor's dialog system: a heading, a paragraph and a
 * single Ok button. The button acts on the cascaded dialog instance, so it works only when the
 * component is shown as a dialog.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace VarFinnsFramtiden.Client.Components.Professions;

public class TooltipHelpDialog : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudBlazor.MudDialog>(0);
        builder.AddAttribute(1, "TitleContent", (RenderFragment)(title =>
        {
            title.OpenElement(0, "h4");
            title.AddAttribute(1, "class", "tooltip-dialog-header");
            title.AddContent(2, Heading);
            title.CloseElement();
        }));
        builder.AddAttribute(2, "DialogContent", (RenderFragment)(content =>
        {
            content.OpenElement(0, "p");
            content.AddAttribute(1, "class", "tooltip-dialog-body");
            content.AddContent(2, Body);
            content.CloseElement();
        }));
        builder.AddAttribute(3, "DialogActions", (RenderFragment)(actions =>
        {
            actions.OpenComponent<MudButton>(0);
            actions.AddAttribute(1, "Color", Color.Primary);
            // Closes through Cancel, so whoever awaits the dialog's result receives a cancelled
            // result rather than a confirmed one.
            actions.AddAttribute(2, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MudDialog.Cancel()));
            actions.AddAttribute(3, "ChildContent", (RenderFragment)(label => label.AddContent(0, "Ok")));
            actions.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Supplied by the surrounding dialog when the component is shown through MudBlazor's dialog
    /// service.
    /// </summary>
    [CascadingParameter] private MudDialogInstance MudDialog { get; set; }
    [Parameter, EditorRequired] public string Heading { get; set; }
    [Parameter, EditorRequired] public string Body { get; set; }
}
