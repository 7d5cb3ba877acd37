using System;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.StaffManagement.BaseInfo;

/// <summary>
/// Repository of <see cref="DepartmentCategory"/> records.
/// </summary>
public interface IDepartmentCategoryRepository : IRepository<DepartmentCategory, Guid>
{
}
