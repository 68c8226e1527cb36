/*
 * Hosts the app under test in a new temporary content root per factory, with its database file and
 * staff data file placed there.
 */
using System.Net.Http.Headers;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;

namespace Zalvotia.Ics.SafetyActivities.Tests;

public class SafetyActivitiesFactory : WebApplicationFactory<Program>
{
    public string ContentRoot { get; } = Directory.CreateTempSubdirectory().FullName;

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseContentRoot(ContentRoot)
            .UseSetting("ConnectionStrings:Default", "Data Source=" + Path.Combine(ContentRoot, "test.db"))
            .UseSetting("StaffManagement:DataFile", Path.Combine(ContentRoot, "staff-management.json"));
    }

    public HttpClient SignedInClient()
    {
        var client = CreateClient();
        // Every request from this client carries the header "Bearer tester".
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", "tester");
        return client;
    }
}
