/*
 * Builds the site's landing page by writing the Blazor render tree directly instead of through
 * markup. BuildRenderTree emits the page title, then a container that holds the hero section and
 * the description section, then a style block, with each section drawn onto the same builder by
 * its own helper. The hero section wraps an auto-cycling MudCarousel, whose slides come from
 * _carouselImagePaths, and a button that calls NavigateToProfessions through the injected
 * NavigationManager. The description section lays out three cards through RenderDescriptionCard,
 * and TextFragment supplies body text for two of them.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
namespace VarFinnsFramtiden.Client.Pages
{
    /// <summary>
    /// Maps the application's root URL to this component, so the router renders it for that path.
    /// </summary>
    [Route("/")]
    public class Home :ComponentBase
    {
        /// <summary>
        /// Added as a value-less attribute to the plain elements the page builds, so they all carry
        /// the same scope marker. The same marker is also written literally inside the markup
        /// strings, so changing it here means changing those strings too.
        /// </summary>
        private const string CssScope = "b-7ox8m9d1gd";

        /// <summary>
        /// SVG inner markup, child elements only with no outer svg tag, which RenderDescriptionCard
        /// passes to MudIcon's Icon parameter.
        /// </summary>
        private const string SearchIcon = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M15.5 14h-.79l-.28-.27C15.41 12.59 16 11.11 16 9.5 16 5.91 13.09 3 9.5 3S3 5.91 3 9.5 5.91 16 9.5 16c1.61 0 3.09-.59 4.23-1.57l.27.28v.79l5 4.99L20.49 19l-4.99-5zm-6 0C7.01 14 5 11.99 5 9.5S7.01 5 9.5 5 14 7.01 14 9.5 11.99 14 9.5 14z\"/>";

        private const string MapIcon = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M20.5 3l-.16.03L15 5.1 9 3 3.36 4.9c-.21.07-.36.25-.36.48V20.5c0 .28.22.5.5.5l.16-.03L9 18.9l6 2.1 5.64-1.9c.21-.07.36-.25.36-.48V3.5c0-.28-.22-.5-.5-.5zM10 5.47l4 1.4v11.66l-4-1.4V5.47zm-5 .99l3-1.01v11.7l-3 1.16V6.46zm14 11.08l-3 1.01V6.86l3-1.16v11.84z\"/>";

        private const string PaletteIcon = "<g><rect fill=\"none\" height=\"24\" width=\"24\"/></g><g><g><g><g><path d=\"M12,22C6.49,22,2,17.51,2,12S6.49,2,12,2s10,4.04,10,9c0,3.31-2.69,6-6,6h-1.77c-0.28,0-0.5,0.22-0.5,0.5 c0,0.12,0.05,0.23,0.13,0.33c0.41,0.47,0.64,1.06,0.64,1.67C14.5,20.88,13.38,22,12,22z M12,4c-4.41,0-8,3.59-8,8s3.59,8,8,8 c0.28,0,0.5-0.22,0.5-0.5c0-0.16-0.08-0.28-0.14-0.35c-0.41-0.46-0.63-1.05-0.63-1.65c0-1.38,1.12-2.5,2.5-2.5H16 c2.21,0,4-1.79,4-4C20,7.14,16.41,4,12,4z\"/><circle cx=\"6.5\" cy=\"11.5\" r=\"1.5\"/><circle cx=\"9.5\" cy=\"7.5\" r=\"1.5\"/><circle cx=\"14.5\" cy=\"7.5\" r=\"1.5\"/><circle cx=\"17.5\" cy=\"11.5\" r=\"1.5\"/></g></g></g></g>";

        /// <summary>
        /// Emitted once at the end of the page as a style element in the body. Its selectors are
        /// not tied to the scope marker, so while the page is shown they reach every element with
        /// these classes, including any MudGrid. The !important flags let the padding and margin
        /// here win over rules that are not marked important.
        /// </summary>
        private const string PageStyle = "<style b-7ox8m9d1gd>\r\n    .full-width-container {\r\n        padding: 0 !important;\r\n        margin: 0 !important;\r\n        width: 100%;\r\n        max-width: 100%;\r\n    }\r\n\r\n    .mud-grid {\r\n        padding: 0 !important;\r\n        margin: 0 !important;\r\n        width: 100%;\r\n        max-width: 100%;\r\n    }\r\n</style>";

        /// <summary>
        /// The framework sets this before the first render. default! only silences the nullable
        /// warning, so the property must not be read in the constructor.
        /// </summary>
        [Inject]
        private NavigationManager Navigator { get; set; } = default!;

        /// <summary>
        /// Slides appear in list order. The paths are relative, so the browser resolves them
        /// against the page's base URL, and adding or removing an entry changes the slide count
        /// with no other edit.
        /// </summary>
        private List<string> _carouselImagePaths = new()
        {
            "Images/Home/HeroImage1.jpg",
            "Images/Home/HeroImage2.jpg",
            "Images/Home/HeroImage3.jpg",
            "Images/Home/HeroImage4.jpg",
            "Images/Home/HeroImage5.jpg"
        };

        /// <summary>
        /// Every Open and Add call takes a literal sequence number, which Blazor's diff uses to
        /// match frames between renders. The call order here is the DOM order: title, then the
        /// container, then the style.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PageTitle>(0);
            // PageTitle takes the title text as child content, so the text is written in a nested
            // fragment rather than directly into this builder.
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Hem - Var Finns Framtiden")));
            builder.CloseComponent();
            builder.AddMarkupContent(3, "\r\n\r\n");

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "id", "home-container");
            builder.AddAttribute(6, CssScope);
            RenderHeroSection(builder);
            builder.AddMarkupContent(7, "\r\n  \r\n    ");
            RenderDescriptionSection(builder);
            builder.CloseElement();

            builder.AddMarkupContent(8, "\r\n\r\n\r\n");
            builder.AddMarkupContent(9, PageStyle);
        }

        private void RenderHeroSection(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "id", "hero-section");
            builder.AddAttribute(2, CssScope);

            builder.OpenComponent<MudCarousel<object>>(3);
            builder.AddComponentParameter(4, "Class", "mud-width-full hero-carousel");
            // With five images at 3.5 seconds each, one full cycle takes 17.5 seconds. Arrows,
            // bullets and swipe are all turned off, so the timer is the only thing that changes
            // slides.
            builder.AddComponentParameter(5, "AutoCycleTime", TimeSpan.FromSeconds(3.5));
            builder.AddComponentParameter(6, "ShowArrows", false);
            builder.AddComponentParameter(7, "ShowBullets", false);
            builder.AddComponentParameter(8, "EnableSwipeGesture", false);
            builder.AddComponentParameter(9, "AutoCycle", true);
            // The method group is passed as the fragment, so the slide list is rebuilt from
            // _carouselImagePaths each time the carousel renders its content.
            builder.AddAttribute(10, "ChildContent", (RenderFragment)RenderCarouselItems);
            builder.CloseComponent();
            builder.AddMarkupContent(11, "\r\n        ");

            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "id", "hero-text-container");
            builder.AddAttribute(14, CssScope);
            // AddMarkupContent inserts HTML as-is, so the scope marker has to be written inside
            // the string for each element instead of being added with AddAttribute.
            builder.AddMarkupContent(15, "<header id=\"hero-header\" b-7ox8m9d1gd><h2 b-7ox8m9d1gd>Var Finns Framtiden?</h2></header>\r\n            ");
            builder.AddMarkupContent(16, "<div id=\"hero-description\" b-7ox8m9d1gd><p b-7ox8m9d1gd>\r\n                    Har du någonsin sökt prognoser för arbetsmarknaden inom olika yrken men känt att informationen inte är tillräckligt detaljerad?\r\n                    Välkommen till Var Finns Framtiden! Utforska detaljerade yrkesprognoser på vår webbsida för att få en djupare förståelse\r\n                    och göra informerade beslut om din framtida karriär.\r\n                </p></div>\r\n            ");

            builder.OpenElement(17, "div");
            builder.AddAttribute(18, "id", "hero-button-container");
            builder.AddAttribute(19, CssScope);
            builder.OpenComponent<MudButton>(20);
            builder.AddComponentParameter(21, "Style", "border: 1px solid white;");
            // Because the callback is created with this component as receiver, Blazor re-renders
            // the component after the click handler returns. The handler itself only navigates.
            builder.AddComponentParameter(22, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, NavigateToProfessions));
            builder.AddComponentParameter(23, "Variant", Variant.Filled);
            builder.AddComponentParameter(24, "Color", Color.Secondary);
            builder.AddComponentParameter(25, "FullWidth", false);
            builder.AddComponentParameter(26, "Class", "home-button-to-professions");
            builder.AddAttribute(27, "ChildContent", (RenderFragment)(label => label.AddMarkupContent(28, "<p b-7ox8m9d1gd>Utforska yrken!</p>")));
            builder.CloseComponent();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
        }

        private void RenderCarouselItems(RenderTreeBuilder builder)
        {
            // The foreach variable is fresh on each pass, so each slide's fragment captures its
            // own path even though the fragment runs later. An empty list renders a carousel with
            // no items.
            foreach (var imagePath in _carouselImagePaths)
            {
                builder.OpenComponent<MudCarouselItem>(0);
                builder.AddComponentParameter(1, "Class", "carousel-item");
                builder.AddComponentParameter(2, "Transition", Transition.Fade);
                builder.AddAttribute(3, "ChildContent", (RenderFragment)(item =>
                {
                    item.OpenElement(4, "div");
                    item.AddAttribute(5, "class", "d-flex");
                    item.AddAttribute(6, "style", "height:100%");
                    item.AddAttribute(7, CssScope);
                    item.OpenElement(8, "img");
                    item.AddAttribute(9, "src", imagePath);
                    item.AddAttribute(10, CssScope);
                    item.CloseElement();
                    item.CloseElement();
                }));
                builder.CloseComponent();
            }
        }

        private void RenderDescriptionSection(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "id", "home-description-section");
            builder.AddAttribute(2, CssScope);

            builder.OpenComponent<MudText>(3);
            builder.AddComponentParameter(4, "Typo", Typo.h3);
            builder.AddComponentParameter(5, "Align", Align.Center);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(heading => heading.AddMarkupContent(7, "<h3 b-7ox8m9d1gd>Hitta yrkesprognoser på ett enkelt sätt!</h3>")));
            builder.CloseComponent();
            builder.AddMarkupContent(8, "\r\n        ");

            builder.OpenComponent<MudGrid>(9);
            builder.AddComponentParameter(10, "Spacing", 8);
            builder.AddComponentParameter(11, "Class", "home-description-grid");
            builder.AddAttribute(12, "ChildContent", (RenderFragment)(grid =>
            {
                // The first card writes its paragraph straight into the card content. The other
                // two go through TextFragment and are wrapped in a MudText, so their body markup
                // differs from this one.
                RenderDescriptionCard(grid, SearchIcon, "Sök",
                    text => text.AddMarkupContent(0, "<p b-7ox8m9d1gd>Upptäck jobbmöjligheter och filtrera snabbt med sök- och filterfunktioner.</p>"));
                grid.AddMarkupContent(13, "\r\n            ");
                RenderDescriptionCard(grid, MapIcon, "Upptäck",
                    TextFragment("Utforska detaljerade arbetsmarknadsprognoser i din region med vår interaktiva karta."));
                grid.AddMarkupContent(14, "\r\n            ");
                RenderDescriptionCard(grid, PaletteIcon, "Illustrera",
                    TextFragment("Visualisera arbetsmöjligheter och rekryteringsbehov med intuitiva färgkoder på kartan."));
            }));
            builder.CloseComponent();

            builder.CloseElement();
        }

        /// <summary>
        /// The sequence numbers start at 100 so they don't collide with the grid fragment's own 13
        /// and 14 in the same builder. The nested fragments run later, so icon, title and body are
        /// captured by the closures.
        /// </summary>
        private static void RenderDescriptionCard(RenderTreeBuilder builder, string icon, string title, RenderFragment body)
        {
            builder.OpenComponent<MudItem>(100);
            // On MudGrid's twelve-column scale, 12 gives one card per row on extra-small screens
            // and 6 gives two per row on small screens. From medium up, 3 gives four per row, so
            // the three cards fill three quarters of one row.
            builder.AddComponentParameter(101, "xs", 12);
            builder.AddComponentParameter(102, "sm", 6);
            builder.AddComponentParameter(103, "md", 3);
            builder.AddAttribute(104, "ChildContent", (RenderFragment)(item =>
            {
                item.OpenComponent<MudCard>(105);
                item.AddComponentParameter(106, "Elevation", 4);
                item.AddComponentParameter(107, "Class", "description-card");
                item.AddAttribute(108, "ChildContent", (RenderFragment)(card =>
                {
                    card.OpenComponent<MudCardContent>(109);
                    card.AddAttribute(110, "ChildContent", (RenderFragment)(content =>
                    {
                        content.OpenElement(111, "div");
                        content.AddAttribute(112, "class", "description-card-header");
                        content.AddAttribute(113, CssScope);
                        content.OpenComponent<MudIcon>(114);
                        content.AddComponentParameter(115, "Icon", icon);
                        content.CloseComponent();
                        content.AddMarkupContent(116, "\r\n                            ");
                        // The title is interpolated into raw markup without encoding, so callers
                        // must pass plain text with no HTML characters. All three callers pass
                        // fixed words.
                        content.AddMarkupContent(117, $"<h4 {CssScope}>{title}</h4>");
                        content.CloseElement();
                        content.AddMarkupContent(118, "\r\n                        ");
                        // The body fragment is invoked directly on this builder, so its output
                        // becomes a sibling after the header div inside MudCardContent.
                        body(content);
                    }));
                    card.CloseComponent();
                }));
                item.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Returns a fragment instead of rendering right away, so the text is only emitted when
        /// RenderDescriptionCard invokes it as a card body. The 200-range numbers keep it apart
        /// from the card's 100 range, and the text is inserted as markup without encoding.
        /// </summary>
        private static RenderFragment TextFragment(string text) => builder =>
        {
            builder.OpenComponent<MudText>(200);
            builder.AddAttribute(201, "ChildContent", (RenderFragment)(inner => inner.AddMarkupContent(202, text)));
            builder.CloseComponent();
        };

        /// <summary>
        /// Wired to the hero button. NavigateTo is called without forceLoad, so the app's router
        /// handles /yrken in place instead of reloading the page.
        /// </summary>
        private void NavigateToProfessions()
        {
            Navigator.NavigateTo("/yrken");
        }
    }
}
