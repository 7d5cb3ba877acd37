using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.StaffManagement.BaseInfo;

/// <summary>
/// An area where staff work.
/// </summary>
public class WorkArea : AggregateRoot<Guid>
{
}
