/*
 * Runs the staff management module on SQLite and checks what it registers, stores and maps.
 * StartAsync builds an ABP application from StaffManagementTestModule with in-memory configuration
 * and creates the schema; tests then work through InScopeAsync, where each call gets a new scope
 * and so a new scoped context. The Entities table drives the registration and mapping checks.
 * HostDbContext checks the model mapping without starting an application.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Xunit;
using Zalvotia.Ics.StaffManagement.BaseInfo;
using Zalvotia.Ics.StaffManagement.EntityFrameworkCore;
using Zalvotia.Ics.StaffManagement.StaffManage;

namespace Zalvotia.Ics.StaffManagement.Tests;

/// <summary>
/// The host module of the tests: the staff management module on SQLite.
/// </summary>
[DependsOn(typeof(StaffManagementEntityFrameworkCoreModule))]
public class StaffManagementTestModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Hands each context's connection string to SQLite; without this the options builder would
        // carry no database provider.
        Configure<AbpDbContextOptions>(options =>
            options.Configure(c => c.DbContextOptions.UseSqlite(c.ConnectionString)));
    }
}

/// <summary>
/// A host's own DbContext that maps the module's entities; a new model is built for each instance.
/// </summary>
public class HostDbContext(Action<StaffManagementModelBuilderConfigurationOptions>? optionsAction)
    : DbContext(new DbContextOptionsBuilder().UseSqlite("Data Source=:memory:").EnableServiceProviderCaching(false).Options)
{
    /// <summary>
    /// EF Core keeps a built model in its internal service provider, so turning that provider's
    /// caching off makes each instance build its own model and lets differently configured
    /// instances differ.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder builder) => builder.ConfigureStaffManagement(optionsAction);
}

public class StaffManagementTests
{
    /// <summary>
    /// Each entity with its repository interface, repository class and plural table name.
    /// </summary>
    private static readonly (Type Entity, Type Interface, Type Repository, string Table)[] Entities =
    [
        (typeof(CompanyInfo), typeof(ICompanyInfoRepository), typeof(CompanyInfoRepository), "CompanyInfos"),
        (typeof(DepartmentCategory), typeof(IDepartmentCategoryRepository), typeof(DepartmentCategoryRepository), "DepartmentCategories"),
        (typeof(DepartmentInfo), typeof(IDepartmentInfoRepository), typeof(DepartmentInfoRepository), "DepartmentInfos"),
        (typeof(Education), typeof(IEducationRepository), typeof(EducationRepository), "Educations"),
        (typeof(HasCardCategory), typeof(IHasCardCategoryRepository), typeof(HasCardCategoryRepository), "HasCardCategories"),
        (typeof(PostInfo), typeof(IPostInfoRepository), typeof(PostInfoRepository), "PostInfos"),
        (typeof(StaffCategory), typeof(IStaffCategoryRepository), typeof(StaffCategoryRepository), "StaffCategories"),
        (typeof(TeamInfo), typeof(ITeamInfoRepository), typeof(TeamInfoRepository), "TeamInfos"),
        (typeof(WorkArea), typeof(IWorkAreaRepository), typeof(WorkAreaRepository), "WorkAreas"),
        (typeof(StaffInfo), typeof(IStaffInfoRepository), typeof(StaffInfoRepository), "StaffInfos"),
        (typeof(StaffInOutRecord), typeof(IStaffInOutRecordRepository), typeof(StaffInOutRecordRepository), "StaffInOutRecords"),
    ];

    /// <summary>
    /// GetTempFileName creates a new empty file with a unique name, so each started application
    /// gets its own database; the Assert.Single checks on lists depend on this.
    /// </summary>
    private static string NewDatabase() => $"Data Source={Path.GetTempFileName()}";

    /// <summary>
    /// Starts the ABP application with the given connection strings (Default: a new SQLite file)
    /// and creates the schema.
    /// </summary>
    private static async Task<IAbpApplicationWithInternalServiceProvider> StartAsync(
        Dictionary<string, string?>? connectionStrings = null)
    {
        // Keys get the ConnectionStrings: prefix so GetConnectionString finds them; for example
        // ["StaffManagement"] = x becomes ConnectionStrings:StaffManagement = x.
        var settings = (connectionStrings ?? new() { ["Default"] = NewDatabase() })
            .ToDictionary(c => "ConnectionStrings:" + c.Key, c => c.Value);
        settings["Abp:Telemetry:IsEnabled"] = "false";
        // The configuration is replaced, so the context factory reads only these settings.
        var application = await AbpApplicationFactory.CreateAsync<StaffManagementTestModule>(options =>
            options.Services.ReplaceConfiguration(new ConfigurationBuilder().AddInMemoryCollection(settings).Build()));
        await application.InitializeAsync();
        // The context is scoped, so the schema is created from a scope of its own, which is
        // disposed on return.
        using var scope = application.ServiceProvider.CreateScope();
        await scope.ServiceProvider.GetRequiredService<StaffManagementDbContext>().Database.EnsureCreatedAsync();
        return application;
    }

    /// <summary>
    /// The scope must outlive the action's task, which is why the result is awaited here; returning
    /// the task directly would dispose the scope before the task finished.
    /// </summary>
    private static async Task<T> InScopeAsync<T>(IAbpApplication application, Func<IServiceProvider, Task<T>> action)
    {
        using var scope = application.ServiceProvider.CreateScope();
        return await action(scope.ServiceProvider);
    }

    [Fact]
    public async Task Module_registers_the_context_and_each_repository()
    {
        using var application = await StartAsync();
        using var scope = application.ServiceProvider.CreateScope();
        var services = scope.ServiceProvider;

        // The interface must resolve to the very same scoped instance, not a second context.
        Assert.Same(services.GetRequiredService<StaffManagementDbContext>(), services.GetRequiredService<IStaffManagementDbContext>());
        foreach (var (entity, repositoryInterface, repository, _) in Entities)
        {
            // Each repository must be reachable both by its own interface and by the generic
            // IRepository of its entity with a Guid key.
            Assert.IsType(repository, services.GetRequiredService(repositoryInterface));
            Assert.IsType(repository, services.GetRequiredService(typeof(IRepository<,>).MakeGenericType(entity, typeof(Guid))));
        }
    }

    [Fact]
    public async Task Records_of_every_kind_are_stored_and_read_back()
    {
        using var application = await StartAsync();
        await StoreAndReadAsync<CompanyInfo, ICompanyInfoRepository>(application);
        await StoreAndReadAsync<DepartmentCategory, IDepartmentCategoryRepository>(application);
        await StoreAndReadAsync<DepartmentInfo, IDepartmentInfoRepository>(application);
        await StoreAndReadAsync<Education, IEducationRepository>(application);
        await StoreAndReadAsync<HasCardCategory, IHasCardCategoryRepository>(application);
        await StoreAndReadAsync<PostInfo, IPostInfoRepository>(application);
        await StoreAndReadAsync<StaffCategory, IStaffCategoryRepository>(application);
        await StoreAndReadAsync<TeamInfo, ITeamInfoRepository>(application);
        await StoreAndReadAsync<WorkArea, IWorkAreaRepository>(application);
        await StoreAndReadAsync<StaffInfo, IStaffInfoRepository>(application);
        await StoreAndReadAsync<StaffInOutRecord, IStaffInOutRecordRepository>(application);

        // An unknown id makes GetAsync throw EntityNotFoundException rather than return null.
        await Assert.ThrowsAsync<EntityNotFoundException>(() => InScopeAsync(application,
            services => services.GetRequiredService<ICompanyInfoRepository>().GetAsync(Guid.NewGuid())));
    }

    private static async Task StoreAndReadAsync<TEntity, TRepository>(IAbpApplication application)
        where TEntity : AggregateRoot<Guid>, new()
        where TRepository : IRepository<TEntity, Guid>
    {
        // Insert, get and list each run in their own scope, so the reads come from new contexts
        // that query the database instead of handing back the instance tracked at insert.
        var stored = await InScopeAsync(application, services => services.GetRequiredService<TRepository>().InsertAsync(new TEntity()));

        var found = await InScopeAsync(application, services => services.GetRequiredService<TRepository>().GetAsync(stored.Id));
        var list = await InScopeAsync(application, services => services.GetRequiredService<TRepository>().GetListAsync());

        Assert.NotEqual(Guid.Empty, stored.Id);
        // The stamp is set when the entity is constructed, so equal stamps show that the stored
        // value was read back.
        Assert.Equal(stored.ConcurrencyStamp, found.ConcurrencyStamp);
        // Exactly one row is expected because each application starts on a new database file;
        // GetListAsync uses its default of no details here.
        Assert.Equal(stored.Id, Assert.Single(list).Id);
    }

    [Fact]
    public async Task Team_comes_back_with_its_staff_only_when_details_are_asked_for()
    {
        using var application = await StartAsync();
        var (fullId, emptyId) = await InScopeAsync(application, async services =>
        {
            var teams = services.GetRequiredService<ITeamInfoRepository>();
            // Adding the team makes EF Core track and insert the two new staff along with it.
            var full = await teams.InsertAsync(new TeamInfo { StaffInfos = { new StaffInfo(), new StaffInfo() } });
            var empty = await teams.InsertAsync(new TeamInfo());
            return (full.Id, empty.Id);
        });

        await InScopeAsync(application, async services =>
        {
            var teams = services.GetRequiredService<ITeamInfoRepository>();
            // GetAsync asks for details by default, so both staff are expected to load.
            Assert.Equal(2, (await teams.GetAsync(fullId)).StaffInfos.Count);
            // A team with no staff comes back with an empty collection, which is what the property
            // initializer starts with.
            Assert.Empty((await teams.GetAsync(emptyId)).StaffInfos);
            Assert.Equal(2, (await teams.WithDetailsAsync()).Single(t => t.Id == fullId).StaffInfos.Count);
            Assert.Equal(2, (await teams.GetListAsync(includeDetails: true)).Single(t => t.Id == fullId).StaffInfos.Count);
            return 0;
        });

        // A fresh scope is used because a context that had already loaded the staff would fill
        // StaffInfos by fix-up even without an include.
        await InScopeAsync(application, async services =>
        {
            var query = await services.GetRequiredService<ITeamInfoRepository>().GetQueryableAsync();
            Assert.Empty(query.IncludeDetails(false).Single(t => t.Id == fullId).StaffInfos);
            return 0;
        });
    }

    [Fact]
    public void ConfigureStaffManagement_maps_the_tables_with_the_prefix_and_schema_it_is_given()
    {
        // A null action leaves the defaults from StaffManagementDbProperties in place.
        var plain = new HostDbContext(null).Model;
        var changed = new HostDbContext(o => { o.TablePrefix = "Sm"; o.Schema = "staff"; }).Model;

        foreach (var (entity, _, _, table) in Entities)
        {
            // With the default empty prefix, CompanyInfo maps to "" + "CompanyInfos", which is
            // "CompanyInfos".
            Assert.Equal(StaffManagementDbProperties.DbTablePrefix + table, plain.FindEntityType(entity)!.GetTableName());
            Assert.Equal(StaffManagementDbProperties.DbSchema, plain.FindEntityType(entity)!.GetSchema());
            Assert.True(plain.FindEntityType(entity)!.FindProperty(nameof(AggregateRoot<Guid>.ConcurrencyStamp))!.IsConcurrencyToken);
            // With the prefix Sm, CompanyInfo maps to SmCompanyInfos in schema staff.
            Assert.Equal("Sm" + table, changed.FindEntityType(entity)!.GetTableName());
            Assert.Equal("staff", changed.FindEntityType(entity)!.GetSchema());
        }

        // A null model builder is rejected with ArgumentNullException.
        Assert.Throws<ArgumentNullException>(() => ((ModelBuilder)null!).ConfigureStaffManagement());
    }

    [Fact]
    public async Task Context_reads_the_StaffManagement_connection_string_and_else_Default()
    {
        var own = NewDatabase();
        var fallback = NewDatabase();

        // The named application has both strings and must use its own; the other has only Default
        // and must fall back to it.
        using var named = await StartAsync(new() { ["StaffManagement"] = own, ["Default"] = fallback });
        using var unnamed = await StartAsync(new() { ["Default"] = fallback });

        Assert.Equal(own, await ConnectionStringAsync(named));
        Assert.Equal(fallback, await ConnectionStringAsync(unnamed));
    }

    /// <summary>
    /// Reads the connection string the scoped context was built with; null comes back if the
    /// resolved service is not a DbContext.
    /// </summary>
    private static Task<string?> ConnectionStringAsync(IAbpApplication application) => InScopeAsync(application,
        services => Task.FromResult(services.GetRequiredService<IStaffManagementDbContext>() is DbContext context
            ? context.Database.GetConnectionString() : null));
}
