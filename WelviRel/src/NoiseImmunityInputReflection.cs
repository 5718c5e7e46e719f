/*
 * Builds and exposes the protocol buffers file descriptor for the NoiseImmunityInputProto message
 * and its nested types. The static constructor decodes an embedded serialized descriptor and links
 * it to three dependency descriptors. It also maps the descriptor's messages to their generated C#
 * types, parsers and property names. The Descriptor property then returns that one shared
 * instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
public static class NoiseImmunityInputReflection {

  #region Descriptor
  /// <summary>
  /// The runtime runs the static constructor before this getter is first used, so callers read the
  /// descriptor it has already built.
  /// </summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned only in the static constructor and never changed afterwards.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  static NoiseImmunityInputReflection() {
    // The concatenated chunks form one base64 string, which decodes to the serialized descriptor
    // bytes.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChhOb2lzZUltbXVuaXR5SW5wdXQucHJvdG8aDUdhaW5TZXQucHJvdG8aD0Jp",
          "dFNoaWZ0cy5wcm90bxoOUGVuVHlwZXMucHJvdG8iogYKF05vaXNlSW1tdW5p",
          "dHlJbnB1dFByb3RvEkAKC05vaXNlTWV0cmljGAEgAygLMisuTm9pc2VJbW11",
          "bml0eUlucHV0UHJvdG8uTm9pc2VNZXRyaWNQZXJGcmVxEhMKC0N5Y2xlTnVt",
          "YmVyGAIgASgNEhgKEElzVG91Y2hJbmRpY2F0ZWQYAyABKAgSFgoOSXNQZW5J",
          "bmRpY2F0ZWQYBCABKAgSGgoSSXNGb3JjZVNpbmdsZVRvdWNoGAUgASgIEhsK",
          "E0lzUGVuSGlnaFNhdHVyYXRpb24YBiABKAgSGgoSSXNNdEhpZ2hTYXR1cmF0",
          "aW9uGAcgASgIEhUKDUlzRnJlZXplU3RhdGUYCCABKAgSEgoKQ3VycmVudE5z",
          "chgJIAMoDRISCgpNYXhIb2xkTnNyGAogAygNEhoKEklzQml0c2hpZnRPdmVy",
          "ZmxvdxgLIAEoCBIbChNJc0JpdHNoaWZ0VW5kZXJmbG93GAwgASgIEiEKClBl",
          "bkdhaW5TZXQYDSABKA4yDS5HYWluU2V0UHJvdG8SIAoJTXRHYWluU2V0GA4g",
          "ASgOMg0uR2FpblNldFByb3RvEiYKHlBlblNhdHVyYXRpb25UaHJlc2hvbGRz",
          "Q291bnRlchgPIAMoDRIlCh1NdFNhdHVyYXRpb25UaHJlc2hvbGRzQ291bnRl",
          "chgQIAMoDRIfCgdQZW5Nb2RlGBEgASgOMg4uUGVuVHlwZXNQcm90bxIXCg9J",
          "c1VzZUN1cnJlbnROc3IYEiABKAgSIgoJQml0U2hpZnRzGBMgASgLMg8uQml0",
          "U2hpZnRzUHJvdG8SFgoOUmlnaHRTaGlmdERpZmYYFCABKAUSDAoEQmFuZBgV",
          "IAEoDRqYAQoSTm9pc2VNZXRyaWNQZXJGcmVxEk8KCk1hZ1BlckF4aXMYASAD",
          "KAsyOy5Ob2lzZUltbXVuaXR5SW5wdXRQcm90by5Ob2lzZU1ldHJpY1BlckZy",
          "ZXEuTWFnUGVyQXhpc1Byb3RvGjEKD01hZ1BlckF4aXNQcm90bxIRCglBeGlz",
          "SW5kZXgYASABKA0SCwoDTWFnGAIgASgNYgZwcm90bzM="));
    // Reading each dependency's Descriptor runs that class's own static constructor first. Each
    // property-name array must follow the descriptor's field order, because position links a field
    // to its C# property. The nested type infos mirror the message nesting: NoiseMetricPerFreq
    // sits inside NoiseImmunityInputProto, and MagPerAxisProto sits inside NoiseMetricPerFreq. The
    // null arguments mean no file-level enums, and no oneofs or nested enums in these messages.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::GainSetReflection.Descriptor, global::BitShiftsReflection.Descriptor, global::PenTypesReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::NoiseImmunityInputProto), global::NoiseImmunityInputProto.Parser, new[]{ "NoiseMetric", "CycleNumber", "IsTouchIndicated", "IsPenIndicated", "IsForceSingleTouch", "IsPenHighSaturation", "IsMtHighSaturation", "IsFreezeState", "CurrentNsr", "MaxHoldNsr", "IsBitshiftOverflow", "IsBitshiftUnderflow", "PenGainSet", "MtGainSet", "PenSaturationThresholdsCounter", "MtSaturationThresholdsCounter", "PenMode", "IsUseCurrentNsr", "BitShifts", "RightShiftDiff", "Band" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::NoiseImmunityInputProto.Types.NoiseMetricPerFreq), global::NoiseImmunityInputProto.Types.NoiseMetricPerFreq.Parser, new[]{ "MagPerAxis" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::NoiseImmunityInputProto.Types.NoiseMetricPerFreq.Types.MagPerAxisProto), global::NoiseImmunityInputProto.Types.NoiseMetricPerFreq.Types.MagPerAxisProto.Parser, new[]{ "AxisIndex", "Mag" }, null, null, null)})})
        }));
  }
  #endregion

}
#endregion Designer generated code
