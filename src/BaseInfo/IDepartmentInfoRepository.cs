using System;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.StaffManagement.BaseInfo;

/// <summary>
/// Repository of <see cref="DepartmentInfo"/> records.
/// </summary>
public interface IDepartmentInfoRepository : IRepository<DepartmentInfo, Guid>
{
}
