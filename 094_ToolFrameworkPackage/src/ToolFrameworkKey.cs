/*
 * Key made of a tool Guid, a sequence and an instance; equality checks all three, while only Id
 * feeds the hash.
 */
using System;

namespace ToolFrameworkPackage
{
    public class ToolFrameworkKey : IToolFrameworkKey
    {
        public string Instance { get; } = string.Empty;

        /// <summary>
        /// With the defaults, new ToolFrameworkKey(id) equals new ToolFrameworkKey(id, 0, "").
        /// </summary>
        public ToolFrameworkKey(Guid id, int sequence = 0, string instance = "")
        {
            Id       = id;
            Sequence = sequence;
            Instance = instance;
        }

        public Guid Id { get; }

        public int Sequence { get; }

        /// <summary>
        /// Keys that differ only in Sequence or Instance hash alike yet compare unequal, so a
        /// dictionary still tells them apart through Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var toolContext = obj as ToolFrameworkKey;
            if (toolContext == null)
            {
                return false;
            }

            return Equals(toolContext);
        }

        public bool Equals(ToolFrameworkKey obj)
        {
            return obj != null && obj.Id == Id && Sequence == obj.Sequence && obj.Instance == Instance;
        }
    }
}
