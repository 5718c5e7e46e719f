/*
 * Builds the protobuf descriptor for TouchMag.proto from embedded serialized bytes and binds the
 * message class TouchMagProto, with its parser, to it. The static constructor fills it once,
 * before Descriptor is first read.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

/// <summary>Holder for reflection information generated from TouchMag.proto</summary>
public static class TouchMagReflection {

  #region Descriptor
  /// <summary>File descriptor for TouchMag.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  static TouchMagReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Cg5Ub3VjaE1hZy5wcm90bxoNSGVhdE1hcC5wcm90byJ8Cg1Ub3VjaE1hZ1By",
          "b3RvEhMKC0N5Y2xlTnVtYmVyGAEgASgNEhoKEkN1cnJlbnRXb3JraW5nQmFu",
          "ZBgCIAEoDRIeCgdIZWF0TWFwGAMgASgLMg0uSGVhdE1hcFByb3RvEhoKEk5v",
          "cm1hbGl6YXRpb25Db2VmZhgEIAEoAmIGcHJvdG8z"));
    // Reading HeatMapReflection.Descriptor first runs that class's static constructor, so the
    // import exists before this file is linked; the property names map by position to the message
    // fields, so their order must match the serialized field order.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::HeatMapReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::TouchMagProto), global::TouchMagProto.Parser, new[]{ "CycleNumber", "CurrentWorkingBand", "HeatMap", "NormalizationCoeff" }, null, null, null)
        }));
  }
  #endregion

}

#endregion Designer generated code
