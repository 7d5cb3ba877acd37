using System;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.StaffManagement.StaffManage;

/// <summary>
/// Repository of <see cref="StaffInfo"/> records.
/// </summary>
public interface IStaffInfoRepository : IRepository<StaffInfo, Guid>
{
}
