using System;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.StaffManagement.BaseInfo;

/// <summary>
/// Repository of <see cref="TeamInfo"/> records.
/// </summary>
public interface ITeamInfoRepository : IRepository<TeamInfo, Guid>
{
}
