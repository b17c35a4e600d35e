/*
 * Returns an empty pass id for any Guid.
 */
using Interfaces;
using System;

namespace Fakes
{
    public class PassId : IPassId
    {
        public string GetPassId(Guid id)
        {
            return "";
        }
    }
}
