/*
 * Reads and writes values in the browser's localStorage through JS interop, as System.Text.Json
 * text. Each call goes to the browser; nothing is cached here.
 */
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.JSInterop;

namespace Dranetia.System3.Mobile.Services
{
    /// <summary>
    /// Keeps values as JSON in the browser's localStorage; a missing key gives default.
    /// </summary>
    public class LocalStorageService : ILocalStorageService
    {
        private readonly IJSRuntime jsRuntime;

        public LocalStorageService(IJSRuntime jsRuntime)
        {
            this.jsRuntime = jsRuntime;
        }

        public async Task<T> GetItem<T>(string key)
        {
            var json = await jsRuntime.InvokeAsync<string>("localStorage.getItem", key);
            // getItem returns null for a missing key, which becomes default(T), null for User.
            // Stored text that isn't valid JSON for T makes Deserialize throw.
            return json == null ? default : JsonSerializer.Deserialize<T>(json);
        }

        public async Task SetItem<T>(string key, T value)
        {
            await jsRuntime.InvokeVoidAsync("localStorage.setItem", key, JsonSerializer.Serialize(value));
        }
    }
}
