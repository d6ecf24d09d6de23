/*
 * Renders a loading overlay div whose inline style switches between flex and none from IsLoading,
 * so the element stays in the page and only its visibility changes.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace VarFinnsFramtiden.Client.Components
{
    public class Loader : ComponentBase
    {
        private const string ScopeId = "b-ibsuaz5imc";

        [Parameter]
        public bool IsLoading { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var display = IsLoading ? "display: flex;" : "display: none;";

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "loading-overlay");
            builder.AddAttribute(2, "style", display);
            builder.AddAttribute(3, ScopeId);
            // Attributes can't be added to raw markup, so ScopeId is repeated by hand in this
            // string and both must stay equal for scoped styles to apply.
            builder.AddMarkupContent(4, "<div class=\"loading-icon\" b-ibsuaz5imc></div>");
            builder.CloseElement();
        }
    }
}
