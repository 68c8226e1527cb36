/*
 * Base class for this module's controllers; it points the inherited localizer at
 * SafetyActivitiesResource.
 */
using Zalvotia.Ics.SafetyActivities.Localization;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Localization;

namespace Zalvotia.Ics.SafetyActivities
{
    public abstract class SafetyActivitiesController : AbpController
    {
        protected SafetyActivitiesController()
        {
            LocalizationResource = typeof(SafetyActivitiesResource);
        }
    }
}
