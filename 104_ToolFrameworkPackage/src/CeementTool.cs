/*
 * Turns a tool run into an XML payload and passes its text to an event logger. A test result is
 * first converted into a HistoryRecord, with its metadata captured as JSON and, for failures, a
 * failure id and error code taken from WarrantyGenerator. The payload then gets system fields from
 * CeementInfo, the two failure fields when the run failed, and one attribute per metadata property
 * marked with CeementAttribute. Errors while logging are swallowed.
 */
using System;
using System.Linq;
using System.Xml.Linq;

using ToolFrameworkPackage;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ToolFrameworkPackage.Ceement;

namespace ToolFrameworkPackage
{
    public class CeementTool
    {
        private ISystemInfo systemInfo;

        private ICeementSystem ceementSystem;

        private CeementTool()
        {
        }

        public CeementTool(ISystemInfo systemInfo)
        {
            this.systemInfo = systemInfo;
            // The cast yields null when systemInfo does not implement ICeementSystem, and that
            // null is what CeementInfo receives below.
            ceementSystem = systemInfo as ICeementSystem;
        }

        public void RaiseEvent(ITestResult result)
        {
            HistoryRecord record = GetHistoryRecord(result);

            XDocument xmlDoc = GetCEEmentXmlDocument(record);
            RaiseEvent(xmlDoc.ToString());
        }

        public void RaiseEvent(HistoryRecord record)
        {
            XDocument xmlDoc = GetCEEmentXmlDocument(record);
            RaiseEvent(xmlDoc.ToString());
        }

        private void RaiseEvent(string xml)
        {
            // Any failure while creating the logger or writing the entry is discarded, so a
            // logging problem is not reported to the code that raised the event.
            try
            {
                EventLogger eventLogger = new EventLogger(@"IXVEVO Diagnostics");
                eventLogger.Information(@"CEEment", 0x86, ((object)@"CEEment result"), ((object)xml));
            }
            catch (Exception)
            {
            }
        }

        public XDocument GetCEEmentXmlDocument(HistoryRecord record)
        {
            XDocument xmlDoc = new XDocument(new XElement(((XName)@"payload")));
            // The single element is tagged name "Application", type "Description" and sequence-id
            // "1". The fields and metadata below are attached to it before it joins the payload.
            XElement mainElement = new XElement(((XName)@"element"), ((object)new XAttribute(((XName)@"name"), ((object)@"Application"))), ((object)new XAttribute(((XName)@"type"), ((object)@"Description"))), ((object)new XAttribute(((XName)@"sequence-id"), ((object)@"1"))));

            CeementInfo ceementInfo = new CeementInfo(ceementSystem);
            ceementInfo.StartTime = record.StartTime;
            ceementInfo.EndTime = record.StopTime;
            ceementInfo.AddToElement(mainElement, "ApplicationName");
            ceementInfo.AddToElement(mainElement, "ApplicationVersion");
            ceementInfo.AddToElement(mainElement, "ApplicationType");
            ceementInfo.AddToElement(mainElement, "ApplicationRuntime");
            ceementInfo.AddToElement(mainElement, "BiosReleaseDate");
            ceementInfo.AddToElement(mainElement, "BiosVersion");
            ceementInfo.AddToElement(mainElement, "FeatureByte");
            ceementInfo.AddToElement(mainElement, "KBCVersion");
            ceementInfo.AddToElement(mainElement, "Language");
            ceementInfo.AddToElement(mainElement, "Model");
            ceementInfo.AddToElement(mainElement, "SATAMode");
            ceementInfo.AddToElement(mainElement, "SerialNumber");
            ceementInfo.AddToElement(mainElement, "Sku");
            ceementInfo.AddToElement(mainElement, "SequenceStartTime");
            // ErrorCode and FailureId are added only for failed runs. They come from the record,
            // which leaves them unset when no valid failure id was generated.
            if (record.Result == State.Failed)
            {
                ceementInfo.ErrorCode = record.ErrorCode;
                ceementInfo.FailureId = record.FailureId;
                ceementInfo.AddToElement(mainElement, "ErrorCode");
                ceementInfo.AddToElement(mainElement, "FailureId");
            }

            AddMetaDataToElement(mainElement, record);

            // The payload was just created with no element children, so LastOrDefault is null here
            // and the main element goes directly under payload. The else branch would append after
            // an existing element.
            var lastElement = xmlDoc.Element(("payload")).Elements(("element")).LastOrDefault();
            if (lastElement == null)
            {
                xmlDoc.Element(("payload")).Add(mainElement);
            }
            else
            {
                lastElement.AddAfterSelf(mainElement);
            }

            return xmlDoc;
        }

