using System;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.StaffManagement.BaseInfo;

/// <summary>
/// Repository of <see cref="PostInfo"/> records.
/// </summary>
public interface IPostInfoRepository : IRepository<PostInfo, Guid>
{
}
