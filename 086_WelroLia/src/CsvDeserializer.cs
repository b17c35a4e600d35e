/*
 * Reads records of type T from a CSV file with a header row, using invariant culture, and opens
 * the file only on first access to Reader. GetInfo returns CsvHelper's lazily read sequence, so it
 * must be enumerated before Dispose closes the reader.
 */
using CsvHelper;
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;

namespace WelroLia
{
    internal class CsvDeserializer<T> : IDisposable
    {
        private CsvReader? csv;
        private string? CsvFilePath { get; set; }
        private CsvReader Reader 
        { 
            get
            {
                if (csv == null)
                {
                    StreamReader r = File.OpenText(CsvFilePath!);
                    csv = new CsvReader(r, new CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture) { HasHeaderRecord = true });
                }
                return csv!;
            }
        }

        public CsvDeserializer(string path)
        {
            CsvFilePath = path;
        }

        public IEnumerable<T> GetInfo()
        {
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            return Reader.GetRecords<T>();
        }

        public void Dispose()
        {
            if (csv != null)
            {
                csv.Dispose();
            }
            // Clearing the field makes any later Reader access reopen the file from its start.
            csv = null;
        }
    }
}
