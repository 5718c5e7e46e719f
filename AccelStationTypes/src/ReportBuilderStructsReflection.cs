/*
 * Builds the protobuf file descriptor for six report message types (report info, section info,
 * string array, table, image and text) from serialized descriptor bytes embedded in the code, and
 * exposes it through a read-only property. The static constructor does all the work once, before
 * any member of the class is first used, and the property only hands back the stored result.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>
/// Holder for reflection information generated from ReportBuilderStructs.proto
/// </summary>
public static class ReportBuilderStructsReflection {
	#region Descriptor
	/// <summary>
	/// File descriptor for ReportBuilderStructs.proto
	/// </summary>
	public static pbr::FileDescriptor Descriptor {
		// The static constructor has already run by the time this getter executes, so the field is
		// assigned when read.
		get { return descriptor; }
	}
	/// <summary>
	/// Assigned only inside the static constructor.
	/// </summary>
	private static pbr::FileDescriptor descriptor;

	/// <summary>
	/// If decoding or building fails here, the runtime raises TypeInitializationException, and
	/// every later use of the class raises it again.
	/// </summary>
	static ReportBuilderStructsReflection() {
		// The pieces are joined into one Base64 string and decoded into the serialized descriptor
		// bytes.
		byte[] descriptorData = global::System.Convert.FromBase64String(
					string.Concat(
					  "ChpSZXBvcnRCdWlsZGVyU3RydWN0cy5wcm90byJTCg9SZXBvcnRJbmZvUHJv",
					  "dG8SEAoIUmVwb3J0SWQYASABKAkSEgoKUmVwb3J0TmFtZRgCIAEoCRIaChJS",
					  "ZXBvcnRMb2NhdGlvbkxpbmsYAyABKAkiPwoWUmVwb3J0U2VjdGlvbkluZm9Q",
					  "cm90bxIQCghSZXBvcnRJZBgBIAEoCRITCgtTZWN0aW9uTmFtZRgCIAEoCSIi",
					  "ChBTdHJpbmdBcnJheVByb3RvEg4KBlZhbHVlcxgBIAMoCSKbAQoQUmVwb3J0",
					  "VGFibGVQcm90bxIyChFSZXBvcnRTZWN0aW9uSW5mbxgBIAEoCzIXLlJlcG9y",
					  "dFNlY3Rpb25JbmZvUHJvdG8SEQoJVGFibGVOYW1lGAIgASgJEg8KB0NhcHRp",
					  "b24YAyABKAkSHwoERGF0YRgEIAMoCzIRLlN0cmluZ0FycmF5UHJvdG8SDgoG",
					  "SGVhZGVyGAUgAygJIn0KEFJlcG9ydEltYWdlUHJvdG8SMgoRUmVwb3J0U2Vj",
					  "dGlvbkluZm8YASABKAsyFy5SZXBvcnRTZWN0aW9uSW5mb1Byb3RvEhEKCUlt",
					  "YWdlTmFtZRgCIAEoCRIPCgdDYXB0aW9uGAMgASgJEhEKCUltYWdlUGF0aBgE",
					  "IAEoCSJTCg9SZXBvcnRUZXh0UHJvdG8SMgoRUmVwb3J0U2VjdGlvbkluZm8Y",
					  "ASABKAsyFy5SZXBvcnRTZWN0aW9uSW5mb1Byb3RvEgwKBFRleHQYAiABKAli",
					  "BnByb3RvMw=="));
		// The empty array means the descriptor imports no other files. The six type entries follow
		// the order of the messages in the descriptor, and each property name array follows its
		// message's field order.
		descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
			new pbr::FileDescriptor[] { },
			new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
				new pbr::GeneratedClrTypeInfo(typeof(global::ReportInfoProto), global::ReportInfoProto.Parser, new[]{ "ReportId", "ReportName", "ReportLocationLink" }, null, null, null),
				new pbr::GeneratedClrTypeInfo(typeof(global::ReportSectionInfoProto), global::ReportSectionInfoProto.Parser, new[]{ "ReportId", "SectionName" }, null, null, null),
				new pbr::GeneratedClrTypeInfo(typeof(global::StringArrayProto), global::StringArrayProto.Parser, new[]{ "Values" }, null, null, null),
				new pbr::GeneratedClrTypeInfo(typeof(global::ReportTableProto), global::ReportTableProto.Parser, new[]{ "ReportSectionInfo", "TableName", "Caption", "Data", "Header" }, null, null, null),
				new pbr::GeneratedClrTypeInfo(typeof(global::ReportImageProto), global::ReportImageProto.Parser, new[]{ "ReportSectionInfo", "ImageName", "Caption", "ImagePath" }, null, null, null),
				new pbr::GeneratedClrTypeInfo(typeof(global::ReportTextProto), global::ReportTextProto.Parser, new[]{ "ReportSectionInfo", "Text" }, null, null, null)
			}));
	}
	#endregion
}
#endregion Designer generated code
