using System;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.StaffManagement.StaffManage;

/// <summary>
/// Repository of <see cref="StaffInOutRecord"/> records.
/// </summary>
public interface IStaffInOutRecordRepository : IRepository<StaffInOutRecord, Guid>
{
}
