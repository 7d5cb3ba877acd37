using System;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.StaffManagement.BaseInfo;

/// <summary>
/// Repository of <see cref="CompanyInfo"/> records.
/// </summary>
public interface ICompanyInfoRepository : IRepository<CompanyInfo, Guid>
{
}
