/*
 * Like IToolContextKey, but with a Sequence number added to the key parts.
 */
using System;

namespace ToolFrameworkPackage;

public interface IToolFrameworkKey
{
    Guid Id { get;  }

    string Instance { get; }

    int Sequence { get; }

    bool Equals(object obj);

    int  GetHashCode();
}
