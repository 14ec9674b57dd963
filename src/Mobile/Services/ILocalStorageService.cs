/*
 * Declares typed get and set of values under string keys.
 */
using System.Threading.Tasks;

namespace Dranetia.System3.Mobile.Services
{
    public interface ILocalStorageService
    {
        Task<T> GetItem<T>(string key);
        Task SetItem<T>(string key, T value);
    }
}
