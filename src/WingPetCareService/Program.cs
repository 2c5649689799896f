/*
 * Registers one LiteDB database, eight data services, a user directory, a payment gateway and the
 * business service as singletons. It then serves every registered interface from the assembly
 * holding IPetCareMemberDBService through one POST route. The route finds the named method, reads
 * its first parameter from the JSON body, calls the singleton and awaits it. It writes the result
 * as JSON, or returns 400 with the error message.
 */
using System.Reflection;
using System.Text.Json;
using PetCareStubs;
using WingInterfaceLibrary.Interface.DBPetCareInterface;
using WingInterfaceLibrary.PetCare;
using WingPetCareService;
using WingPetCareService.DBService;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSingleton(sp => new LiteDB.LiteDatabase(sp.GetRequiredService<IConfiguration>()["Database"], new PetCareBsonMapper()));
builder.Services.AddSingleton<IPetCareMemberDBService, PetCareMemberDBService>();
builder.Services.AddSingleton<IPetCareOrganizationDBService, PetCareOrganizationDBService>();
builder.Services.AddSingleton<IPetCareProbationaryPoolDBService, PetCareProbationaryPoolDBService>();
builder.Services.AddSingleton<IPetCareOrderDBService, PetCareOrderDBService>();
builder.Services.AddSingleton<IPetCareRegistryChatDBService, PetCareRegistryChatDBService>();
builder.Services.AddSingleton<IPetCareRegistryOrderDBService, PetCareRegistryOrderDBService>();
builder.Services.AddSingleton<IPetCareRegistryOrderItemDBService, PetCareRegistryOrderItemDBService>();
builder.Services.AddSingleton<IPetCareRegistryVisitDBService, PetCareRegistryVisitDBService>();
builder.Services.AddSingleton(_ => new UserDirectoryStub(Path.Combine(AppContext.BaseDirectory, "users.json")));
builder.Services.AddSingleton(sp => new PaymentGatewayStub(sp.GetRequiredService<IConfiguration>()["PayCodeBaseUrl"]!));
builder.Services.AddSingleton<IPetCareService, PetCareService>();

// Every registered contract interface is served as POST /{InterfaceName}/{MethodName}.
var contracts = builder.Services.Select(x => x.ServiceType)
    .Where(x => x.IsInterface && x.Assembly == typeof(IPetCareMemberDBService).Assembly)
    .ToDictionary(x => x.Name);
// A null naming policy writes property names as declared, and case-insensitive reading lets a body
// field such as code bind to Code.
var json = new JsonSerializerOptions { PropertyNamingPolicy = null, PropertyNameCaseInsensitive = true };

var app = builder.Build();
app.MapPost("/{service}/{method}", async (string service, string method, HttpContext context) => {
    var contract = contracts.GetValueOrDefault(service);
    var call = contract?.GetMethod(method);
    if (call == null) {
        return Results.NotFound();
    }
    try {
        var argument = await JsonSerializer.DeserializeAsync(context.Request.Body, call.GetParameters()[0].ParameterType, json);
        var task = (Task)call.Invoke(context.RequestServices.GetRequiredService(contract!), [argument])!;
        await task;
        // The result type is only known at run time, so the Result property of the completed
        // Task<T> is read by reflection; a null result is written as the JSON text null.
        return Results.Text(JsonSerializer.Serialize(task.GetType().GetProperty("Result")!.GetValue(task), json), "application/json");
    } catch (Exception e) {
        // An exception thrown before the method hands back its task arrives wrapped in
        // TargetInvocationException, so the inner one supplies the message; faults raised while
        // awaiting arrive unwrapped.
        var error = e is TargetInvocationException { InnerException: not null } ? e.InnerException : e;
        return Results.Json(new { Error = error.Message }, json, statusCode: StatusCodes.Status400BadRequest);
    }
});
app.Run();

/// <summary>
/// The start, visible to the tests' WebApplicationFactory.
/// </summary>
public partial class Program;
