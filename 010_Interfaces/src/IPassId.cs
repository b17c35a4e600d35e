/*
 * Produces a pass ID string from a Guid.
 */
using System;

namespace Interfaces
{
    public interface IPassId
    {
        string GetPassId(Guid id);
    }
}
