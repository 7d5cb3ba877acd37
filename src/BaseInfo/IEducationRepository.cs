using System;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.StaffManagement.BaseInfo;

/// <summary>
/// Repository of <see cref="Education"/> records.
/// </summary>
public interface IEducationRepository : IRepository<Education, Guid>
{
}
