using Volo.Abp.Modularity;

namespace Zalvotia.Ics.StaffManagement;

/// <summary>
/// The domain module: the entities and their repository interfaces.
/// </summary>
public class StaffManagementDomainModule : AbpModule
{
}
