using System;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.StaffManagement.BaseInfo;

/// <summary>
/// Repository of <see cref="WorkArea"/> records.
/// </summary>
public interface IWorkAreaRepository : IRepository<WorkArea, Guid>
{
}
