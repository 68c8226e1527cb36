/*
 * Registers the module tree, a SQLite SafetyActivitiesDbContext built from the Default connection
 * string and a Bearer scheme. It creates the schema, then serves controllers behind authentication
 * and authorization.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.EntityFrameworkCore;
using Stubs;
using Zalvotia.Ics.SafetyActivities;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<SafetyActivitiesHttpApiHostModule>();
builder.Services.AddDbContext<SafetyActivitiesDbContext>(options => options.UseSqlite(builder.Configuration.GetConnectionString("Default")));
builder.Services.AddAuthentication("Bearer").AddScheme<AuthenticationSchemeOptions, BearerSignInStandIn>("Bearer", null);

var app = builder.Build();
using (var scope = app.Services.CreateScope())
{
    // EnsureCreated builds tables only for a new database and never alters an existing schema.
    scope.ServiceProvider.GetRequiredService<SafetyActivitiesDbContext>().Database.EnsureCreated();
}
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();
app.Run();
