/*
 * Builds the file descriptor for the SetParametersCommandParamsProto message and the
 * RobotMoverGeneralCommandTypeProto enum when the class is first used, and exposes it through
 * Descriptor. The message class looks up its own descriptor here by position, so the order of
 * message types in the encoded data decides what that class receives.
 */
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;

public static class RobotMoverGeneralCommandReflection
{
    private static FileDescriptor descriptor;

    [System.Diagnostics.DebuggerNonUserCode]
    public static FileDescriptor Descriptor
    {
        get { return descriptor; }
    }

    static RobotMoverGeneralCommandReflection()
    {
        // The descriptor bytes are decoded from this Base64 text during type initialization, so a
        // malformed string would make that initialization throw.
        byte[] descriptorData = System.Convert.FromBase64String(string.Concat(
            "Ch5Sb2JvdE1vdmVyR2VuZXJhbENvbW1hbmQucHJvdG8i4wIKH1NldFBhcmFt",
            "ZXRlcnNDb21tYW5kUGFyYW1zUHJvdG8SEgoKU2hvcnRQaXRjaBgBIAEoARIR",
            "CglMb25nUGl0Y2gYAiABKAESIAoYU2hvcnREaXNwbGF5U2Vuc29yT2Zmc2V0",
            "GAMgASgBEh8KF0xvbmdEaXNwbGF5U2Vuc29yT2Zmc2V0GAQgASgBEh0KFURp",
            "c3BsYXlNYXhTaXplU2hvcnRNbRgFIAEoARIcChREaXNwbGF5TWF4U2l6ZUxv",
            "bmdNbRgGIAEoARIdChVTZW5zb3JNYXhTaXplU2hvcnRBbnQYByABKAESHAoU",
            "U2Vuc29yTWF4U2l6ZUxvbmdBbnQYCCABKAESFAoMRmluZGluZ0FudFRoGAkg",
            "ASgFEhoKEldpbmRvd051bWJlclRvRmluZBgKIAEoBRIqCiJNYXhBbGxvd2Vk",
            "Wk1tQ2FsaWJyYXRpb25EaWZmZXJlbmNlGAsgASgBKjcKIVJvYm90TW92ZXJH",
            "ZW5lcmFsQ29tbWFuZFR5cGVQcm90bxISCg5TRVRfUEFSQU1FVEVSUxAAYgZw",
            "cm90bzM="));
        // No dependency descriptors are passed. The property names must follow the message's
        // field-number order, because each descriptor field is paired with the name at the same
        // position.
        descriptor = FileDescriptor.FromGeneratedCode(descriptorData,
            new FileDescriptor[] { },
            new GeneratedClrTypeInfo(new[] { typeof(RobotMoverGeneralCommandTypeProto) }, new GeneratedClrTypeInfo[] {
                new GeneratedClrTypeInfo(typeof(SetParametersCommandParamsProto), SetParametersCommandParamsProto.Parser, new[] { "ShortPitch", "LongPitch", "ShortDisplaySensorOffset", "LongDisplaySensorOffset", "DisplayMaxSizeShortMm", "DisplayMaxSizeLongMm", "SensorMaxSizeShortAnt", "SensorMaxSizeLongAnt", "FindingAntTh", "WindowNumberToFind", "MaxAllowedZMmCalibrationDifference" }, null, null, null)
            }));
    }
}
