/*
 * Key contract made of a Guid and an instance name that redeclares Equals and GetHashCode.
 */
using System;

namespace ToolFrameworkPackage;

public interface IToolContextKey
{
    Guid Id { get;  }

    string Instance { get; }

    bool Equals(object obj);

    int GetHashCode();
}
