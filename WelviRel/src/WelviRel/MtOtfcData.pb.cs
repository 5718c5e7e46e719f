#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace WelviRel {

  /// <summary>Holder for reflection information generated from MtOtfcData.proto</summary>
  public static class MtOtfcDataReflection {

    #region Descriptor
    /// <summary>File descriptor for MtOtfcData.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor always runs before this first access, so the value is already built
      // here; if construction threw, callers get a TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once in the static constructor and never reassigned afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per application domain. Reading the three dependency Descriptor properties below
    /// forces their static initialization first, so cross-file references can be resolved.
    /// </summary>
    static MtOtfcDataReflection() {
      // string.Concat only rejoins the chunked Base64 text; Convert.FromBase64String throws
      // FormatException if the text is malformed.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBNdE90ZmNEYXRhLnByb3RvGhBEZnREYXRhTWFwLnByb3RvGg9CaXRTaGlm",
            "dHMucHJvdG8aFENhbGlicmF0aW9uTWFwLnByb3RvIsAHCg9NdE90ZmNEYXRh",
            "UHJvdG8SIgoJQml0U2hpZnRzGAEgASgLMg8uQml0U2hpZnRzUHJvdG8SKQoL",
            "U3RhcnRpbmdNYXAYAiABKAsyFC5DYWxpYnJhdGlvbk1hcFByb3RvEjwKDU90",
            "ZmNTdG9wQ2F1c2UYAyADKA4yJS5NdE90ZmNEYXRhUHJvdG8uZU10T3RmY1N0",
            "b3BDYXVzZUVudW0SHAoUU3RvcHBlZExlYXJuaW5nU3RhZ2UYBCABKA0SKgoQ",
            "RGZ0RGF0YUlucHV0TWFwcxgFIAMoCzIQLkRmdERhdGFNYXBQcm90bxIyCglT",
            "dGRNaW5NYXgYBiADKAsyHy5NdE90ZmNEYXRhUHJvdG8uU3RkTWluTWF4UHJv",
            "dG8SKAoKT3V0cHV0TWFwcxgHIAMoCzIULkNhbGlicmF0aW9uTWFwUHJvdG8S",
            "LwoITWF4R3JhZHMYCCADKAsyHS5NdE90ZmNEYXRhUHJvdG8uTWF4R3JhZFBy",
            "b3RvEjkKDUJvcmRlcnNTdGF0ZXMYCSADKAsyIi5NdE90ZmNEYXRhUHJvdG8u",
            "Qm9yZGVyc1N0YXRlUHJvdG8SGwoTRmluaXNoZWRDeWNsZU51bWJlchgKIAEo",
            "DRoqCg5TdGRNaW5NYXhQcm90bxILCgNNaW4YASADKA0SCwoDTWF4GAIgAygN",
            "GkIKDE1heEdyYWRQcm90bxIXCg9NYXhWZXJ0aWNhbEdyYWQYASABKA0SGQoR",
            "TWF4SG9yaXpvbnRhbEdyYWQYAiABKA0a5QEKEUJvcmRlcnNTdGF0ZVByb3Rv",
            "EkkKC0JvcmRlclN0YXRlGAEgAygOMjQuTXRPdGZjRGF0YVByb3RvLkJvcmRl",
            "cnNTdGF0ZVByb3RvLmVCb3JkZXJTdGF0ZVByb3RvIkAKFGVCb3JkZXJMb2Nh",
            "dGlvblByb3RvEggKBExFRlQQABIHCgNUT1AQARIJCgVSSUdIVBACEgoKBkJP",
            "VFRPTRADIkMKEWVCb3JkZXJTdGF0ZVByb3RvEggKBEdPT0QQABIHCgNCQUQQ",
            "ARILCgdVTktOT1dOEAISDgoKQkFEX01BU0tFRBADIpYBChRlTXRPdGZjU3Rv",
            "cENhdXNlRW51bRILCgdTVUNDRVNTEAASDgoKU1REX0ZBSUxFRBABEg8KC0dS",
            "QURfRkFJTEVEEAISEwoPTk9JU0VfSU5URVJSVVBUEAMSEwoPVE9VQ0hfSU5U",
            "RVJSVVBUEAQSEQoNUEVOX0lOVEVSUlVQVBAFEhMKD0FOR0xFX0lOVEVSUlVQ",
            "VBAGYgZwcm90bzM="));
      // The nested GeneratedClrTypeInfo tree mirrors the message nesting: MtOtfcDataProto has one
      // enum and three nested messages, and BordersStateProto holds two enums. The outer null
      // means no file-level enums. Each name array must list properties in field order so
      // accessors bind correctly.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::WelviRel.DftDataMapReflection.Descriptor, global::WelviRel.BitShiftsReflection.Descriptor, global::WelviRel.CalibrationMapReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::WelviRel.MtOtfcDataProto), global::WelviRel.MtOtfcDataProto.Parser, new[]{ "BitShifts", "StartingMap", "OtfcStopCause", "StoppedLearningStage", "DftDataInputMaps", "StdMinMax", "OutputMaps", "MaxGrads", "BordersStates", "FinishedCycleNumber" }, null, new[]{ typeof(global::WelviRel.MtOtfcDataProto.Types.eMtOtfcStopCauseEnum) }, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::WelviRel.MtOtfcDataProto.Types.StdMinMaxProto), global::WelviRel.MtOtfcDataProto.Types.StdMinMaxProto.Parser, new[]{ "Min", "Max" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WelviRel.MtOtfcDataProto.Types.MaxGradProto), global::WelviRel.MtOtfcDataProto.Types.MaxGradProto.Parser, new[]{ "MaxVerticalGrad", "MaxHorizontalGrad" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WelviRel.MtOtfcDataProto.Types.BordersStateProto), global::WelviRel.MtOtfcDataProto.Types.BordersStateProto.Parser, new[]{ "BorderState" }, null, new[]{ typeof(global::WelviRel.MtOtfcDataProto.Types.BordersStateProto.Types.eBorderLocationProto), typeof(global::WelviRel.MtOtfcDataProto.Types.BordersStateProto.Types.eBorderStateProto) }, null)})
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
