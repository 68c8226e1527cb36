// Stand-in for the staff-management module of the Zalvotia.Ics product, which cannot be had here:
// its DTOs, and its data read from the JSON file named by the setting StaffManagement:DataFile.
using System.Text.Json;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Zalvotia.Ics.StaffManagement.BaseInfo.Dtos;
using Zalvotia.Ics.StaffManagement.StaffManage.Dtos;

namespace Zalvotia.Ics.StaffManagement.BaseInfo.Dtos
{
    /// <summary>
    /// Load joins the setting to the content root (Path.Combine keeps a rooted setting as it is)
    /// and uses web options, so camelCase JSON names fill these properties.
    /// </summary>
    public class DepartmentCategoryDto
    {
        public Guid Id { get; set; }
        public string No { get; set; }
    }

    public class DepartmentInfoDto
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public Guid DepartmentCategoryId { get; set; }
    }

    public class PostInfoDto
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }

    public class TeamInfoDto
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }
}

namespace Zalvotia.Ics.StaffManagement.StaffManage.Dtos
{
    public class StaffInfoDto
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }
}

namespace Zalvotia.Ics.StaffManagement
{
    public class StaffManagementData
    {
        public List<DepartmentCategoryDto> DepartmentCategories { get; set; } = [];
        public List<DepartmentInfoDto> Departments { get; set; } = [];
        public List<PostInfoDto> Posts { get; set; } = [];
        public List<StaffInfoDto> Staff { get; set; } = [];
        public List<TeamInfoDto> Teams { get; set; } = [];

        public static StaffManagementData Load(IConfiguration configuration, IHostEnvironment environment)
        {
            var path = Path.Combine(environment.ContentRootPath, configuration["StaffManagement:DataFile"]);
            return JsonSerializer.Deserialize<StaffManagementData>(File.ReadAllText(path), JsonSerializerOptions.Web);
        }
    }
}
