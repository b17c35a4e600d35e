/*
 * Reads typed rows from a headed CSV file using the invariant culture. The CsvReader opens on
 * first use and lives until Dispose, so records from ReadRecords must be fully enumerated before
 * disposing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using CsvHelper;
using CsvHelper.Configuration;
using Newtonsoft.Json.Linq;
using CsvHelper.Configuration.Attributes;
namespace CsvRecords
{
    internal class CsvRecordReader<T> : IDisposable
    {
        private CsvReader csv;
        private string CsvFilePath { get; set; }
        public CsvRecordReader(string filePath) { CsvFilePath = filePath; }
        private CsvReader Reader
        {
            get
            {
                // Created once on first access; Dispose nulls the field, so a later access reopens
                // the file from its start.
                if (csv == null) { csv = new CsvReader(File.OpenText(CsvFilePath), new CsvConfiguration(CultureInfo.InvariantCulture) { HasHeaderRecord = true }); }
                return csv;
            }
        }
        public IEnumerable<T> ReadRecords()
        {
            // Changes the calling thread's culture and does not restore it.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            return Reader.GetRecords<T>();
        }
        public void Dispose()
        {
            if (csv != null)
                csv.Dispose();
            csv = null;
        }
    }
} // namespace CsvRecords
