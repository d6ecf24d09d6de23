/*
 * Renders the site header with a logo link and page links, switching between inline links and a
 * hamburger button according to the viewport breakpoint. After the first render it subscribes to
 * the MudBlazor viewport service, and each breakpoint report updates the view state and
 * re-renders. The mobile menu is always rendered and is shown or hidden only by its CSS class. Its
 * open state is passed to the page through the toggleBodyOverflow JS call, and disposal ends the
 * subscription.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using MudBlazor.Services;

namespace VarFinnsFramtiden.Client.Components.LayoutComponents;

public class NavBar : ComponentBase, IBrowserViewportObserver, IAsyncDisposable
{
    private const string MenuIcon =
        "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M3 18h18v-2H3v2zm0-5h18v-2H3v2zm0-7v2h18V6H3z\"/>";

    /// <summary>
    /// The array order is the display order. A link is highlighted only when CurrentUrl equals its
    /// Href exactly, so "/om" highlights Om while a deeper path such as "/yrken/x" highlights none.
    /// </summary>
    private static readonly (string Href, string Text)[] PageLinks =
    {
        ("/", "Hem"),
        ("/yrken", "Yrken"),
        ("/om", "Om"),
    };

    [Parameter] public string CurrentUrl { get; set; }
    [Inject] private IBrowserViewportService BrowserViewportService { get; set; }

    Guid IBrowserViewportObserver.Id { get; }

    private Breakpoint _currentBreakpoint;
    private bool _isMobileView;
    private bool _isMenuOpen;

    /// <summary>
    /// Leaving Xs also forces the menu closed, so widening the window never leaves the mobile menu
    /// open behind the inline links, and gives the page its scrolling back.
    /// </summary>
    private Breakpoint CurrentBreakpoint
    {
        get => _currentBreakpoint;
        set
        {
            _currentBreakpoint = value;

            if (CurrentBreakpoint == Breakpoint.Xs)
            {
                _isMobileView = true;
                return;
            }

            _isMobileView = false;

            if (_isMenuOpen)
            {
                // The call is fire-and-forget because a property setter cannot await. It is sent
                // only when the menu was open, so the overflow call with false pairs with an
                // earlier call with true.
                _ = JsRuntime.InvokeVoidAsync("toggleBodyOverflow", false);
            }

            _isMenuOpen = false;
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "nav");
        builder.AddAttribute(1, "id", "navbar");
        builder.AddAttribute(2, "class", "d-flex justify-space-between pa-6");

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "id", "navbar-logo");
        builder.AddAttribute(5, "class", "d-flex flex-column justify-center");
        builder.OpenComponent<MudLink>(6);
        builder.AddAttribute(7, "Href", "/");
        builder.AddAttribute(8, "ChildContent", (RenderFragment)(logo =>
        {
            logo.OpenElement(0, "img");
            logo.AddAttribute(1, "src", _logoImagePath);
            logo.AddAttribute(2, "alt", "Var Finns Framtiden");
            logo.CloseElement();
        }));
        builder.CloseComponent();
        builder.CloseElement();

        // Before the first viewport report, _isMobileView is still false, so the initial render
        // shows the inline links.
        if (_isMobileView)
        {
            builder.OpenComponent<MudIconButton>(9);
            builder.AddAttribute(10, "Class", "hamburger-button");
            builder.AddAttribute(11, "Icon", MenuIcon);
            builder.AddAttribute(12, "Color", Color.Primary);
            builder.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleMenu));
            builder.CloseComponent();
        }
        else
        {
            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "id", "navbar-links");
            builder.AddContent(16, RenderPageLinks(closeMenuOnClick: false));
            builder.CloseElement();
        }

        builder.CloseElement();

        // The mobile menu sits outside the nav and is rendered at every breakpoint, so its links
        // stay in the tree even while it is closed.
        builder.AddMarkupContent(17, "\n\n");
        builder.OpenElement(18, "div");
        builder.AddAttribute(19, "id", "mobile-menu");
        builder.AddAttribute(20, "class", "mobile-menu " + (_isMenuOpen ? "" : "mobile-menu-hidden"));
        builder.OpenElement(21, "div");
        builder.AddAttribute(22, "id", "mobile-navbar-links");
        builder.AddContent(23, RenderPageLinks(closeMenuOnClick: true));
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Returns a fragment so the same link list serves both the inline bar and the mobile menu. In
    /// the mobile menu, each link click also toggles the open menu, which closes it.
    /// </summary>
    private RenderFragment RenderPageLinks(bool closeMenuOnClick) => builder =>
    {
        for (var i = 0; i < PageLinks.Length; i++)
        {
            var (href, text) = PageLinks[i];

            if (i > 0)
            {
                builder.AddMarkupContent(0, "\n");
            }

            builder.OpenComponent<MudLink>(1);
            builder.AddAttribute(2, "Href", href);
            builder.AddAttribute(3, "Class", CurrentUrl == href ? _highlightedPageLinkClass : "");

            if (closeMenuOnClick)
            {
                builder.AddAttribute(4, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleMenu));
            }

            builder.AddAttribute(5, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
            builder.CloseComponent();
        }
    };

    /// <summary>
    /// Flips the open state first and then sends the new state to the page. The re-render that
    /// shows or hides the menu follows from the event callback's receiver.
    /// </summary>
    private async Task ToggleMenu()
    {
        _isMenuOpen = !_isMenuOpen;
        await JsRuntime.InvokeVoidAsync("toggleBodyOverflow", _isMenuOpen);
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            // Subscribing with fireImmediately reports the current breakpoint right away rather
            // than waiting for the next resize.
            await BrowserViewportService.SubscribeAsync(this, fireImmediately: true);
        }

        await base.OnAfterRenderAsync(firstRender);
    }

    public async ValueTask DisposeAsync()
    {
        await BrowserViewportService.UnsubscribeAsync(this);
    }

    ResizeOptions IBrowserViewportObserver.ResizeOptions { get; }

    /// <summary>
    /// Applies the breakpoint through the property setter so its side effects run. It then
    /// re-renders through InvokeAsync, because the notification may arrive off the component's
    /// dispatcher.
    /// </summary>
    Task IBrowserViewportObserver.NotifyBrowserViewportChangeAsync(BrowserViewportEventArgs browserViewportEventArgs)
    {
        CurrentBreakpoint = browserViewportEventArgs.Breakpoint;
        return InvokeAsync(StateHasChanged);
    }


    [Inject] private IJSRuntime JsRuntime { get; set; }

    private string _logoImagePath = "Images/logo.png";
    private string _highlightedPageLinkClass = "highlighted-page-link";
}
