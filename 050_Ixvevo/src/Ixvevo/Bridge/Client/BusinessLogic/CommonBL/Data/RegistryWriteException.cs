/*
 * Exception for a failed registry write; its message is always the same fixed text.
 */
using System;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Data
{
    public class RegistryWriteException : Exception
    {
        public override string Message => "Registry write exception";
    }
}
