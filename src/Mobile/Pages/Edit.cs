/*
 * Shows a customer's name on a page that requires sign-in. On initialization it fetches the
 * customer from the configured API by the route's id, maps the response to the local Customer
 * model and stores it in a field. The render tree shows navigation links and a loading message
 * until that field is set.
 */
using AutoMapper;
using Dranetia.System3.API.ServiceModel;
using Dranetia.System3.Mobile.Models;
using Dranetia.System3.Mobile.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Configuration;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dranetia.System3.Mobile.Pages
{
    [Authorize]
    [Route("/edit/{CustomerId:int}")]
    public class Edit : ComponentBase
    {
        private Customer customer;

        [Parameter]
        public int CustomerId { get; set; }

        [Inject]
        private IMapper Mapper { get; set; }

        [Inject]
        private IHttpService HttpService { get; set; }

        [Inject]
        private IConfiguration Configuration { get; set; }

        protected override async Task OnInitializedAsync()
        {
            // The address joins the ApiUrl setting with the id, so an ApiUrl of /api and id 5 give
            // /api/customers/5.
            var response = await HttpService.GetAsync<GetCustomerResponse>($"{Configuration["ApiUrl"]}/customers/{CustomerId}");
            customer = Mapper.Map<Customer>(response.Customer);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<a href=\"/\">Favoriten</a>\r\n");
            builder.OpenElement(1, "a");
            builder.AddAttribute(2, "href", $"/edit/{CustomerId}");
            builder.AddContent(3, "Bearbeiten");
            builder.CloseElement();
            builder.AddMarkupContent(4, "\r\n\r\n");

            // Blazor renders once before the awaited fetch completes, so customer is null on that
            // first pass and only the links and loading text appear.
            if (customer == null)
            {
                builder.AddContent(5, "    ");
                builder.AddMarkupContent(6, "<p><em>Loading...</em></p>\r\n");
                return;
            }

            builder.AddContent(7, "    ");
            builder.OpenElement(8, "h1");
            builder.AddContent(9, customer.Firstname);
            builder.AddContent(10, " ");
            builder.AddContent(11, customer.Lastname);
            builder.CloseElement();
            builder.AddMarkupContent(12, "\r\n");
        }
    }
}
