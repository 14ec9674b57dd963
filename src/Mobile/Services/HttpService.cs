/*
 * Wraps ServiceStack's JsonHttpClient for GET, POST and DELETE calls, creating and disposing a new
 * client on each call.
 */
using Dranetia.System3.Mobile.Helpers;
using ServiceStack;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Dranetia.System3.Mobile.Services
{
    public class HttpService : IHttpService
	{
		private readonly IAuthenticationService authenticationService;

		public HttpService(IAuthenticationService authenticationService)
		{
			this.authenticationService = authenticationService;
		}

		public async Task<T> GetAsync<T>(string uri)
		{
			// No base URL is passed, so uri must be absolute.
			using var client = new JsonHttpClient();
			return await client.GetAsync<T>(uri);
		}

		public async Task PostAsync<T>(string uri, object value)
		{
			using var client = new JsonHttpClient();
			// The deserialized response is discarded; T only tells the client what type to read
			// the response body as.
			await client.PostAsync<T>(uri, value);
		}

		public async Task DeleteAsync<T>(string uri)
		{
			using var client = new JsonHttpClient();
			await client.DeleteAsync<T>(uri);
		}
	}
}
