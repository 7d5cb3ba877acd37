using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.StaffManagement.BaseInfo;

/// <summary>
/// A department.
/// </summary>
public class DepartmentInfo : AggregateRoot<Guid>
{
}
