/*
 * Builds, once per process, the protobuf file descriptor that
 * CombinedSectionDebugDataProto.Descriptor indexes into, and ties the descriptor's enum and
 * message to their C# types. The static constructor decodes an embedded serialized descriptor and
 * links it to the WindowType and GainSet descriptors it depends on. It also registers the parser
 * and property names that reflection-based tools such as the JSON formatter use.
 */
#pragma warning disable 1591
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
public static partial class CombinedSectionDebugDataReflection {
  #region Descriptor
  /// <summary>File descriptor for CombinedSectionDebugData.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned only by the static constructor, which the runtime runs before any access to
  /// Descriptor, so readers never see it null.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  static CombinedSectionDebugDataReflection() {
    // The base64 pieces are joined and decoded into the serialized descriptor bytes.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Ch5Db21iaW5lZFNlY3Rpb25EZWJ1Z0RhdGEucHJvdG8aEFdpbmRvd1R5cGUu",
          "cHJvdG8aDUdhaW5TZXQucHJvdG8iuwQKHUNvbWJpbmVkU2VjdGlvbkRlYnVn",
          "RGF0YVByb3RvEisKDURlYnVnRGF0YVR5cGUYASABKA4yFC5FRGVidWdEYXRh",
          "VHlwZVByb3RvEhoKEldpbmRvd0luZGV4SW5DeWNsZRgCIAEoDRIkCgpXaW5k",
          "b3dUeXBlGAMgASgOMhAuV2luZG93VHlwZVByb3RvEhIKCkN5Y2xlSW5kZXgY",
          "BCABKA0SEwoLU3lzdGVtU3RhdGUYBSABKA0SEwoLQ2h1bmNrSW5kZXgYBiAB",
          "KA0SEwoLQnVmZmVySW5kZXgYByABKA0SFgoOUHJlUHJvY2Vzc0luZm8YCCAB",
          "KAwSGAoQTnVtT2ZBbnRzUGVyQXhpcxgJIAMoDRISCgpUc1BhY2tldElkGAog",
          "ASgNEhQKDFRzT25BbnRlbm5hcxgLIAMoDRIRCglEZWJ1Z0RhdGEYDCADKA0S",
          "JQodSXNTYXR1cmF0aW9uSW5kaWNhdGlvbnNFeGlzdHMYDSABKAgSDAoEQmFu",
          "ZBgPIAEoDRIbCgRHYWluGBAgASgOMg0uR2FpblNldFByb3RvEhIKClN0YXJ0",
          "RGVsYXkYESABKA0SFAoMQWRjRnJlcUNsb2NrGBIgASgCEhsKE051bWJlck9m",
          "VGltZVNhbXBsZXMYEyABKA0SGQoRTnVtT2ZGcmVxc1BlckF4aXMYFCADKA0S",
          "FQoNVG90YWxEYXRhU2l6ZRgVIAEoDRIRCglUaW1lc3RhbXAYFiABKAQSCwoD",
          "U0lEGBcgASgNKjEKE0VEZWJ1Z0RhdGFUeXBlUHJvdG8SBgoCVFMQABIHCgNE",
          "RlQQARIJCgVFUlJPUhACYgZwcm90bzM="));
    // Dependencies are resolved by reading their Descriptor properties, which runs their static
    // constructors first. The property-name array must follow the message's field order, and the
    // three nulls mean no oneofs, nested enums or nested messages.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::WindowTypeReflection.Descriptor, global::GainSetReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(new[] {typeof(global::EDebugDataTypeProto), }, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::CombinedSectionDebugDataProto), global::CombinedSectionDebugDataProto.Parser, new[]{ "DebugDataType", "WindowIndexInCycle", "WindowType", "CycleIndex", "SystemState", "ChunckIndex", "BufferIndex", "PreProcessInfo", "NumOfAntsPerAxis", "TsPacketId", "TsOnAntennas", "DebugData", "IsSaturationIndicationsExists", "Band", "Gain", "StartDelay", "AdcFreqClock", "NumberOfTimeSamples", "NumOfFreqsPerAxis", "TotalDataSize", "Timestamp", "SID" }, null, null, null)
        }));
  }
  #endregion

}
#endregion Designer generated code
