using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;
using Zalvotia.Ics.SafetyActivities.BaseInfo;
using Zalvotia.Ics.SafetyActivities.Common;
using Zalvotia.Ics.SafetyActivities.EduTrainings;
using Zalvotia.Ics.SafetyActivities.Mettings;
using Zalvotia.Ics.SafetyActivities.SpecialActivities;
using Zalvotia.Ics.SafetyActivities.TchDiscs;
using Zalvotia.Ics.SafetyActivities.TeamTrainings;

namespace Zalvotia.Ics.SafetyActivities;

[DependsOn(typeof(SafetyActivitiesApplicationContractsModule))]
public class SafetyActivitiesApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddTransient<IDiscsCategoryAppService, DiscsCategoryAppService>();
        context.Services.AddTransient<ITchDiscAppService, TchDiscAppService>();
        context.Services.AddTransient<ITeamTrainingAppService, TeamTrainingAppService>();
        context.Services.AddTransient<IEduTrainingAppService, EduTrainingAppService>();
        context.Services.AddTransient<IMettingAppService, MettingAppService>();
        context.Services.AddTransient<ISpecialActivityAppService, SpecialActivityAppService>();
        context.Services.AddTransient<IStaffManagementAppService, StaffManagementAppService>();
    }
}
