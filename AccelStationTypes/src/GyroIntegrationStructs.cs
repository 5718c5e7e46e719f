/*
 * Defines GyroIntegrationResultProto, a Protocol Buffers message of three unsigned integers and
 * one nested Vector3Proto, and the reflection holder that registers it. GyroIntegrationResultProto
 * reads its descriptor from GyroIntegrationStructsReflection. That holder's static constructor
 * lists BasicStructsReflection.Descriptor as a dependency, so that descriptor is built first. The
 * uint fields are treated as absent when zero, while MilliDeg marks absence with null. WriteTo and
 * CalculateSize walk fields 1 to 4 in number order, MergeFrom(CodedInputStream) accepts them in
 * any order, and unrecognized tags are kept in _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Proto file descriptor
public static class GyroIntegrationStructsReflection {

  #region Descriptor
  private static pbr::FileDescriptor descriptor;

  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  static GyroIntegrationStructsReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChxHeXJvSW50ZWdyYXRpb25TdHJ1Y3RzLnByb3RvGhJCYXNpY1N0cnVjdHMu",
          "cHJvdG8iigEKGkd5cm9JbnRlZ3JhdGlvblJlc3VsdFByb3RvEh0KFUludGVn",
          "cmF0aW9uUmV0dXJuQ29kZRgBIAEoDRIfCghNaWxsaURlZxgCIAEoCzINLlZl",
          "Y3RvcjNQcm90bxITCgtTYW1wbGVDb3VudBgDIAEoDRIXCg9JbnRlZ3JhdGlv",
          "blRpbWUYBCABKA1iBnByb3RvMw=="));
    // Reading BasicStructsReflection.Descriptor here runs that class's static initialization
    // before this descriptor is built. The four property names must follow field order 1 to 4.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::BasicStructsReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::GyroIntegrationResultProto), global::GyroIntegrationResultProto.Parser, new[]{ "IntegrationReturnCode", "MilliDeg", "SampleCount", "IntegrationTime" }, null, null, null)
        }));
  }
  #endregion

}
#endregion
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class GyroIntegrationResultProto : pb::IMessage<GyroIntegrationResultProto>, pb::IMessage {
  /// <summary>
  /// One parser is shared by all callers; its factory supplies an empty instance that MergeFrom
  /// fills.
  /// </summary>
  private static readonly pb::MessageParser<GyroIntegrationResultProto> _parser = new pb::MessageParser<GyroIntegrationResultProto>(() => new GyroIntegrationResultProto());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<GyroIntegrationResultProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::GyroIntegrationStructsReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public GyroIntegrationResultProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public GyroIntegrationResultProto(GyroIntegrationResultProto other) : this() {
    integrationReturnCode_ = other.integrationReturnCode_;
    // The nested message goes through its own Clone method instead of sharing the reference; a
    // null MilliDeg stays null.
    MilliDeg = other.milliDeg_ != null ? other.MilliDeg.Clone() : null;
    sampleCount_ = other.sampleCount_;
    integrationTime_ = other.integrationTime_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public GyroIntegrationResultProto Clone() {
    return new GyroIntegrationResultProto(this);
  }

  /// <summary>Field number for the "IntegrationReturnCode" field.</summary>
  public const int IntegrationReturnCodeFieldNumber = 1;
  private uint integrationReturnCode_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint IntegrationReturnCode {
    get { return integrationReturnCode_; }
    set {
      integrationReturnCode_ = value;
    }
  }

  /// <summary>Field number for the "MilliDeg" field.</summary>
  public const int MilliDegFieldNumber = 2;
  /// <summary>
  /// Null means the field is absent. Unlike the uint fields, a Vector3Proto that is set but holds
  /// only defaults still counts as present and is written.
  /// </summary>
  private global::Vector3Proto milliDeg_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Vector3Proto MilliDeg {
    get { return milliDeg_; }
    set {
      milliDeg_ = value;
    }
  }

  /// <summary>Field number for the "SampleCount" field.</summary>
  public const int SampleCountFieldNumber = 3;
  private uint sampleCount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint SampleCount {
    get { return sampleCount_; }
    set {
      sampleCount_ = value;
    }
  }

  /// <summary>Field number for the "IntegrationTime" field.</summary>
  public const int IntegrationTimeFieldNumber = 4;
  private uint integrationTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint IntegrationTime {
    get { return integrationTime_; }
    set {
      integrationTime_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as GyroIntegrationResultProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(GyroIntegrationResultProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (IntegrationReturnCode != other.IntegrationReturnCode) return false;
    // object.Equals treats two nulls as equal and a null against a set value as unequal; otherwise
    // it defers to Vector3Proto's Equals.
    if (!object.Equals(MilliDeg, other.MilliDeg)) return false;
    if (SampleCount != other.SampleCount) return false;
    if (IntegrationTime != other.IntegrationTime) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (IntegrationReturnCode != 0) hash ^= IntegrationReturnCode.GetHashCode();
    // XOR combining lets equal contributions cancel. For example, with IntegrationReturnCode 5,
    // SampleCount 5 and nothing else set, both add the same hash and the result is 1.
    if (milliDeg_ != null) hash ^= MilliDeg.GetHashCode();
    if (SampleCount != 0) hash ^= SampleCount.GetHashCode();
    if (IntegrationTime != 0) hash ^= IntegrationTime.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (IntegrationReturnCode != 0) {
      // Tags are (field << 3) | wire type. Tags 8, 24 and 32 are fields 1, 3 and 4 as varints, and
      // 18 is field 2 with wire type 2, a length-prefixed message.
      output.WriteRawTag(8);
      output.WriteUInt32(IntegrationReturnCode);
    }
    if (milliDeg_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(MilliDeg);
    }
    if (SampleCount != 0) {
      output.WriteRawTag(24);
      output.WriteUInt32(SampleCount);
    }
    if (IntegrationTime != 0) {
      output.WriteRawTag(32);
      output.WriteUInt32(IntegrationTime);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (IntegrationReturnCode != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(IntegrationReturnCode);
    }
    if (milliDeg_ != null) {
      // ComputeMessageSize counts the nested bytes plus their length prefix. If MilliDeg encodes
      // to 10 bytes, this adds 1 + 1 + 10 = 12, which must match what WriteTo emits.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(MilliDeg);
    }
    if (SampleCount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SampleCount);
    }
    if (IntegrationTime != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(IntegrationTime);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(GyroIntegrationResultProto other) {
    if (other == null) {
      return;
    }
    // Zero uint values in other are skipped, so a merge can raise a field from 0 but never set it
    // back to 0.
    if (other.IntegrationReturnCode != 0) {
      IntegrationReturnCode = other.IntegrationReturnCode;
    }
    if (other.milliDeg_ != null) {
      // A missing MilliDeg is created first so that other's nested fields merge into this
      // instance's own object instead of taking other's reference.
      if (milliDeg_ == null) {
        MilliDeg = new global::Vector3Proto();
      }
      MilliDeg.MergeFrom(other.MilliDeg);
    }
    if (other.SampleCount != 0) {
      SampleCount = other.SampleCount;
    }
    if (other.IntegrationTime != 0) {
      IntegrationTime = other.IntegrationTime;
    }
    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognized tags, such as field 5 or field 2 sent as a varint (tag 16), are saved
          // here and written back by WriteTo after the known fields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          IntegrationReturnCode = input.ReadUInt32();
          break;
        }
        case 18: {
          // A second tag 18 in the same input merges into the existing MilliDeg instead of
          // starting a new one, so nested fields from both occurrences combine.
          if (milliDeg_ == null) {
            MilliDeg = new global::Vector3Proto();
          }
          input.ReadMessage(MilliDeg);
          break;
        }
        case 24: {
          SampleCount = input.ReadUInt32();
          break;
        }
        case 32: {
          IntegrationTime = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

#endregion

#endregion Designer generated code
