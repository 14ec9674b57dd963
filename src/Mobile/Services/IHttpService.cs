/*
 * Declares async GET, POST and DELETE calls; Index reads favourites through GetAsync.
 */
using System.Threading.Tasks;

namespace Dranetia.System3.Mobile.Services
{
    public interface IHttpService
    {
        Task<T> GetAsync<T>(string uri);
        Task PostAsync<T>(string uri, object value);
        Task DeleteAsync<T>(string uri);
    }
}
