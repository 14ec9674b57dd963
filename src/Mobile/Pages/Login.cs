/*
 * Renders a one-field sign-in form. Submitting it records the typed name through
 * IAuthenticationService and then navigates to the return URL taken from the query string. The
 * input writes username on its change event, not on each keystroke. The form's default submit is
 * suppressed, so the browser doesn't post the form and reload the page.
 */
using Dranetia.System3.Mobile.Helpers;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.Threading.Tasks;

namespace Dranetia.System3.Mobile.Pages
{
    /// <summary>
    /// Signs in by name alone, since no sign-in server is in view, then goes back to returnUrl.
    /// </summary>
    [Route("/login")]
    public class Login : ComponentBase
    {
        private string username;

        /// <summary>
        /// Filled from the returnUrl query parameter, so /login?returnUrl=%2Fedit%2F1 gives
        /// /edit/1; it is null when the parameter is absent.
        /// </summary>
        [SupplyParameterFromQuery]
        public string ReturnUrl { get; set; }

        [Inject]
        private NavigationManager NavigationManager { get; set; }

        [Inject]
        private IAuthenticationService AuthenticationService { get; set; }

        private async Task Submit()
        {
            // With an empty name nobody is signed in and the page stays.
            if (string.IsNullOrEmpty(username))
            {
                return;
            }
            await AuthenticationService.Login(username);
            // Login is awaited first, so the user is stored before leaving. A null ReturnUrl
            // becomes an empty string, which NavigationManager resolves to the base URI, the
            // favourites page.
            NavigationManager.NavigateTo(ReturnUrl ?? "");
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "form");
            builder.AddAttribute(1, "onsubmit", EventCallback.Factory.Create(this, Submit));
            // Without this the browser would also perform a native form submission and reload the
            // app.
            builder.AddEventPreventDefaultAttribute(2, "onsubmit", true);
            builder.OpenElement(3, "input");
            builder.AddAttribute(4, "value", username);
            builder.AddAttribute(5, "onchange", EventCallback.Factory.CreateBinder(this, value => username = value, username));
            builder.CloseElement();
            builder.OpenElement(6, "button");
            builder.AddAttribute(7, "type", "submit");
            builder.AddContent(8, "Anmelden");
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
