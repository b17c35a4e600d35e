/*
 * Supplies two static helpers for the StateData code: the product folder name used in its registry
 * paths, and JSON serialization of data-contract objects.
 */
using System;
using System.Web;
using System.Linq;
using System.Text;
using System.Windows;
using System.Security.Cryptography;
using System.Runtime.Serialization.Json;
using IXVEVO.SupportFramework.Common.Utilities;

namespace IXVEVO.OCF.StateData
{
    internal class Helpers
    {
        #region Platform and Os methods

        /// <summary>
        /// Picks one of two folder names by a version check; both registry paths in
        /// StateDataHandler are built from it.
        /// </summary>
        public static string GetHPPath()
        {
            // IXVEVO Active Support Library is renamed to IXVEVO Support Assistant since version 9
            return (DORDALIOCommon.IsDORDALIO9OrHigher) ? "IXVEVO" : "MellaDor";
        }

        #endregion

        public static string ToJson<T>(T value, Encoding encoding)
        {
            string json = null;
            try
            {
                var serializer = new DataContractJsonSerializer(typeof(T));

                using (var stream = new System.IO.MemoryStream())
                {
                    // The writer is disposed before the stream is read so that all serialized
                    // bytes are flushed, and the bytes are then decoded with the same encoding.
                    // Any failure is logged and null is returned.
                    using (var writer = JsonReaderWriterFactory.CreateJsonWriter(stream, encoding))
                    {
                        serializer.WriteObject(writer, value);
                    }

                    json = encoding.GetString(stream.ToArray());
                }
            }
            catch (Exception e)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage($"Exception on ToJson() => {e.Message}");
                }
            }

            return json;
        }
    }
}
