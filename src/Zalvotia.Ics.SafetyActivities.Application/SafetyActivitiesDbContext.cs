/*
 * Exposes one table per entity type to EF Core. The CRUD base class reaches them through Set with
 * the entity type, not through these properties.
 */
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.SafetyActivities;

public class SafetyActivitiesDbContext(DbContextOptions<SafetyActivitiesDbContext> options) : DbContext(options)
{
    public DbSet<DiscsCategory> DiscsCategories { get; set; }
    public DbSet<TchDisc> TchDiscs { get; set; }
    public DbSet<TeamTraining> TeamTrainings { get; set; }
    public DbSet<EduTraining> EduTrainings { get; set; }
    public DbSet<Metting> Mettings { get; set; }
    public DbSet<SpecialActivity> SpecialActivities { get; set; }
}
