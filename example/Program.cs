using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Zalvotia.Ics.StaffManagement.BaseInfo;
using Zalvotia.Ics.StaffManagement.EntityFrameworkCore;
using Zalvotia.Ics.StaffManagement.StaffManage;

// The host's part: start the module on SQLite, create the schema, store records, read a team back.
using var application = await AbpApplicationFactory.CreateAsync<ExampleHostModule>(
    options => options.Configuration.BasePath = AppContext.BaseDirectory);
await application.InitializeAsync();

Guid teamId;
using (var scope = application.ServiceProvider.CreateScope())
{
    await scope.ServiceProvider.GetRequiredService<StaffManagementDbContext>().Database.EnsureCreatedAsync();
    await scope.ServiceProvider.GetRequiredService<ICompanyInfoRepository>().InsertAsync(new CompanyInfo());
    var team = new TeamInfo { StaffInfos = { new StaffInfo(), new StaffInfo() } };
    teamId = (await scope.ServiceProvider.GetRequiredService<ITeamInfoRepository>().InsertAsync(team)).Id;
}

using (var scope = application.ServiceProvider.CreateScope())
{
    var team = await scope.ServiceProvider.GetRequiredService<ITeamInfoRepository>().GetAsync(teamId);
    Console.WriteLine($"Team {team.Id} came back with {team.StaffInfos.Count} staff.");
}

await application.ShutdownAsync();

/// <summary>
/// The host module: depends on the staff management module and points its context at SQLite.
/// </summary>
[DependsOn(typeof(StaffManagementEntityFrameworkCoreModule))]
public class ExampleHostModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpDbContextOptions>(options =>
            options.Configure(c => c.DbContextOptions.UseSqlite(c.ConnectionString)));
    }
}
