/*
 * Exposes the signed-in user, a call to restore it, and sign-in by name only.
 */
using System.Threading.Tasks;
using Dranetia.System3.Mobile.Models;

namespace Dranetia.System3.Mobile.Helpers
{
    public interface IAuthenticationService
    {
        User User { get; }
        Task Initialize();
        Task Login(string username);
    }
}
