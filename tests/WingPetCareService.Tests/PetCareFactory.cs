using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;

namespace WingPetCareService.Tests;

/// <summary>
/// Starts the real Program over a fresh database file of its own.
/// </summary>
public class PetCareFactory : WebApplicationFactory<Program> {
    private readonly string _database = Path.Combine(Path.GetTempPath(), $"petcare-test-{Guid.NewGuid():N}.db");

    protected override void ConfigureWebHost(IWebHostBuilder builder) => builder.UseSetting("Database", _database);

    public T Get<T>() where T : notnull => Services.GetRequiredService<T>();

    protected override void Dispose(bool disposing) {
        base.Dispose(disposing);
        File.Delete(_database);
    }
}
