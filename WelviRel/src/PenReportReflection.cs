/*
 * Builds the protobuf file descriptor for PenReportProto, PenReportsProto and
 * PenPostProcessingTrackManagerProto from an embedded serialized descriptor. It links that
 * descriptor to the HeatDevice and ReportPosition descriptors it depends on. The static
 * constructor fills the descriptor field once, before the Descriptor property is first read.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from PenReport.proto</summary>
public static partial class PenReportReflection {
  #region Descriptor
  /// <summary>File descriptor for PenReport.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    // The runtime has already run the static constructor by the time this returns, so the value is
    // set unless that constructor threw.
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned only by the static constructor.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// If this throws, every later use of the class raises TypeInitializationException instead of
  /// retrying.
  /// </summary>
  static PenReportReflection() {
    // The pieces are joined before decoding, and malformed Base64 throws FormatException here.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Cg9QZW5SZXBvcnQucHJvdG8aEEhlYXREZXZpY2UucHJvdG8aFFJlcG9ydFBv",
          "c2l0aW9uLnByb3RvIoACCg5QZW5SZXBvcnRQcm90bxIRCglUaW1lc3RhbXAY",
          "ASABKAQSDwoHQnV0dG9ucxgCIAEoDRImCghQb3NpdGlvbhgDIAEoCzIULlJl",
          "cG9ydFBvc2l0aW9uUHJvdG8SEAoIUHJlc3N1cmUYBCABKA0SDQoFVGlsdFgY",
          "BSABKA0SDQoFVGlsdFkYBiABKA0SDQoFUGVuSWQYByABKA0SEwoLUGVuVmVu",
          "ZG9ySWQYCCABKA0SJAoKSGVhdERldmljZRgJIAEoCzIQLkhlYXREZXZpY2VQ",
          "cm90bxITCgtDeWNsZU51bWJlchgKIAEoBRITCgtGcmFtZU51bWJlchgLIAEo",
          "BSI1Cg9QZW5SZXBvcnRzUHJvdG8SIgoJUGVuUmVwb3J0GAEgAygLMg8uUGVu",
          "UmVwb3J0UHJvdG8isQIKIlBlblBvc3RQcm9jZXNzaW5nVHJhY2tNYW5hZ2Vy",
          "UHJvdG8SEQoJVGltZXN0YW1wGAEgASgDEhMKC1Byb2Nlc3NUeXBlGAIgASgN",
          "EhIKCldpbmRvd1R5cGUYAyABKA0SEAoIUHJlc3N1cmUYBCABKAUSDAoEVGls",
          "dBgFIAEoBRIPCgdBemltdXRoGAYgASgFEhUKDUJhdHRlcnlTdGF0dXMYByAB",
          "KA0SEwoLSG92ZXJIZWlnaHQYCCABKA0SFQoNVGlwTm9pc2VTdGF0ZRgJIAEo",
          "DRIQCghJMkhTdGF0ZRgKIAEoDRIXCg9Jc1Blbk5lYXJCb3JkZXIYCyABKAgS",
          "FwoPSXNDb01PZmZzZXRDYWxjGAwgASgIEhcKD0lzUHVjQWxnb05lZWRlZBgN",
          "IAEoCGIGcHJvdG8z"));
    // Reading the two dependency descriptors runs their own static constructors first. The leading
    // null and each message's three null slots mean no top-level enums, oneofs, nested enums or
    // nested types. Each name array must follow the message's field order.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::HeatDeviceReflection.Descriptor, global::ReportPositionReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::PenReportProto), global::PenReportProto.Parser, new[]{ "Timestamp", "Buttons", "Position", "Pressure", "TiltX", "TiltY", "PenId", "PenVendorId", "HeatDevice", "CycleNumber", "FrameNumber" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::PenReportsProto), global::PenReportsProto.Parser, new[]{ "PenReport" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::PenPostProcessingTrackManagerProto), global::PenPostProcessingTrackManagerProto.Parser, new[]{ "Timestamp", "ProcessType", "WindowType", "Pressure", "Tilt", "Azimuth", "BatteryStatus", "HoverHeight", "TipNoiseState", "I2HState", "IsPenNearBorder", "IsCoMOffsetCalc", "IsPucAlgoNeeded" }, null, null, null)
        }));
  }
  #endregion
}

#endregion Designer generated code
