/*
 * Builds the protobuf file descriptor for the pen metadata schema and exposes it through
 * Descriptor. The static constructor does the work once, before the class is first used. It
 * decodes embedded base64 bytes and links them against the descriptors of four imported schemas.
 * It then pairs each message type with its CLR class, parser and property names so that protobuf
 * reflection can map fields to properties. The class holds no other state, and nothing else needs
 * to be called first.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from PenBNRMetadata.proto</summary>
public static partial class PenBNRMetadataReflection {

  #region Descriptor
  /// <summary>
  /// Returns the descriptor built by the static constructor. The runtime runs that constructor
  /// before this getter is first used, so a caller never sees an unset value. If building the
  /// descriptor threw, callers get a TypeInitializationException instead.
  /// </summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned only in the static constructor and never changed afterwards.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// The runtime runs this once per application domain, even when several threads touch the class
  /// at the same time. Any exception here makes the whole class unusable for the rest of the
  /// process.
  /// </summary>
  static PenBNRMetadataReflection() {
    // The chunks are joined in order into one base64 string, so reordering or editing any chunk
    // corrupts the serialized descriptor. Malformed base64 throws a FormatException from this
    // line.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChRQZW5CTlJNZXRhZGF0YS5wcm90bxoQV2luZG93VHlwZS5wcm90bxoNR2Fp",
          "blNldC5wcm90bxoLUmFuZ2UucHJvdG8aDWNvbXBsZXgucHJvdG8i6wIKClBl",
          "bkJOUkVudW0aRQoMUmVmQW50c1Byb3RvEhkKBExlZnQYASABKAsyCy5SYW5n",
          "ZVByb3RvEhoKBVJpZ2h0GAIgASgLMgsuUmFuZ2VQcm90byJIChllQU5UX1ZB",
          "TElESVRZX1NUQVRFX1BST1RPEhEKDWVVTkRFVEVSTUlORUQQABIMCghlSU5W",
          "QUxJRBABEgoKBmVWQUxJRBACImIKF2VQRU5fSE9WRVJfSEVJR0hUX1BST1RP",
          "EhUKEWVIT1ZFUl9IRUlHSFRfTE9XEAASGAoUZUhPVkVSX0hFSUdIVF9NRURJ",
          "VU0QARIWChJlSE9WRVJfSEVJR0hUX0hJR0gQAiJoChdlUEVOX1NFQVJDSF9S",
          "QU5HRV9QUk9UTxIPCgtlRlVMTF9SQU5HRRAAEhEKDWVSQU5HRV8zX0FOVFMQ",
          "BBIWChJlSE9WRVJfTk9JU1lfUkFOR0UQBRIRCg1lUkFOR0VfOF9BTlRTEAgi",
          "gQEKE0NhbmRpZGF0ZXNEYXRhUHJvdG8SHgoWTGVmdEJvcmRlclNlYXJjaE1l",
          "dGhvZBgCIAEoDRIfChdSaWdodEJvcmRlclNlYXJjaE1ldGhvZBgDIAEoDRIp",
          "CgdSZWZBbnRzGAUgASgLMhguUGVuQk5SRW51bS5SZWZBbnRzUHJvdG8ikQEK",
          "FU5vaXNlUmVtb3ZhbERhdGFQcm90bxIvCg1DYW5kaWRhdGVBbnRzGAEgASgL",
          "MhguUGVuQk5SRW51bS5SZWZBbnRzUHJvdG8SFgoOQ2xlYW5pbmdNZXRob2QY",
          "AiABKA0SLwoNQ2hvc2VuUmVmQW50cxgEIAEoCzIYLlBlbkJOUkVudW0uUmVm",
          "QW50c1Byb3RvIsABChBTZWN0aW9uRGF0YVByb3RvEiwKDkNhbmRpZGF0ZXNE",
          "YXRhGAEgASgLMhQuQ2FuZGlkYXRlc0RhdGFQcm90bxIsCgxOb2lzZVJlbW92",
          "YWwYAiABKAsyFi5Ob2lzZVJlbW92YWxEYXRhUHJvdG8SFAoMU2VjdGlvbklu",
          "ZGV4GAMgASgNEhcKD0lzU2VjdGlvbkFjdGl2ZRgEIAEoCBIhCgxTZWN0aW9u",
          "UmFuZ2UYBSABKAsyCy5SYW5nZVByb3RvIokBCg9PdXRwdXREYXRhUHJvdG8S",
          "GgoSSXNGcmVxdWVuY3lDbGVhbmVkGAEgASgIEiAKGElzRnJlcVdhc0NsZWFu",
          "ZWRCeUl0c2VsZhgCIAEoCBImCg9Ob2lzZUVzdGltYXRpb24YAyABKAsyDS5D",
          "b21wbGV4UHJvdG8SEAoIUmVzaWR1YWwYBCABKA0i7QEKDUF4aXNEYXRhUHJv",
          "dG8SJgoLU2VjdGlvbkRhdGEYASADKAsyES5TZWN0aW9uRGF0YVByb3RvEhcK",
          "D1JPSVNlY3Rpb25JbmRleBgCIAEoDRI5CgpJc0FudFZhbGlkGAMgAygOMiUu",
          "UGVuQk5SRW51bS5lQU5UX1ZBTElESVRZX1NUQVRFX1BST1RPEiQKCk91dHB1",
          "dERhdGEYBCABKAsyEC5PdXRwdXREYXRhUHJvdG8SEQoJQXhpc0luZGV4GAUg",
          "ASgNEicKEE1heERmdENsZWFuZWRBbnQYBiABKAsyDS5Db21wbGV4UHJvdG8i",
          "YwoSRnJlcXVlbmN5RGF0YVByb3RvEiAKCEF4aXNEYXRhGAEgAygLMg4uQXhp",
          "c0RhdGFQcm90bxIWCg5GcmVxdWVuY3lJbmRleBgCIAEoDRITCgtGcmVxdWVu",
          "Y3lIehgDIAEoDSKpAgoTUGVuQk5STWV0YWRhdGFQcm90bxIlCghGcmVxRGF0",
          "YRgBIAMoCzITLkZyZXF1ZW5jeURhdGFQcm90bxITCgtDeWNsZU51bWJlchgC",
          "IAEoDRIkCgpXaW5kb3dUeXBlGAMgASgOMhAuV2luZG93VHlwZVByb3RvEhMK",
          "C1JlZ2lvbkluZGV4GAQgASgNEiEKCkdhaW5TZXRQZW4YBSABKA4yDS5HYWlu",
          "U2V0UHJvdG8SOAoLSG92ZXJIZWlnaHQYByABKA4yIy5QZW5CTlJFbnVtLmVQ",
          "RU5fSE9WRVJfSEVJR0hUX1BST1RPEj4KEVBlblNlYXJjaFJhbmdlVGlwGAgg",
          "ASgOMiMuUGVuQk5SRW51bS5lUEVOX1NFQVJDSF9SQU5HRV9QUk9UT2IGcHJv",
          "dG8z"));
    // Parses the decoded bytes and resolves the schema's imports against the listed dependency
    // descriptors. Reading each dependency's Descriptor property first runs that class's own
    // static constructor. The outer null means the file declares no top-level enums. The inner
    // entries are matched by position to the file's message types, and each name array to that
    // message's fields. PenBNREnum has no fields of its own but carries three nested enums and one
    // nested message, RefAntsProto, with Left and Right. Adding or reordering fields in the schema
    // without regenerating these arrays breaks this mapping.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(
      descriptorData,
      new pbr::FileDescriptor[] { global::WindowTypeReflection.Descriptor, global::GainSetReflection.Descriptor, global::RangeReflection.Descriptor, global::ComplexReflection.Descriptor, },
      new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
        new pbr::GeneratedClrTypeInfo(typeof(global::PenBNREnum), global::PenBNREnum.Parser, null, null, new[]{ typeof(global::PenBNREnum.Types.eANT_VALIDITY_STATE_PROTO), typeof(global::PenBNREnum.Types.ePEN_HOVER_HEIGHT_PROTO), typeof(global::PenBNREnum.Types.ePEN_SEARCH_RANGE_PROTO) }, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::PenBNREnum.Types.RefAntsProto), global::PenBNREnum.Types.RefAntsProto.Parser, new[]{ "Left", "Right" }, null, null, null)}),
        new pbr::GeneratedClrTypeInfo(typeof(global::CandidatesDataProto), global::CandidatesDataProto.Parser, new[]{ "LeftBorderSearchMethod", "RightBorderSearchMethod", "RefAnts" }, null, null, null),
        new pbr::GeneratedClrTypeInfo(typeof(global::NoiseRemovalDataProto), global::NoiseRemovalDataProto.Parser, new[]{ "CandidateAnts", "CleaningMethod", "ChosenRefAnts" }, null, null, null),
        new pbr::GeneratedClrTypeInfo(typeof(global::SectionDataProto), global::SectionDataProto.Parser, new[]{ "CandidatesData", "NoiseRemoval", "SectionIndex", "IsSectionActive", "SectionRange" }, null, null, null),
        new pbr::GeneratedClrTypeInfo(typeof(global::OutputDataProto), global::OutputDataProto.Parser, new[]{ "IsFrequencyCleaned", "IsFreqWasCleanedByItself", "NoiseEstimation", "Residual" }, null, null, null),
        new pbr::GeneratedClrTypeInfo(typeof(global::AxisDataProto), global::AxisDataProto.Parser, new[]{ "SectionData", "ROISectionIndex", "IsAntValid", "OutputData", "AxisIndex", "MaxDftCleanedAnt" }, null, null, null),
        new pbr::GeneratedClrTypeInfo(typeof(global::FrequencyDataProto), global::FrequencyDataProto.Parser, new[]{ "AxisData", "FrequencyIndex", "FrequencyHz" }, null, null, null),
        new pbr::GeneratedClrTypeInfo(typeof(global::PenBNRMetadataProto), global::PenBNRMetadataProto.Parser, new[]{ "FreqData", "CycleNumber", "WindowType", "RegionIndex", "GainSetPen", "HoverHeight", "PenSearchRangeTip" }, null, null, null)
      }));
  }
  #endregion
}
#endregion Designer generated code
