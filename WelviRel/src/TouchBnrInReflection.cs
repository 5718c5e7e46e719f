/*
 * Builds the protobuf reflection descriptor for TouchBnrIn.proto and exposes it through
 * Descriptor. The static constructor decodes the embedded Base64 descriptor bytes. It passes them
 * to FromGeneratedCode together with the HeatMap and GainSet file descriptors, binding
 * TouchBnrInProto, its parser and seven property names. Reading those Descriptor properties runs
 * their own static constructors first, so the dependencies exist before this file is built.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from TouchBnrIn.proto</summary>
public static class TouchBnrInReflection {

  #region Descriptor
  /// <summary>File descriptor for TouchBnrIn.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned once by the static constructor; a failure there makes every later access rethrow a
  /// TypeInitializationException.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  static TouchBnrInReflection() {
    // The Base64 pieces are joined by string.Concat before decoding, so they must be regenerated
    // together rather than edited one by one.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChBUb3VjaEJuckluLnByb3RvGg1IZWF0TWFwLnByb3RvGg1HYWluU2V0LnBy",
          "b3RvIt0BCg9Ub3VjaEJuckluUHJvdG8SEwoLQ3ljbGVOdW1iZXIYASABKA0S",
          "IwoMVG91Y2hHYWluU2V0GAIgASgOMg0uR2FpblNldFByb3RvEhoKEkN1cnJl",
          "bnRXb3JraW5nQmFuZBgDIAEoDRIlCh1OdW1iZXJPZlRvdWNoVHJhY2tGcmVx",
          "dWVuY2llcxgEIAEoDRIUCgxJc0ZyYW1lTm9pc3kYBSABKAgSFwoPTnNyUGVy",
          "RnJlcXVlbmN5GAYgAygNEh4KB0hlYXRNYXAYByABKAsyDS5IZWF0TWFwUHJv",
          "dG9iBnByb3RvMw=="));
    // Each of the seven names must match a public property of TouchBnrInProto for the generated
    // reflection accessors to bind.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::HeatMapReflection.Descriptor, global::GainSetReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::TouchBnrInProto), global::TouchBnrInProto.Parser, new[]{ "CycleNumber", "TouchGainSet", "CurrentWorkingBand", "NumberOfTouchTrackFrequencies", "IsFrameNoisy", "NsrPerFrequency", "HeatMap" }, null, null, null)
        }));
  }
  #endregion

}
#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
