/*
 * Starts the WebAssembly host: it registers App as the root component on the "app" element, adds
 * scoped authentication, local storage and HTTP services, and adds an AutoMapper mapper from the
 * ServiceModel DTOs to the Mobile models. The host is built, the authentication service is
 * initialized, and only then does the app run.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using Microsoft.Extensions.DependencyInjection;
using AutoMapper;
using Dranetia.System3.API.ServiceModel;
using Dranetia.System3.API.ServiceModel.Types;
using Dranetia.System3.Mobile.Helpers;
using Dranetia.System3.Mobile.Services;

namespace Dranetia.System3.Mobile
{
    public class Program
    {
		public static async Task Main(string[] args)
		{
			var builder = WebAssemblyHostBuilder.CreateDefault(args);
			builder.RootComponents.Add<App>("app");

			builder.Services.AddScoped<IAuthenticationService, AuthenticationService>();
			builder.Services.AddScoped<ILocalStorageService, LocalStorageService>();
			builder.Services.AddScoped<IHttpService, HttpService>();
			builder.Services.AddScoped(sp => new HttpClient { BaseAddress = new Uri(builder.HostEnvironment.BaseAddress) });

			var config = new MapperConfiguration(cfg =>
			{
				// The Address and Communication maps below let a Customer's nested MainAddress and
				// Communications map too.
				cfg.CreateMap<Customer, Dranetia.System3.Mobile.Models.Customer>();
				cfg.CreateMap<Address, Dranetia.System3.Mobile.Models.Address>();
				cfg.CreateMap<Communication, Dranetia.System3.Mobile.Models.Communication>();
			});
			var mapper = config.CreateMapper();

			// The mapper is built once from a fixed configuration and shared app-wide.
			builder.Services.AddSingleton(mapper);

			var host = builder.Build();
			// Initialize is awaited before RunAsync so authentication state is ready before the
			// first render.
			var authenticationService = host.Services.GetRequiredService<IAuthenticationService>();
			await authenticationService.Initialize();

			await host.RunAsync();
		}
	}
}
