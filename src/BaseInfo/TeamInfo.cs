using System;
using System.Collections.Generic;
using Volo.Abp.Domain.Entities;
using Zalvotia.Ics.StaffManagement.StaffManage;

namespace Zalvotia.Ics.StaffManagement.BaseInfo;

/// <summary>
/// A team, with the staff in it.
/// </summary>
public class TeamInfo : AggregateRoot<Guid>
{
    public virtual ICollection<StaffInfo> StaffInfos { get; set; } = new List<StaffInfo>();
}
