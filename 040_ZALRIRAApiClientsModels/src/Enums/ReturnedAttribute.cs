/*
 * Field-only attribute that carries a ReturnedWhen value for the field it marks.
 */
using System;

namespace ZALRIRA.ApiClients.Models.Enums
{
    [AttributeUsage(AttributeTargets.Field)]
    internal class ReturnedAttribute : Attribute
    {
        /// <summary>
        /// Defaults to Always, the enum's zero value, when not set.
        /// </summary>
        public ReturnedWhen When { get; set; }
    }
}
