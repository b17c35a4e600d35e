/*
 * A flat result record for one tool run. It holds the tool's name and version, numeric result
 * codes, formatted text and failure identifiers, plus one property per data kind (storage, battery
 * and others). These properties are plain auto-properties. The reference-typed ones stay null
 * until assigned, and Id stays Guid.Empty until assigned.
 */
using System;
using System.Collections.Generic;
using ToolFrameworkPackage;
using SureCheckApi.Models;

namespace SureCheckApi.Models
{
    public class StateDataResult
    {
        public string ErrorCode { get; set; }
        public string FailureId { get; set; }
        public string FormattedResult { get; set; }
        public Guid Id { get; set; }

        public State Result { get; set; }
        public int ResultCode { get; set; }
        public int ResultType { get; set; }
        public string ToolName { get; set; }
        public string ToolVersion { get; set; }

        /// <summary>
        /// DSTData and BatteryData are the summary types defined alongside; a result need not fill
        /// every one of these slots.
        /// </summary>
        public DSTData DSTData { get; set; }
        public BatteryData BatteryData { get; set; }
        public CPUData CPUData { get; set; }
        public NetData NetData { get; set; }
        public DiskReadData DiskReadData { get; set; }
        public CdmVideoDiagData CdmVideoDiagData { get; set; }
        public AcAdapterData AcAdapterData { get; set; }

        public string MetaData { get; set; }
        public List<string> Instances{ get; set; }
    }
}
