/*
 * Key that pairs a tool Guid with an instance name; equality checks both parts, but the hash uses
 * Id alone.
 */
using System;

namespace ToolFrameworkPackage
{
    public class ToolContextKey : IToolContextKey
    {
        public string Instance { get; } = string.Empty;

        public ToolContextKey(Guid id, string instance)
        {
            Id       = id;
            Instance = instance;
        }

        public Guid Id { get; }

        /// <summary>
        /// Hashing only Id keeps equal keys hashing alike. Keys for instances "A" and "B" of one Id
        /// share a hash but still compare unequal.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var toolContext = obj as ToolContextKey;
            if (toolContext == null)
            {
                return false;
            }

            return Equals(toolContext);
        }

        public bool Equals(ToolContextKey obj)
        {
            // Instance is compared with the string == operator, so two keys whose instances are
            // both null match.
            return obj != null && obj.Id == Id && obj.Instance == Instance;
        }
    }
}
