/*
 * Defines message-type codes for a sensation service, a report builder and sensor reference data
 * in a Messages namespace, repeats two of those enums in shorter form in a Commands namespace, and
 * adds a global enum of data kinds. Members that share a name carry the same number in both
 * namespaces, so casting a Commands value to its Messages counterpart keeps its meaning. The
 * reverse cast keeps its meaning only for the numbers that Commands lists. Each OriginalName
 * attribute supplies the schema name for Google.Protobuf reflection and JSON.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
namespace Sensation.Messages {
/// <summary>
/// Numbers 8 to 11 exist only here, because the Commands copy stops at TestResult (7); an unset
/// field reads as GetDutSettings.
/// </summary>
public enum SensationMessageTypes {
  [global::Google.Protobuf.Reflection.OriginalName("GetDutSettings")] GetDutSettings = 0,
  [global::Google.Protobuf.Reflection.OriginalName("DutSettings")] DutSettings = 1,
  [global::Google.Protobuf.Reflection.OriginalName("GetIterationData")] GetIterationData = 2,
  [global::Google.Protobuf.Reflection.OriginalName("IterationData")] IterationData = 3,
  [global::Google.Protobuf.Reflection.OriginalName("IterationStart")] IterationStart = 4,
  [global::Google.Protobuf.Reflection.OriginalName("IterationEnd")] IterationEnd = 5,
  [global::Google.Protobuf.Reflection.OriginalName("TestProgress")] TestProgress = 6,
  [global::Google.Protobuf.Reflection.OriginalName("TestResult")] TestResult = 7,
  [global::Google.Protobuf.Reflection.OriginalName("GetLatestDataTimes")] GetLatestDataTimes = 8,
  [global::Google.Protobuf.Reflection.OriginalName("LatestDataTimes")] LatestDataTimes = 9,
  [global::Google.Protobuf.Reflection.OriginalName("TestParams")] TestParams = 10,
  [global::Google.Protobuf.Reflection.OriginalName("TestParamsMismatch")] TestParamsMismatch = 11,
}

/// <summary>
/// ReportLink (5) and DropReport (6) have no counterpart in the Commands enum of the same name.
/// </summary>
public enum ReportBuilderMessageTypes {
  [global::Google.Protobuf.Reflection.OriginalName("CreateReport")] CreateReport = 0,
  [global::Google.Protobuf.Reflection.OriginalName("AddImageToReportSection")] AddImageToReportSection = 1,
  [global::Google.Protobuf.Reflection.OriginalName("AddTableToReportSection")] AddTableToReportSection = 2,
  [global::Google.Protobuf.Reflection.OriginalName("AddTextToReportSection")] AddTextToReportSection = 3,
  [global::Google.Protobuf.Reflection.OriginalName("GetReportLink")] GetReportLink = 4,
  [global::Google.Protobuf.Reflection.OriginalName("ReportLink")] ReportLink = 5,
  [global::Google.Protobuf.Reflection.OriginalName("DropReport")] DropReport = 6,
}

/// <summary>
/// Its only member is 0, which is also the proto3 default, so a field of this type that was never
/// set still reads as SensorReferenceData.
/// </summary>
public enum SensorReferenceDataMessageTypes {
  [global::Google.Protobuf.Reflection.OriginalName("SensorReferenceData")] SensorReferenceData = 0,
}
}

#endregion

#region Enums
/// <summary>
/// Declared in the global namespace, and an unset value reads as SensorSample.
/// </summary>
public enum SensationDataType {
  [global::Google.Protobuf.Reflection.OriginalName("SensorSample")] SensorSample = 0,
  [global::Google.Protobuf.Reflection.OriginalName("ReferenceData")] ReferenceData = 1,
}

#endregion

#region Commands
namespace Sensation.Commands {
/// <summary>
/// Casting Messages.ReportBuilderMessageTypes.DropReport (6) to this type gives the value 6 with no
/// named member.
/// </summary>
public enum ReportBuilderMessageTypes {
  [global::Google.Protobuf.Reflection.OriginalName("CreateReport")] CreateReport = 0,
  [global::Google.Protobuf.Reflection.OriginalName("AddImageToReportSection")] AddImageToReportSection = 1,
  [global::Google.Protobuf.Reflection.OriginalName("AddTableToReportSection")] AddTableToReportSection = 2,
  [global::Google.Protobuf.Reflection.OriginalName("AddTextToReportSection")] AddTextToReportSection = 3,
  [global::Google.Protobuf.Reflection.OriginalName("GetReportLink")] GetReportLink = 4,
}

public enum SensationMessageTypes {
  [global::Google.Protobuf.Reflection.OriginalName("GetDutSettings")] GetDutSettings = 0,
  [global::Google.Protobuf.Reflection.OriginalName("DutSettings")] DutSettings = 1,
  [global::Google.Protobuf.Reflection.OriginalName("GetIterationData")] GetIterationData = 2,
  [global::Google.Protobuf.Reflection.OriginalName("IterationData")] IterationData = 3,
  [global::Google.Protobuf.Reflection.OriginalName("IterationStart")] IterationStart = 4,
  [global::Google.Protobuf.Reflection.OriginalName("IterationEnd")] IterationEnd = 5,
  [global::Google.Protobuf.Reflection.OriginalName("TestProgress")] TestProgress = 6,
  [global::Google.Protobuf.Reflection.OriginalName("TestResult")] TestResult = 7,
}
}

#endregion

#endregion Designer generated code