        private void AddMetaDataToElement(XElement element, HistoryRecord record)
        {
            // Records without metadata get no extra attributes.
            if (record.MetaData == null)
            {
                return;
            }

            object meta = null;

            // Metadata stored as a JObject is rebuilt as its recorded MetaDataType, but only when
            // that type implements IResultMetaData. TypeNameHandling.None keeps any embedded $type
            // names from choosing the type.
            if (record.MetaData.GetType() == typeof(JObject))
            {
                if (record.MetaDataType != null && typeof(IResultMetaData).IsAssignableFrom(record.MetaDataType))
                {
                    meta = ((JToken)record.MetaData).ToObject(record.MetaDataType, new JsonSerializer() { TypeNameHandling = TypeNameHandling.None });
                }
            }
            else
            {
                // Any other object is used as it is, and it must itself implement IResultMetaData
                // to contribute attributes.
                meta = record.MetaData;
            }

            if (meta == null)
            {
                return;
            }

            var resultMetaData = meta as IResultMetaData;
            if (resultMetaData == null)
            {
                return;
            }

            // ReSharper disable once PossibleNullReferenceException
            foreach (var prop in resultMetaData.GetType().GetProperties())
            {
                if (prop.GetCustomAttributesData().Count(a => a.AttributeType.Name.Equals("CeementAttribute")) > 0)
                {
                    var ceementAttribute = prop.GetCustomAttributes(typeof(CeementAttribute), false).FirstOrDefault() as CeementAttribute;

                    var key = ceementAttribute.Key.ToString();
                    if (!string.IsNullOrEmpty(key))
                    {
                        // A failure while reading or adding one property is discarded, so the
                        // remaining properties are still processed.
                        try
                        {
                            var value = prop.GetValue(resultMetaData, null)?.ToString();
                            // Null or empty values are skipped, so the payload has no blank
                            // attributes.
                            if (string.IsNullOrEmpty(value))
                            {
                                continue;
                            }

                            element.Add(AddAttribute(key, value));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        private XElement AddAttribute(string name, string value)
        {
            // Produces an element of the form <attribute name="key" value="value"/>.
            return new XElement(((XName)@"attribute"), ((object)new XAttribute(((XName)@"name"), ((object)name))), ((object)new XAttribute(((XName)@"value"), ((object)value))));
        }

        private HistoryRecord GetHistoryRecord(ITestResult result)
        {
            HistoryRecord record = new HistoryRecord()
            {
                ToolName = result.ToolName,
                Id = result.Id,
                ToolVersion = result.ToolVersion,
                StartTime = result.StartTime,
                StopTime = result.EndTime,
                Result = result.ExecutionState,
                LogData = result.LogData,
                Instance = result.Instance,
                ApplicationStartTime = systemInfo.ApplicationStartTime,
                ExecutableVersion = systemInfo.ApplicationVersion.ToString()
            };

            if (result.MetaData == null)
            {
                return record;
            }

            // Metadata is stored as a JObject carrying $type names with short assembly names.
            // MetaDataType keeps the runtime type so AddMetaDataToElement can rebuild it.
            record.MetaData = JObject.FromObject(result.MetaData, new JsonSerializer() { TypeNameHandling = TypeNameHandling.Objects, TypeNameAssemblyFormatHandling = TypeNameAssemblyFormatHandling.Simple });
            record.MetaDataType = result.MetaData.GetType();

            // Successful runs return here with their metadata but without ErrorCode or FailureId.
            if (result.ExecutionState != State.Failed)
            {
                return record;
            }

            // Convert.ToUInt32 throws if ToolError is negative or cannot be converted, and that
            // exception propagates out of RaiseEvent before any XML is built.
            var error = Convert.ToUInt32(result.MetaData.ToolError);

            var generator = new WarrantyGenerator(result.Id, error, systemInfo.SerialNumber, null, result.StartTime);
            // Only a valid generator supplies values; otherwise FailureId and ErrorCode stay
            // unset.
            if (generator.IsValid)
            {
                record.FailureId = generator.ToString();
                record.ErrorCode = generator.ErrorCode;
            }

            return record;
        }
    }
}
