/*
 * Defines the stored records. Every entity gets a new Guid Id when constructed, the activity kinds
 * share title, content and time, and TchDisc also holds a DiscsCategoryId.
 */
namespace Zalvotia.Ics.SafetyActivities;

public abstract class SafetyActivitiesEntity
{
    public Guid Id { get; set; } = Guid.NewGuid();
}

public abstract class ActivityEntity : SafetyActivitiesEntity
{
    public string Title { get; set; }
    public string Content { get; set; }
    public DateTime ActivityTime { get; set; }
}

public class DiscsCategory : SafetyActivitiesEntity
{
    public string Name { get; set; }
}

public class TchDisc : ActivityEntity
{
    public Guid DiscsCategoryId { get; set; }
}

public class TeamTraining : ActivityEntity;

public class EduTraining : ActivityEntity;

public class Metting : ActivityEntity;

public class SpecialActivity : ActivityEntity;
