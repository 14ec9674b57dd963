/*
 * Builds the root component's render tree in code: a Router scans the Program assembly for
 * routable components, renders a matched route through AppRouteView with MainLayout as the default
 * layout, and sends any unmatched URL back to the app root.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using System.Reflection;
using Dranetia.System3.Mobile.Shared;
using Dranetia.System3.Mobile.Helpers;

namespace Dranetia.System3.Mobile
{
	public class App : ComponentBase
	{
		[Inject]
		private NavigationManager NavigationManager { get; set; }

		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			// Sequence numbers 0 to 6 stay fixed so the renderer can match frames between renders.
			builder.OpenComponent<Router>(0);
			builder.AddAttribute(1, "AppAssembly", typeof(Program).Assembly);
			builder.AddAttribute(2, "Found", (RenderFragment<RouteData>)(routeData => content =>
			{
				content.OpenComponent<AppRouteView>(3);
				content.AddAttribute(4, "RouteData", routeData);
				content.AddAttribute(5, "DefaultLayout", typeof(MainLayout));
				content.CloseComponent();
			}));
			builder.AddAttribute(6, "NotFound", (RenderFragment)(content =>
			{
				// An empty relative URI resolves to the base address, so a path such as /unknown
				// lands on the root; nothing is rendered.
				NavigationManager.NavigateTo("");
			}));
			builder.CloseComponent();
		}
	}
}
