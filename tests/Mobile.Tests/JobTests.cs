/*
 * End-to-end tests that drive the running app in Chromium through the shared AppFixture. They
 * cover sign-in and its redirect, reload, the favourites list, an unknown edit address and
 * HttpService against the API stub. Browser.NewPageAsync gives each test a fresh browser context,
 * so localStorage starts empty and every test signs in anew. The stub's in-memory favourites are
 * shared across tests, however.
 */
using Dranetia.System3.API.ServiceModel;
using Dranetia.System3.Mobile.Helpers;
using Dranetia.System3.Mobile.Services;
using Microsoft.Playwright;
using Xunit;
using static Microsoft.Playwright.Assertions;

namespace Dranetia.System3.Mobile.Tests;

/// <summary>
/// One test a job of the app, through the app as it runs in the browser.
/// </summary>
[Collection("App")]
public class JobTests(AppFixture app)
{
    private const string AppUrl = AppFixture.AppUrl;

    /// <summary>
    /// Fills the form's only input and clicks the Anmelden button, so the page must already show
    /// the Login form.
    /// </summary>
    private static async Task SignIn(IPage page, string name)
    {
        await page.Locator("input").FillAsync(name);
        await page.GetByText("Anmelden").ClickAsync();
    }

    [Fact]
    public async Task UnknownAddressEndsOnFavourites()
    {
        var page = await app.Browser.NewPageAsync();
        await page.GotoAsync(AppUrl + "/login");
        await SignIn(page, "anna");
        await page.GotoAsync(AppUrl + "/edit/abc");
        await Expect(page).ToHaveURLAsync(AppUrl + "/");
        await Expect(page.Locator("h1")).ToHaveTextAsync("Favoriten");
    }

    [Fact]
    public async Task AuthorizedPageNeedsSignInAndEmptyNameStays()
    {
        var page = await app.Browser.NewPageAsync();
        // Nobody is signed in, so the authorization redirect sends the browser to /login, with the
        // path URL-encoded: /edit/1 becomes %2Fedit%2F1.
        await page.GotoAsync(AppUrl + "/edit/1");
        await Expect(page).ToHaveURLAsync(AppUrl + "/login?returnUrl=%2Fedit%2F1");
        // An empty name takes the early return in Submit, so the URL stays and nothing is written
        // under the user key.
        await SignIn(page, "");
        await Expect(page).ToHaveURLAsync(AppUrl + "/login?returnUrl=%2Fedit%2F1");
        Assert.Null(await page.EvaluateAsync<string>("localStorage.getItem('user')"));
    }

    [Fact]
    public async Task SignInReturnsToCustomerAndSurvivesReload()
    {
        // Customer 1 comes from the same file the stub serves, so its first and last name give the
        // expected heading.
        var customer = app.Customers.Find(c => c.Id == 1);
        var page = await app.Browser.NewPageAsync();
        await page.GotoAsync(AppUrl + "/edit/1");
        await SignIn(page, "anna");
        await Expect(page.Locator("h1")).ToHaveTextAsync($"{customer.Firstname} {customer.Lastname}");
        // The reload starts the app afresh in the page. Still seeing the customer rather than the
        // login page shows the user kept in localStorage keeps the sign-in.
        await page.ReloadAsync();
        await Expect(page.Locator("h1")).ToHaveTextAsync($"{customer.Firstname} {customer.Lastname}");
        Assert.Equal(AppUrl + "/edit/1", page.Url);
    }

    [Fact]
    public async Task FavouritesListsExactlyTheFavourites()
    {
        var page = await app.Browser.NewPageAsync();
        await page.GotoAsync(AppUrl + "/login");
        await SignIn(page, "anna");
        // Signing in without returnUrl lands on the favourites page. Each favourite must appear as
        // a link with its full name, and the count of /edit/ links then rules out extra entries.
        foreach (var customer in app.Customers.FindAll(c => c.IsFavourite))
        {
            await Expect(page.Locator($"a[href='/edit/{customer.Id}']")).ToHaveTextAsync($"{customer.Firstname} {customer.Lastname}");
        }
        Assert.Equal(app.Customers.FindAll(c => c.IsFavourite).Count, await page.Locator("a[href^='/edit/']").CountAsync());
    }

    [Fact]
    public async Task HttpServiceAddsAndRemovesFavouritesAndThrowsForUnknown()
    {
        // Uses the app's HttpService directly, outside the browser, against the API stub.
        var httpService = new HttpService(new AuthenticationService(new LocalStorageService(null)));
        // A customer that is not yet a favourite makes the add and the remove both observable.
        var customer = app.Customers.Find(c => !c.IsFavourite);
        async Task<bool> IsFavourite() => (await httpService.GetAsync<GetCustomerFavouritesResponse>(AppFixture.ApiUrl + "/customers/favourites"))
            .Customers.Any(c => c.Id == customer.Id);

        // Adding and then removing puts the stub back in its starting state, which keeps the
        // favourites test in step with customers.json.
        await httpService.PostAsync<AddCustomerFavouriteResponse>(AppFixture.ApiUrl + "/customers/favourites", new AddCustomerFavouriteRequest { CustomerId = customer.Id });
        Assert.True(await IsFavourite());
        await httpService.DeleteAsync<DeleteCustomerFavouriteResponse>($"{AppFixture.ApiUrl}/customers/favourites/{customer.Id}");
        Assert.False(await IsFavourite());
        // The stub answers 404 when no customer has the id, and the test expects HttpService to
        // surface that as HttpRequestException.
        await Assert.ThrowsAsync<HttpRequestException>(() =>
            httpService.PostAsync<AddCustomerFavouriteResponse>(AppFixture.ApiUrl + "/customers/favourites", new AddCustomerFavouriteRequest { CustomerId = 0 }));
    }
}
