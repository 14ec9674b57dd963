using System.Threading.Tasks;
using Dranetia.System3.Mobile.Models;
using Dranetia.System3.Mobile.Services;

namespace Dranetia.System3.Mobile.Helpers
{
    /// <summary>
    /// Holds the signed-in user and keeps it in localStorage under "user", so a reload keeps it.
    /// There is no sign-in server: signing in records the name only.
    /// </summary>
    public class AuthenticationService : IAuthenticationService
    {
        private readonly ILocalStorageService localStorageService;

        public AuthenticationService(ILocalStorageService localStorageService)
        {
            this.localStorageService = localStorageService;
        }

        /// <summary>
        /// Null while nobody is signed in.
        /// </summary>
        public User User { get; private set; }

        public async Task Initialize()
        {
            User = await localStorageService.GetItem<User>("user");
        }

        public async Task Login(string username)
        {
            User = new User { Username = username };
            await localStorageService.SetItem("user", User);
        }
    }
}
