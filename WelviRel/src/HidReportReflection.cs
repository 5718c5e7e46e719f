/*
 * Holds the protobuf file descriptor for HidReportProto, built once by the static constructor from
 * embedded descriptor bytes with no dependency descriptors, and exposed through the Descriptor
 * property.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from HidReport.proto</summary>
public static class HidReportReflection {

    #region Descriptor
    /// <summary>File descriptor for HidReport.proto</summary>
    public static pbr::FileDescriptor Descriptor {
        get {
            return descriptor;
        }
    }
    private static pbr::FileDescriptor descriptor;

    static HidReportReflection() {
        byte[] descriptorData = global::System.Convert.FromBase64String(
            string.Concat(
                "Cg9IaWRSZXBvcnQucHJvdG8iMAoOSGlkUmVwb3J0UHJvdG8SDAoERGF0YRgB",
                "IAPoXSBZDovZJYCkDQvtKEwJGPFePEYIkRWdhQ4j"));
        // Binds HidReportProto to its parser and to the property names Data and DataType. The
        // empty dependency array means this schema imports no other file, so no other reflection
        // class is initialized first.
        descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
            new pbr::FileDescriptor[] { },
            new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
                new pbr::GeneratedClrTypeInfo(typeof(global::HidReportProto), global::HidReportProto.Parser, new[]{ "Data", "DataType" }, null, null, null)
            }));
    }
    #endregion

}
#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
