using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.StaffManagement.BaseInfo;

/// <summary>
/// A category of staff cards.
/// </summary>
public class HasCardCategory : AggregateRoot<Guid>
{
}
