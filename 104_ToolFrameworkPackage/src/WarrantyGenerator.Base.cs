/*
 * Carries an error code and a validity flag, which callers check before copying the code and the
 * generator's string form into a record.
 */
using System;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Collections.Concurrent;

namespace ToolFrameworkPackage
{
    internal class WarrantyGenerator
    {
        public string ErrorCode { get; set; }

        public bool IsValid { get; set; }

        public WarrantyGenerator(Guid id, uint testError, string serial, string startDate = null, DateTime? testDate = null, uint? failureCode = null)
        {
        }
    }
}
