/*
 * Shared xUnit fixture that runs the API stub and the app with dotnet run from the repository root
 * and waits until each one answers over HTTP. It then launches a headless Chromium for the tests.
 * AppCollection binds it to the App collection, so every test there shares one instance, one
 * browser and one pair of server processes. Customers reads the same customers.json the stub
 * serves, so tests can compute expected names and favourites. DisposeAsync kills the processes and
 * closes the browser.
 */
using System.Diagnostics;
using System.Text.Json;
using Dranetia.System3.API.ServiceModel.Types;
using Microsoft.Playwright;
using Xunit;

namespace Dranetia.System3.Mobile.Tests;

/// <summary>
/// Starts the API stand-in and the app as README does, and a headless Chromium; stops them at the end.
/// </summary>
public sealed class AppFixture : IAsyncLifetime
{
    public const string AppUrl = "http://localhost:5000";
    public const string ApiUrl = "http://localhost:5001";

    /// <summary>
    /// Goes five levels up from the test output folder,
    /// tests/Mobile.Tests/bin/&lt;configuration&gt;/&lt;framework&gt;, to reach the repository
    /// root.
    /// </summary>
    private static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../.."));
    private readonly List<Process> processes = new();
    private IPlaywright playwright;

    public IBrowser Browser { get; private set; }

    public List<Customer> Customers { get; } = JsonSerializer.Deserialize<List<Customer>>(
        File.ReadAllText(Path.Combine(Root, "stubs/Api/customers.json")), JsonSerializerOptions.Web);

    public async Task InitializeAsync()
    {
        await Start("run --project stubs/Api", ApiUrl + "/customers/favourites");
        await Start($"run --project src/Mobile --urls {AppUrl}", AppUrl);
        playwright = await Playwright.CreateAsync();
        // Lets Expect assertions keep retrying for up to 30 seconds before failing.
        Assertions.SetDefaultExpectTimeout(30_000);
        Browser = await playwright.Chromium.LaunchAsync(new() { ExecutablePath = "/usr/bin/chromium", Headless = true, Args = ["--no-sandbox"] });
    }

    private async Task Start(string arguments, string url)
    {
        processes.Add(Process.Start(new ProcessStartInfo("dotnet", arguments) { WorkingDirectory = Root }));
        using var client = new HttpClient();
        // Polls every 500 ms. Once the five-minute deadline passes, the when filter no longer
        // catches the exception, so it escapes and initialization fails.
        for (var deadline = DateTime.Now.AddMinutes(5); ; await Task.Delay(500))
        {
            try
            {
                (await client.GetAsync(url)).EnsureSuccessStatusCode();
                return;
            }
            catch (HttpRequestException) when (DateTime.Now < deadline)
            {
            }
        }
    }

    public async Task DisposeAsync()
    {
        foreach (var process in processes)
        {
            // The whole tree is killed because dotnet run starts the built program as a child
            // process. Killing only the launcher could leave ports 5000 and 5001 in use.
            Process.GetProcessById(process.Id).Kill(entireProcessTree: true);
        }
        await Browser.CloseAsync();
        playwright.Dispose();
    }
}

[CollectionDefinition("App")]
public class AppCollection : ICollectionFixture<AppFixture>
{
}
