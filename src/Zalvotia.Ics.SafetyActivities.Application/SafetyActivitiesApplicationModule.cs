/*
 * Application module; loading it brings in the contracts module first.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.SafetyActivities;

[DependsOn(typeof(SafetyActivitiesApplicationContractsModule))]
public class SafetyActivitiesApplicationModule : AbpModule;
