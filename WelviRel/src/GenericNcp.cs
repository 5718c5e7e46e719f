/*
 * Defines GenericNcpProto, a five-field message of two uints, a byte string, a timeout uint and a
 * signed sensor id, with its wire encoding, plus the reflection class that builds its descriptor.
 * As with other messages, WriteTo and CalculateSize skip default fields in the same order, and
 * MergeFrom(CodedInputStream) reads tags back, keeping unrecognised ones in _unknownFields. The
 * static descriptor must exist before Descriptor on the message is used, which the reflection
 * class's static constructor guarantees.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from GenericNcp.proto</summary>
public static class GenericNcpReflection {

  #region Descriptor

  private static pbr::FileDescriptor descriptor;
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  static GenericNcpReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChBHZW5lcmljTmNwLnByb3RvIl8KD0dlbmVyaWNOY3BQcm90bxINCgVHcm91",
          "cBgBIAEoDRIMCgRDb2RlGAIgASgNEgwKBERhdGEYAyABKAwSDwoHVGltZU91",
          "dBgEIAEoDRIQCghTZW5zb3JJRBgFIAEoBWIGcHJvdG8z"));
    // The names array binds the message's five properties, in field-number order, to
    // GenericNcpProto and its Parser.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::GenericNcpProto), global::GenericNcpProto.Parser, new[]{ "Group", "Code", "Data", "TimeOut", "SensorID" }, null, null, null, null)
          }));
  }
  #endregion

}
#region Messages
public sealed class GenericNcpProto : pb::IMessage<GenericNcpProto> {
  private static readonly pb::MessageParser<GenericNcpProto> _parser = new pb::MessageParser<GenericNcpProto>(() => new GenericNcpProto());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<GenericNcpProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 is the one message type this file descriptor declares.
    get { return global::GenericNcpReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GenericNcpProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GenericNcpProto(GenericNcpProto other) : this() {
    group_ = other.group_;
    code_ = other.code_;
    // ByteString is immutable, so copying the reference suffices and the copy cannot see later
    // changes.
    data_ = other.data_;
    timeOut_ = other.timeOut_;
    sensorID_ = other.sensorID_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GenericNcpProto Clone() {
    return new GenericNcpProto(this);
  }

  /// <summary>Field number for the "Group" field.</summary>
  public const int GroupFieldNumber = 1;
  private uint group_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Group {
    get { return group_; }
    set {
      group_ = value;
    }
  }

  /// <summary>Field number for the "Code" field.</summary>
  public const int CodeFieldNumber = 2;
  private uint code_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Code {
    get { return code_; }
    set {
      code_ = value;
    }
  }

  /// <summary>Field number for the "Data" field.</summary>
  public const int DataFieldNumber = 3;
  /// <summary>
  /// Starts as Empty rather than null, and the setter rejects null, so the Data.Length checks below
  /// never meet a null.
  /// </summary>
  private pb::ByteString data_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString Data {
    get { return data_; }
    set {
      // Assigning null throws ArgumentNullException instead of storing it.
      data_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "TimeOut" field.</summary>
  public const int TimeOutFieldNumber = 4;
  private uint timeOut_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint TimeOut {
    get { return timeOut_; }
    set {
      timeOut_ = value;
    }
  }

  /// <summary>Field number for the "SensorID" field.</summary>
  public const int SensorIDFieldNumber = 5;
  /// <summary>
  /// A signed int32 written as a plain varint, so any negative id is sign-extended to ten bytes.
  /// </summary>
  private int sensorID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int SensorID {
    get { return sensorID_; }
    set {
      sensorID_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as GenericNcpProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(GenericNcpProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Group != other.Group) return false;
    if (Code != other.Code) return false;
    // ByteString compares byte content, not references.
    if (Data != other.Data) return false;
    if (TimeOut != other.TimeOut) return false;
    if (SensorID != other.SensorID) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (Group != 0) hash ^= Group.GetHashCode();
    if (Code != 0) hash ^= Code.GetHashCode();
    if (Data.Length != 0) hash ^= Data.GetHashCode();
    if (TimeOut != 0) hash ^= TimeOut.GetHashCode();
    if (SensorID != 0) hash ^= SensorID.GetHashCode();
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
    if (Group != 0) {
      // 8 = 1<<3 | 0, a varint field.
      output.WriteRawTag(8);
      output.WriteUInt32(Group);
    }
    if (Code != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(Code);
    }
    if (Data.Length != 0) {
      // 26 = 3<<3 | 2; WriteBytes writes a length prefix, then the bytes.
      output.WriteRawTag(26);
      output.WriteBytes(Data);
    }
    if (TimeOut != 0) {
      output.WriteRawTag(32);
      output.WriteUInt32(TimeOut);
    }
    if (SensorID != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(SensorID);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Group != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Group);
    }
    if (Code != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Code);
    }
    if (Data.Length != 0) {
      // The computed size includes the length prefix; for example, 5 data bytes give 1 + 5 here,
      // plus the tag, for 7 in all.
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(Data);
    }
    if (TimeOut != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TimeOut);
    }
    if (SensorID != 0) {
      // For example, SensorID = -1 costs 1 + 10 = 11 bytes, while 1 costs 2.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SensorID);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(GenericNcpProto other) {
    if (other == null) {
      return;
    }
    if (other.Group != 0) {
      Group = other.Group;
    }
    if (other.Code != 0) {
      Code = other.Code;
    }
    // Empty data in other leaves this Data unchanged, so a merge cannot clear it.
    if (other.Data.Length != 0) {
      Data = other.Data;
    }
    if (other.TimeOut != 0) {
      TimeOut = other.TimeOut;
    }
    if (other.SensorID != 0) {
      SensorID = other.SensorID;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // The loop stops when ReadTag returns 0 at the end of input.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unlisted tags, or known fields with an unexpected wire type, are kept raw and written
          // back by WriteTo.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Group = input.ReadUInt32();
          break;
        }
        case 16: {
          Code = input.ReadUInt32();
          break;
        }
        case 26: {
          Data = input.ReadBytes();
          break;
        }
        case 32: {
          TimeOut = input.ReadUInt32();
          break;
        }
        case 40: {
          SensorID = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
