// Stand-in for the back-end API, which is not part of this project: serves the five routes of
// dranetia-sdk.cs on http://localhost:5001 over the customers in customers.json, kept in memory.
using System.Text.Json;
using Dranetia.System3.API.ServiceModel;
using Dranetia.System3.API.ServiceModel.Types;

var customers = JsonSerializer.Deserialize<List<Customer>>(
    File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "customers.json")), JsonSerializerOptions.Web);

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddCors();
var app = builder.Build();
app.UseCors(policy => policy.AllowAnyOrigin().AllowAnyHeader().AllowAnyMethod());

app.MapGet("/customers", (string filter) => new SearchCustomersResponse
{
    Customers = customers.FindAll(c => $"{c.Firstname} {c.Lastname} {c.Company}".Contains(filter, StringComparison.OrdinalIgnoreCase))
});
app.MapGet("/customers/favourites", () => new GetCustomerFavouritesResponse { Customers = customers.FindAll(c => c.IsFavourite) });
app.MapGet("/customers/{id:int}", (int id) =>
    customers.Find(c => c.Id == id) is { } customer ? Results.Ok(new GetCustomerResponse { Customer = customer }) : Results.NotFound());
app.MapPost("/customers/favourites", (AddCustomerFavouriteRequest request) =>
    SetFavourite(request.CustomerId, true) ? Results.Ok(new AddCustomerFavouriteResponse()) : Results.NotFound());
app.MapDelete("/customers/favourites/{customerId:int}", (int customerId) =>
    SetFavourite(customerId, false) ? Results.Ok(new DeleteCustomerFavouriteResponse()) : Results.NotFound());

app.Run("http://localhost:5001");

bool SetFavourite(int id, bool isFavourite)
{
    var customer = customers.Find(c => c.Id == id);
    if (customer != null)
    {
        customer.IsFavourite = isFavourite;
    }
    return customer != null;
}
