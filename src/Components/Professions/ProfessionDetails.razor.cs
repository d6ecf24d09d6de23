/*
 * Renders the detail panel for one occupational prognosis record and picks one of three outputs
 * from its parameters. A record that passes IsComplete is shown in full: name, category, county,
 * highest assessment level, the expected outlook, current opportunities and recruiting situation,
 * with each enum turned into text by EnumExtensions.GetDisplayName. A non-null but incomplete
 * record, with a map county chosen, gives a notice that the county has no prognosis for that
 * occupation. Otherwise usage instructions appear, with a MudLink to the about page. Each branch
 * closes its outer div and returns, so exactly one of them is emitted per render.
 */
using System;
using ApplicationCore.Enums;
using ApplicationCore.Extensions;
using ApplicationCore.Models.Arbetsformedlingen;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace VarFinnsFramtiden.Client.Components.Professions
{
    public class ProfessionDetails : ComponentBase
    {
        /// <summary>
        /// Added to every element so the component's isolated CSS matches it. The raw markup
        /// strings below carry the same value typed out, so a change here needs the same change
        /// there.
        /// </summary>
        private const string ScopeId = "b-b56o706rdd";

        [Parameter]
        [EditorRequired]
        public YrkesbarometerRoot SelectedPrognosis { get; set; }

        [Parameter]
        [EditorRequired]
        public Counties SelectedMapCounty { get; set; }
        /// <summary>
        /// Named after SelectedMapCounty with the Changed suffix, which is the Blazor convention
        /// that lets a parent bind the map county two-way.
        /// </summary>
        [Parameter]
        public EventCallback<Counties> SelectedMapCountyChanged { get; set; }

        [Parameter]
        [EditorRequired]
        public Counties SelectedFilterCounty { get; set; }

        /// <summary>
        /// Every nullable field read with .Value in BuildRenderTree must be checked here; dropping a
        /// check would let a missing value throw while rendering. The professions page hides
        /// occupations with no complete record by the same rule.
        /// </summary>
        internal static bool IsComplete(YrkesbarometerRoot? prognosis) => prognosis != null
                && prognosis.Prognosis.HasValue
                && prognosis.HighestAssessmentLevel.HasValue
                && prognosis.IsEntirelyBasedOnHAL.HasValue
                && prognosis.CurrentOpportunities.HasValue
                && prognosis.RecruitingSituation.HasValue;

        /// <summary>
        /// Sequence numbers are fixed per source position and are not shared between branches: 0–75
        /// for the full record, 76–89 for the incomplete notice and 90–104 for the instructions.
        /// This lets the diff tell which branch was rendered before, so any edit must keep them
        /// unique and stable.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The parameter is read once, so the completeness check and every read below use the
            // same object.
            var prognosis = SelectedPrognosis;

            // IsComplete guarantees that every .Value used in this branch has a value, so none of
            // these reads can throw.
            if (IsComplete(prognosis))
            {
                builder.OpenElement(0, "div");
                builder.AddAttribute(1, "id", "professions-details-container");
                builder.AddAttribute(2, ScopeId);

                builder.OpenElement(3, "div");
                builder.AddAttribute(4, ScopeId);
                builder.OpenElement(5, "h1");
                builder.AddAttribute(6, ScopeId);
                // AddContent HTML-encodes text, so names from the data are shown as text and never
                // parsed as markup.
                builder.AddContent(7, prognosis.YbName);
                builder.CloseElement();
                // These whitespace-only markup frames keep the line breaks and indentation between
                // elements.
                builder.AddMarkupContent(8, "\r\n            ");
                builder.OpenElement(9, "h2");
                builder.AddAttribute(10, ScopeId);
                builder.AddContent(11, prognosis.YbCategory);
                builder.CloseElement();
                builder.AddMarkupContent(12, "\r\n            ");
                builder.OpenElement(13, "div");
                builder.AddAttribute(14, "id", "professions-details-subheaders");
                builder.AddAttribute(15, ScopeId);
                builder.OpenElement(16, "h3");
                builder.AddAttribute(17, ScopeId);
                builder.AddContent(18, EnumExtensions.GetDisplayName(prognosis.County));
                builder.CloseElement();
                builder.AddMarkupContent(19, "\r\n                ");
                builder.OpenElement(20, "h4");
                builder.AddAttribute(21, ScopeId);
                builder.AddMarkupContent(22, "Högsta bedömningsnivå: ");
                // HighestAssessmentLevel is nullable and is unwrapped here; this is safe only
                // because IsComplete checked it.
                builder.AddContent(23, EnumExtensions.GetDisplayName(prognosis.HighestAssessmentLevel.Value));
                builder.CloseElement();
                builder.AddMarkupContent(24, "\r\n                ");
                builder.OpenElement(25, "h4");
                builder.AddAttribute(26, ScopeId);
                builder.AddMarkupContent(27, "Prognosen är ");
                // A true value gives "Prognosen är helt baserad på högsta bedömningsnivån", and a
                // false value swaps in "delvist".
                builder.AddContent(28, prognosis.IsEntirelyBasedOnHAL.Value ? "helt" : "delvist");
                builder.AddMarkupContent(29, " baserad på högsta bedömningsnivån");
                builder.CloseElement();
                builder.AddMarkupContent(30, "\r\n                ");
                builder.OpenElement(31, "h4");
                builder.AddAttribute(32, ScopeId);
                builder.AddContent(33, "SSYK: ");
                builder.AddContent(34, prognosis.Ssyk);
                builder.CloseElement();
                // The first call closes the subheaders div and the second closes the header block
                // opened at sequence 3.
                builder.CloseElement();
                builder.CloseElement();

                builder.AddMarkupContent(35, "\r\n        ");
                builder.OpenElement(36, "div");
                builder.AddAttribute(37, ScopeId);
                builder.OpenElement(38, "h3");
                builder.AddAttribute(39, "class", "prog-header");
                builder.AddAttribute(40, ScopeId);
                builder.AddMarkupContent(41, "Möjligheterna förväntas ");
                builder.OpenElement(42, "em");
                builder.AddAttribute(43, ScopeId);
                builder.AddContent(44, EnumExtensions.GetDisplayName(prognosis.Prognosis.Value));
                builder.CloseElement();
                builder.AddMarkupContent(45, " framöver");
                builder.CloseElement();
                builder.AddMarkupContent(46, "\r\n            ");
                // Static paragraph written as raw markup, so the scope attribute is typed out
                // literally instead of added through ScopeId.
                builder.AddMarkupContent(47, "<p b-b56o706rdd>Prognoserna brukar gälla för fem års sikt</p>");
                builder.CloseElement();

                builder.AddMarkupContent(48, "\r\n        ");
                builder.OpenElement(49, "div");
                builder.AddAttribute(50, ScopeId);
                builder.OpenElement(51, "h3");
                builder.AddAttribute(52, "class", "prog-header");
                builder.AddAttribute(53, ScopeId);
                builder.OpenElement(54, "em");
                builder.AddAttribute(55, ScopeId);
                // The opportunities text is the only enum display name that opens its heading, so
                // it is passed through StringExtensions.ToTitleCase before rendering.
                var opportunities = EnumExtensions.GetDisplayName(prognosis.CurrentOpportunities.Value);
                builder.AddContent(56, StringExtensions.ToTitleCase(opportunities));
                builder.CloseElement();
                builder.AddMarkupContent(57, " jobbmöjligheter just nu");
                builder.CloseElement();
                builder.AddMarkupContent(58, "\r\n            ");
                builder.OpenElement(59, "p");
                builder.AddAttribute(60, ScopeId);
                // This descriptive text is not part of the IsComplete check, so it is rendered as
                // it comes.
                builder.AddContent(61, prognosis.TextCurrentOpportunities);
                builder.CloseElement();
                builder.CloseElement();

                builder.AddMarkupContent(62, "\r\n        ");
                builder.OpenElement(63, "div");
                builder.AddAttribute(64, ScopeId);
                builder.OpenElement(65, "h3");
                builder.AddAttribute(66, "class", "prog-header");
                builder.AddAttribute(67, ScopeId);
                builder.AddMarkupContent(68, "Rekryteringssituationen just nu kännetecknas av ");
                builder.OpenElement(69, "em");
                builder.AddAttribute(70, ScopeId);
                builder.AddContent(71, EnumExtensions.GetDisplayName(prognosis.RecruitingSituation.Value));
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(72, "\r\n            ");
                builder.OpenElement(73, "p");
                builder.AddAttribute(74, ScopeId);
                builder.AddContent(75, prognosis.TextRecruitingSituation);
                builder.CloseElement();
                builder.CloseElement();

                // Closes the outer professions-details-container. The return then keeps the other
                // two branches from adding content after it.
                builder.CloseElement();
                return;
            }

            // The record exists but failed IsComplete. If SelectedMapCounty still holds the enum's
            // default value, this branch is skipped and the instructions are shown instead.
            if (prognosis != null && SelectedMapCounty != default)
            {
                builder.OpenElement(76, "div");
                builder.AddAttribute(77, "id", "professions-details-missing");
                builder.AddAttribute(78, ScopeId);
                // The heading and its trailing whitespace go into one markup frame, with the scope
                // attribute written inline.
                builder.AddMarkupContent(79, "<h1 b-b56o706rdd>Ofullständig prognos</h1>\r\n        ");
                builder.OpenElement(80, "p");
                builder.AddAttribute(81, ScopeId);
                builder.AddContent(82, "Regionen ");
                builder.OpenElement(83, "em");
                builder.AddAttribute(84, ScopeId);
                // The county named here comes from the map selection, not from the record's own
                // County field.
                builder.AddContent(85, EnumExtensions.GetDisplayName(SelectedMapCounty));
                builder.CloseElement();
                builder.AddMarkupContent(86, " saknar prognos för yrket ");
                builder.OpenElement(87, "em");
                builder.AddAttribute(88, ScopeId);
                builder.AddContent(89, prognosis.YbName);
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                return;
            }

            // Reached when there is no record at all, or when the record is incomplete and no map
            // county is set.
            builder.OpenElement(90, "div");
            builder.AddAttribute(91, "id", "professions-details-chose-region");
            builder.AddAttribute(92, ScopeId);
            builder.AddMarkupContent(93, "<h1 b-b56o706rdd>Välj ett yrke och ett län för att se en prognos!</h1>\r\n        ");
            builder.AddMarkupContent(94, "<p b-b56o706rdd>\r\n            I vänstra spalten kan du se alla yrken utifrån deras namn och yrkesområde (kategori). Om du trycker\r\n            på filter knappen kan du filtrera de olika yrken på deras namn och kategori. Du kan också välja ett specifikt\r\n            län för att ytterliggare filtrera yrken utifrån detaljerna av prognosen för just det yrket och det län, dessa alternativ dyker upp\r\n            när du valt ett län. \r\n        </p>\r\n        ");
            builder.AddMarkupContent(95, "<p b-b56o706rdd>\r\n            Uppmärksamma att filterna bara ändrar vilka yrken som syns i listan brevid. Du måste fortfarande välja ett yrke efteråt och\r\n            vilket län du vill se prognosen för. Om du valt ett specifikt län så kan du fortfarande även kolla prognoserna för andra län, men\r\n            du kommer få en varning som uppmärksammar dig om att ditt valda län och länet du filtrerar utifrån inte är samma.\r\n        </p>\r\n        ");
            builder.OpenElement(96, "p");
            builder.AddAttribute(97, ScopeId);
            builder.AddMarkupContent(98, "\r\n            Kom ihåg att dessa yrken inte är alla yrken som finns, utan bara dem som Arbetsförmedlingen utför prognoser för (så kallade SSYK yrken).\r\n            Även bland dessa yrken saknas ibland prognoser och som standard syns inte dessa i listan, dock kan du välja att ha med dessa också.\r\n            Läs mer om datan som används för prognoserna i ");
            // MudLink is a component, so its settings are passed as component parameters rather
            // than HTML attributes.
            builder.OpenComponent<MudLink>(99);
            builder.AddComponentParameter(100, "Href", "/om");
            builder.AddComponentParameter(101, "Style", "font-size: 1rem;");
            // The link text is supplied as the ChildContent RenderFragment. Its lambda gets its
            // own builder, so sequence 103 only has to be unique within the frames that fragment
            // emits.
            builder.AddAttribute(102, "ChildContent", (RenderFragment)(linkBuilder => linkBuilder.AddContent(103, "om")));
            builder.CloseComponent();
            // The closing period follows the link inside the same paragraph, which is closed next
            // and then the outer div.
            builder.AddMarkupContent(104, ".\r\n        ");
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
