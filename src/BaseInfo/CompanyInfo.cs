using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.StaffManagement.BaseInfo;

/// <summary>
/// The company.
/// </summary>
public class CompanyInfo : AggregateRoot<Guid>
{
}
