using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.StaffManagement.BaseInfo;

/// <summary>
/// A category of staff.
/// </summary>
public class StaffCategory : AggregateRoot<Guid>
{
}
