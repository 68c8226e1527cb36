/*
 * Startup module whose dependencies pull in the application and HTTP API modules.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.SafetyActivities;

[DependsOn(
    typeof(SafetyActivitiesApplicationModule),
    typeof(SafetyActivitiesHttpApiModule))]
public class SafetyActivitiesHttpApiHostModule : AbpModule;
