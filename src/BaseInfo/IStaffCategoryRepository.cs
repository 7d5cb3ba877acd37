using System;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.StaffManagement.BaseInfo;

/// <summary>
/// Repository of <see cref="StaffCategory"/> records.
/// </summary>
public interface IStaffCategoryRepository : IRepository<StaffCategory, Guid>
{
}
