/*
 * Holds the file descriptor for a .proto file that declares two messages, along with the class for
 * the first, JunctionFloatProto, which carries two float coordinates. The reflection class's
 * static constructor builds the descriptor from embedded bytes plus the CycleType, GainSet and
 * Range descriptors it imports. It registers CLR types for JunctionFloatProto and
 * FingerEffectLearningProto with their property names. JunctionFloatProto reads message type 0
 * from that descriptor and implements cloning, equality, hashing, sizing, writing and merging; its
 * floats use fixed 32-bit encoding, and 0F counts as unset.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from FingerEffectLearningProto.proto</summary>
public static class FingerEffectLearningProtoReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned only in the static constructor below.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  static FingerEffectLearningProtoReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
            "Ch9GaW5nZXJFZmZlY3RMZWFybmluZ1Byb3RvLnByb3RvGg9DeWNsZVR5cGUu",
            "cHJvdG8aDUdhaW5TZXQucHJvdG8aC1JhbmdlLnByb3RvIjAKEkp1bmN0aW9u",
            "RmxvYXRQcm90bxIMCgR4Q3JkGAEgASgCEgwKBHlDcmQYAiABKAIirwMKGUZp",
            "bmdlckVmZmVjdExlYXJuaW5nUHJvdG8SKQoMQ2VudGVyT2ZNYXNzGAEgASgL",
            "MhMuSnVuY3Rpb25GbG9hdFByb3RvEhoKEklzRmluZ2VyQmFzZWRPbkhpZBgC",
            "IAEoCBIMCgRCYW5kGAMgASgNEhsKBEdhaW4YBCABKA4yDS5HYWluU2V0UHJv",
            "dG8SDQoFSXNQZW4YBSABKAgSIgoJQ3ljbGVUeXBlGAYgASgOMg8uQ3ljbGVU",
            "eXBlUHJvdG8SEgoKSXNMZWFybmluZxgHIAEoCBIaChJOb3JtYWxpemF0aW9u",
            "Q29lZmYYCCABKAISEwoLQ3ljbGVOdW1iZXIYCSABKAQSIAoYSXNUb3VjaGVk",
            "QW50ZW5uYU9uQm9yZGVyGAogASgIEiUKHVJlZmVyZW5jZVdpbmRvd1plcm9C",
            "YXNlZEluZGV4GAsgASgNEiEKDExlYXJuaW5nQXJlYRgMIAEoCzILLlJhbmdl",
            "UHJvdG8SHQoVSXNsZWFybmluZ0RvbmVJbkN5Y2xlGA0gASgIEh0KFUZpbmdl",
            "ckVmZmVjdEludGVuc2l0eRgOIAEoAmIGcHJvdG8z"));
    // The order of the GeneratedClrTypeInfo entries has to match the message order in the
    // descriptor; JunctionFloatProto's Descriptor getter relies on being at index 0.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::CycleTypeReflection.Descriptor, global::GainSetReflection.Descriptor, global::RangeReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::JunctionFloatProto), global::JunctionFloatProto.Parser, new[]{ "XCrd", "YCrd" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::FingerEffectLearningProto), global::FingerEffectLearningProto.Parser, new[]{ "CenterOfMass", "IsFingerBasedOnHid", "Band", "Gain", "IsPen", "CycleType", "IsLearning", "NormalizationCoeff", "CycleNumber", "IsTouchedAntennaOnBorder", "ReferenceWindowZeroBasedIndex", "LearningArea", "IslearningDoneInCycle", "FingerEffectIntensity" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
public sealed class JunctionFloatProto : pb::IMessage<JunctionFloatProto> {
  private static readonly pb::MessageParser<JunctionFloatProto> _parser = new pb::MessageParser<JunctionFloatProto>(() => new JunctionFloatProto());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Field 1 is stored in xCrd_ and goes on the wire under tag 13.
  /// </summary>
  public const int XCrdFieldNumber = 1;
  private float xCrd_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<JunctionFloatProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::FingerEffectLearningProtoReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public JunctionFloatProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public JunctionFloatProto(JunctionFloatProto other) : this() {
    // Floats and unknown fields are copied, so the copy shares no mutable state with other.
    xCrd_ = other.xCrd_;
    yCrd_ = other.yCrd_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public JunctionFloatProto Clone() {
    return new JunctionFloatProto(this);
  }

  /// <summary>Field number for the "YCrd" field.</summary>
  public const int YCrdFieldNumber = 2;
  private float yCrd_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float YCrd {
    get { return yCrd_; }
    set {
      yCrd_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float XCrd {
    get { return xCrd_; }
    set {
      xCrd_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as JunctionFloatProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(JunctionFloatProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Floats compare by bit pattern, not with ==, so NaN equals NaN when the bits match, while 0.0
    // and -0.0 differ.
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(XCrd, other.XCrd)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(YCrd, other.YCrd)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Only non-zero coordinates are hashed, through the same bitwise comparer that Equals uses, so
    // equal messages hash alike.
    if (XCrd != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(XCrd);
    if (YCrd != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(YCrd);
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (XCrd != 0F) {
      // Tag 13 is (1 << 3) | 5, wire type 5 being fixed 32-bit; 4 little-endian bytes follow.
      output.WriteRawTag(13);
      output.WriteFloat(XCrd);
    }
    if (YCrd != 0F) {
      // Tag 21 is (2 << 3) | 5.
      output.WriteRawTag(21);
      output.WriteFloat(YCrd);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (XCrd != 0F) {
      // Fixed width: 1 tag byte + 4 value bytes whatever the value, so with both coordinates set
      // the message is 10 bytes plus any unknown fields.
      size += 1 + 4;
    }
    if (YCrd != 0F) {
      size += 1 + 4;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(JunctionFloatProto other) {
    if (ReferenceEquals(other, null)) {
      return;
    }
    // A 0F coordinate in other does not overwrite the one here.
    if (other.XCrd != 0F) {
      XCrd = other.XCrd;
    }
    if (other.YCrd != 0F) {
      YCrd = other.YCrd;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Loops until ReadTag returns 0 at the end of the input or of the enclosing message.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        // Only the fixed32 tags match; a coordinate sent with another wire type falls through to
        // default and is stored in _unknownFields.
        case 13: {
          XCrd = input.ReadFloat();
          break;
        }
        case 21: {
          YCrd = input.ReadFloat();
          break;
        }
      }
    }
  }

}

#endregion
