using Zalvotia.Ics.SafetyActivities.Localization;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Localization;
using Volo.Abp.Reflection;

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
