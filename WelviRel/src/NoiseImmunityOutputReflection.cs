/*
 * Holds the protobuf file descriptor for the noise-immunity output message, built once from
 * embedded serialized descriptor bytes and linked to the bit-shift, gain-set and pen-type
 * descriptors it depends on. Reading Descriptor triggers the static constructor first, so callers
 * see the built descriptor rather than an unset field. The constructor also registers
 * NoiseImmunityOutputProto with its parser and property names, so that reflection can map
 * descriptor fields onto the class.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
public static class NoiseImmunityOutputReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs once, before the first access to Descriptor. Reading the three dependency Descriptor
  /// properties runs their own static constructors first, so those descriptors exist before this
  /// one is built from them.
  /// </summary>
  static NoiseImmunityOutputReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
            "ChlOb2lzZUltbXVuaXR5T3V0cHV0LnByb3RvGg9CaXRTaGlmdHMucHJvdG8a",
            "DUdhaW5TZXQucHJvdG8aDlBlblR5cGVzLnByb3RvIsMCChhOb2lzZUltbXVu",
            "aXR5T3V0cHV0UHJvdG8SEwoLQ3ljbGVOdW1iZXIYASABKA0SFQoNSXNGcmVl",
            "emVTdGF0ZRgCIAEoCBIhChlJc1BlbkZhc3RJbXByb3ZtZW50RW5hYmxlGAMg",
            "ASgIEiAKGElzTXRGYXN0SW1wcm92bWVudEVuYWJsZRgEIAEoCBIhCgpQZW5H",
            "YWluU2V0GAUgASgOMg0uR2FpblNldFByb3RvEiAKCU10R2FpblNldBgGIAEo",
            "DjINLkdhaW5TZXRQcm90bxIfCgdQZW5Nb2RlGAcgASgOMg4uUGVuVHlwZXNQ",
            "cm90bxIiCglCaXRTaGlmdHMYCCABKAsyDy5CaXRTaGlmdHNQcm90bxIUCgxC",
            "aXRTaGlmdERpZmYYCSABKAUSFgoOUmlnaHRTaGlmdERpZmYYCiABKAViBnBy",
            "b3RvMw=="));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::BitShiftsReflection.Descriptor, global::GainSetReflection.Descriptor, global::PenTypesReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::NoiseImmunityOutputProto), global::NoiseImmunityOutputProto.Parser, new[]{ "CycleNumber", "IsFreezeState", "IsPenFastImprovmentEnable", "IsMtFastImprovmentEnable", "PenGainSet", "MtGainSet", "PenMode", "BitShifts", "BitShiftDiff", "RightShiftDiff" }, null, null, null)
        }));
  }
  #endregion

}
#endregion Designer generated code
