using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.StaffManagement.StaffManage;

/// <summary>
/// A record of a member of staff coming in or going out.
/// </summary>
public class StaffInOutRecord : AggregateRoot<Guid>
{
}
