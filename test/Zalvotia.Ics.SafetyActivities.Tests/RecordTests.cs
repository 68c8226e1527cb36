/*
 * Tests the activity record endpoints over HTTP, mostly with a client that sends no sign-in:
 * create, read, update, list, filter, page and Excel export. All tests in the class share one
 * factory and so one database, so each test filters on its own titles to keep other tests' records
 * out of its counts.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using MiniExcelLibs;
using Xunit;

namespace Zalvotia.Ics.SafetyActivities.Tests;

public class RecordTests(SafetyActivitiesFactory factory) : IClassFixture<SafetyActivitiesFactory>
{
    private const string Api = "/api/ics/safety-activities/";
    private readonly HttpClient _client = factory.CreateClient();

    /// <summary>
    /// Both name and title carry the text, so one body suits every kind, whichever field it reads
    /// back.
    /// </summary>
    private static object Body(string title) => new { name = title, title, content = "notes", activityTime = "2026-12-01T08:00:00" };

    private async Task<string> CreateAsync(string kind, string title)
    {
        var response = await _client.PostAsJsonAsync(Api + kind, Body(title));
        return (await response.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("id").GetString();
    }

    /// <summary>
    /// field names the property that holds the text for each kind: name for discs-category, title
    /// for the rest.
    /// </summary>
    [Theory]
    [InlineData("discs-category", "name")]
    [InlineData("tch-disc", "title")]
    [InlineData("team-training", "title")]
    [InlineData("edu-training", "title")]
    [InlineData("metting", "title")]
    [InlineData("special-activity", "title")]
    public async Task Record_is_created_read_updated_listed_and_deleted(string kind, string field)
    {
        var id = await CreateAsync(kind, "Ladder use");
        var url = $"{Api}{kind}/{id}";
        Assert.Equal("Ladder use", (await _client.GetFromJsonAsync<JsonElement>(url)).GetProperty(field).GetString());

        (await _client.PutAsJsonAsync(url, Body("Ladder safety"))).EnsureSuccessStatusCode();
        Assert.Equal("Ladder safety", (await _client.GetFromJsonAsync<JsonElement>(url)).GetProperty(field).GetString());
        Assert.Contains(id, await _client.GetStringAsync($"{Api}{kind}/list"));
        // Filter=safety matches the updated title, so the filtered page must still list the
        // record.
        Assert.Contains(id, await _client.GetStringAsync($"{Api}{kind}?Filter=safety"));

        (await _client.DeleteAsync(url)).EnsureSuccessStatusCode();
        Assert.Equal(HttpStatusCode.NotFound, (await _client.GetAsync(url)).StatusCode);
    }

    [Fact]
    public async Task Filter_keeps_matching_records_and_pages_through_them()
    {
        // Welding does not match Scaffold, so three of the four titles pass the filter.
        foreach (var title in new[] { "Scaffold A", "Scaffold B", "Scaffold C", "Welding" })
            await CreateAsync("team-training", title);

        var titles = new List<string>();
        for (var skip = 0; skip < 3; skip++)
        {
            // One record per page; skips 0 to 2 walk all three matches.
            var query = $"?Filter=Scaffold&SkipCount={skip}&MaxResultCount=1";
            var page = await _client.GetFromJsonAsync<JsonElement>(Api + "team-training" + query);
            Assert.Equal(3, page.GetProperty("totalCount").GetInt32());
            titles.Add(Assert.Single(page.GetProperty("items").EnumerateArray()).GetProperty("title").GetString());
            // The no-permission route with the same query must return exactly the same JSON.
            Assert.Equal(page.ToString(), (await _client.GetFromJsonAsync<JsonElement>(Api + "team-training/no-permission" + query)).ToString());
        }
        Assert.Equal(["Scaffold A", "Scaffold B", "Scaffold C"], titles.Order());
    }

    [Theory]
    [InlineData("tch-disc", "tch-discs-to-excel")]
    [InlineData("edu-training", "edu-trainings-to-excel")]
    [InlineData("metting", "mettings-to-excel")]
    public async Task Export_holds_the_filtered_records_and_downloads_once(string kind, string action)
    {
        foreach (var title in new[] { "Fire drill", "Fire exits", "Crane check" })
            await CreateAsync(kind, title);

        // Filter=Fire leaves out Crane check; the response names the temp file to fetch.
        var file = await _client.GetFromJsonAsync<JsonElement>($"{Api}{kind}/{action}?Filter=Fire");
        var url = "/api/safety-activities/file-manage/download-temp-file" +
            $"?FileToken={file.GetProperty("fileToken")}&FileName={file.GetProperty("fileName")}&FileType={file.GetProperty("fileType")}";
        var client = factory.SignedInClient();
        using var xlsx = new MemoryStream(await client.GetByteArrayAsync(url));

        // MiniExcel reads the sheet's rows into ActivityDtoBase by column header; only the two
        // Fire titles may appear.
        Assert.Equal(["Fire drill", "Fire exits"], xlsx.Query<ActivityDtoBase>().Select(r => r.Title).Order());
        // Export files are temp files, so a second download gives 404.
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync(url)).StatusCode);
    }
}
