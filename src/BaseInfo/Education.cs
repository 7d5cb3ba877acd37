using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.StaffManagement.BaseInfo;

/// <summary>
/// A level of education.
/// </summary>
public class Education : AggregateRoot<Guid>
{
}
