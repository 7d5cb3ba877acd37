using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.StaffManagement.BaseInfo;

/// <summary>
/// A category of departments.
/// </summary>
public class DepartmentCategory : AggregateRoot<Guid>
{
}
