/*
 * Checks that the common look-up endpoints answer from the staff data file: it writes the file
 * into a fresh factory's content root, starts the host and compares the names each list returns.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Xunit;

namespace Zalvotia.Ics.SafetyActivities.Tests;

public class StaffManagementTests
{
    [Fact]
    public async Task Look_ups_answer_from_the_data_file()
    {
        // Its own factory, not the class fixture, so the data file can be written before the first
        // CreateClient starts the host.
        using var factory = new SafetyActivitiesFactory();
        File.WriteAllText(Path.Combine(factory.ContentRoot, "staff-management.json"), """
            {"departmentCategories": [{"id": "11111111-1111-1111-1111-111111111111", "no": "PROD"}],
             "departments": [{"name": "Furnace", "departmentCategoryId": "11111111-1111-1111-1111-111111111111"}, {"name": "Finance"}],
             "posts": [{"name": "Operator"}], "staff": [{"name": "Li Wei"}], "teams": [{"name": "Shift A"}]}
            """);
        var client = factory.CreateClient();
        const string api = "/api/ics/safety-activities/common/";
        async Task<IEnumerable<string>> NamesAsync(string path) =>
            (await client.GetFromJsonAsync<JsonElement>(api + path)).GetProperty("items").EnumerateArray().Select(i => i.GetProperty("name").GetString());

        Assert.Equal(["Furnace", "Finance"], await NamesAsync("all-department-list"));
        // Finance has no departmentCategoryId and so keeps Guid.Empty, which is why only Furnace
        // matches this filtered list.
        Assert.Equal(["Furnace"], await NamesAsync("all-department-info-list?departmentCategoryId=11111111-1111-1111-1111-111111111111"));
        Assert.Equal(["Operator"], await NamesAsync("all-post-list"));
        Assert.Equal(["Li Wei"], await NamesAsync("all-staff-list"));
        Assert.Equal(["Shift A"], await NamesAsync("all-team-list"));
        Assert.Equal(Guid.Parse("11111111-1111-1111-1111-111111111111"), await client.GetFromJsonAsync<Guid>(api + "query-department-category-id-by-no?no=PROD"));
        // An unknown number gives Guid.Empty rather than an error.
        Assert.Equal(Guid.Empty, await client.GetFromJsonAsync<Guid>(api + "query-department-category-id-by-no?no=NONE"));
    }
}
