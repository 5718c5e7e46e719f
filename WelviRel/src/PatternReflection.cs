/*
 * Builds the protobuf file descriptor for the RemotePattern message once, from embedded serialized
 * descriptor bytes, and resolves it against the pattern-type enum, movement enum and position
 * descriptors. The result is kept in a private static field and exposed read-only through
 * Descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
public static class PatternReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  static PatternReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
            "Cg1wYXR0ZXJuLnByb3RvGhVwYXR0ZXJudHlwZWVudW0ucHJvdG8aEm1vdmVt",
            "ZW50ZW51bS5wcm90bxoOcG9zaXRpb24ucHJvdG8irQEKDVJlbW90ZVBhdHRl",
            "cm4SKwoLcGF0dGVyblR5cGUYASABKA4yFi5SZW1vdGVQYXR0ZXJuVHlwZUVu",
            "dW0SJQoIbW92ZW1lbnQYAiABKA4yEy5SZW1vdGVNb3ZlbWVudEVudW0SJAoL",
            "c3RhcnRQb2ludHMYAyADKAsyDy5SZW1vdGVQb3NpdGlvbhIiCgllbmRQb2lu",
            "dHMYBCADKAsyDy5SZW1vdGVQb3NpdGlvbmIGcHJvdG8z"));
    // The array lists the descriptors this file depends on, and reading each one initializes that
    // class first. RemotePattern is registered with its parser and the four property names
    // PatternType, Movement, StartPoints and EndPoints.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::PatterntypeenumReflection.Descriptor, global::MovementenumReflection.Descriptor, global::PositionReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::RemotePattern), global::RemotePattern.Parser, new[]{ "PatternType", "Movement", "StartPoints", "EndPoints" }, null, null, null)
        }));
  }
  #endregion

}
#endregion Designer generated code
