/*
 * Declares the contracts module with no configuration of its own.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.SafetyActivities;

public class SafetyActivitiesApplicationContractsModule : AbpModule;
