using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.StaffManagement.StaffManage;

/// <summary>
/// A member of staff.
/// </summary>
public class StaffInfo : AggregateRoot<Guid>
{
}
