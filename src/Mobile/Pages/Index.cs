/*
 * Fetches the favourite customers from the API once, maps them to the page's Customer model and
 * renders one link per customer. Blazor renders once while OnInitializedAsync is still awaiting,
 * when customers is null and only the heading and loading text appear, and renders again after the
 * awaited call completes. By then the list is filled in.
 */
using AutoMapper;
using Dranetia.System3.API.ServiceModel;
using Dranetia.System3.Mobile.Models;
using Dranetia.System3.Mobile.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Configuration;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dranetia.System3.Mobile.Pages
{
    /// <summary>
    /// The favourites page: each favourite links to its Edit page.
    /// </summary>
    [Authorize]
    [Route("/")]
    public class Index : ComponentBase
    {
        /// <summary>
        /// Stays null until OnInitializedAsync finishes; the render shows the loading text until then.
        /// </summary>
        private IEnumerable<Customer> customers;

        [Inject]
        private IMapper Mapper { get; set; }

        [Inject]
        private IHttpService HttpService { get; set; }

        [Inject]
        private IConfiguration Configuration { get; set; }

        protected override async Task OnInitializedAsync()
        {
            var response = await HttpService.GetAsync<GetCustomerFavouritesResponse>($"{Configuration["ApiUrl"]}/customers/favourites");
            // IMapper turns the API customers into the page model, using whatever mapping
            // configuration is registered for it.
            customers = Mapper.Map<IEnumerable<Customer>>(response.Customers);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The numbers are Blazor sequence numbers that match frames between renders. They
            // belong to positions in this code, not to items, so every customer in the loop reuses
            // 2 to 5.
            builder.AddMarkupContent(0, "<h1>Favoriten</h1>\r\n");
            if (customers == null)
            {
                // An empty but loaded list skips this branch and shows only the heading.
                builder.AddMarkupContent(1, "<p><em>Loading...</em></p>\r\n");
                return;
            }

            foreach (var customer in customers)
            {
                builder.OpenElement(2, "p");
                builder.OpenElement(3, "a");
                // Customer Id 1 gives /edit/1, which is the href the tests look for.
                builder.AddAttribute(4, "href", $"/edit/{customer.Id}");
                builder.AddContent(5, $"{customer.Firstname} {customer.Lastname}");
                builder.CloseElement();
                builder.CloseElement();
            }
        }
    }
}
