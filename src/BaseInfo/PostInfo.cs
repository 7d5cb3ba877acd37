using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.StaffManagement.BaseInfo;

/// <summary>
/// A post that staff hold.
/// </summary>
public class PostInfo : AggregateRoot<Guid>
{
}
