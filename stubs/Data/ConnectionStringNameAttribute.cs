// Stand-in for ABP's Volo.Abp.Data package, which the registry here does not serve.
using System;

namespace Volo.Abp.Data;

/// <summary>
/// Names the connection string that a DbContext reads from the ConnectionStrings configuration.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
public class ConnectionStringNameAttribute : Attribute
{
    public string Name { get; }

    public ConnectionStringNameAttribute(string name)
    {
        Name = name;
    }
}
