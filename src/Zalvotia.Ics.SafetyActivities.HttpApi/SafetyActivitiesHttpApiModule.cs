/*
 * ABP module for the HTTP API layer. Before services are built, it registers this assembly with
 * MVC as an application part so its controllers are found. It then makes the module's localization
 * resource extend the ABP UI resource.
 */
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Localization.Resources.AbpUi;
using Zalvotia.Ics.SafetyActivities.Localization;
using Volo.Abp.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;

namespace Zalvotia.Ics.SafetyActivities
{
    [DependsOn(
        typeof(SafetyActivitiesApplicationContractsModule),
        typeof(AbpAspNetCoreMvcModule))]
    public class SafetyActivitiesHttpApiModule : AbpModule
    {
        public override void PreConfigureServices(ServiceConfigurationContext context)
        {
            PreConfigure<IMvcBuilder>(mvcBuilder =>
            {
                // The IfNotExists form keeps the assembly from being added twice.
                mvcBuilder.AddApplicationPartIfNotExists(typeof(SafetyActivitiesHttpApiModule).Assembly);
            });
        }
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            // With this base type, keys missing from SafetyActivitiesResource fall back to
            // AbpUiResource.
            Configure<AbpLocalizationOptions>(options =>
            {
                options.Resources
                    .Get<SafetyActivitiesResource>()
                    .AddBaseTypes(typeof(AbpUiResource));
            });
        }
    }
}
