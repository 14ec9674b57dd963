// Stand-in for the ServiceStack client library (ServiceStack.Client, .HttpClient, .Interfaces),
// which NuGet does not serve here. It holds only what this project uses.
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace ServiceStack
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RouteAttribute : Attribute
    {
        public RouteAttribute(string path, string verbs)
        {
            Path = path;
            Verbs = verbs;
        }

        public string Path { get; }
        public string Verbs { get; }
    }

    public interface IReturn<T>
    {
    }

    public class ApiMemberAttribute : Attribute
    {
        public bool IsRequired { get; set; }
        public string ParameterType { get; set; }
    }

    public class ResponseStatus
    {
    }

    /// <summary>
    /// Sends requests with a JSON body and reads the JSON answer; a status that is not a success
    /// throws an HttpRequestException. Disposing it releases its HttpClient.
    /// </summary>
    public class JsonHttpClient : IDisposable
    {
        private readonly HttpClient httpClient = new HttpClient();

        public Task<T> GetAsync<T>(string url) => Send<T>(httpClient.GetAsync(url));

        public Task<T> PostAsync<T>(string url, object request) => Send<T>(httpClient.PostAsJsonAsync(url, request));

        public Task<T> DeleteAsync<T>(string url) => Send<T>(httpClient.DeleteAsync(url));

        public void Dispose() => httpClient.Dispose();

        private static async Task<T> Send<T>(Task<HttpResponseMessage> request)
        {
            var response = await request;
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadFromJsonAsync<T>();
        }
    }
}
