using System;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.StaffManagement.BaseInfo;

/// <summary>
/// Repository of <see cref="HasCardCategory"/> records.
/// </summary>
public interface IHasCardCategoryRepository : IRepository<HasCardCategory, Guid>
{
}
