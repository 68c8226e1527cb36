/*
 * Fields shared by every activity DTO, and the paged list input with an optional text filter.
 */
namespace Zalvotia.Ics.SafetyActivities;

public class ActivityDtoBase
{
    public string Title { get; set; }
    public string Content { get; set; }
    public DateTime ActivityTime { get; set; }
}

public class SafetyActivitiesGetListInput : PagedResultRequestDto
{
    public string Filter { get; set; }
}
