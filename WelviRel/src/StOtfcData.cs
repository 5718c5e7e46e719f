/*
 * Defines StOtfcDataProto, a proto3 message that holds an optional DftDataMapProto as field 1 and
 * an unsigned cycle count as field 2. It also defines StOtfcDataReflection, which builds the file
 * descriptor that the message reports. Bytes come in through Parser or
 * MergeFrom(CodedInputStream), which dispatch on wire tags, and go out through WriteTo, whose byte
 * count CalculateSize must match. A field at its default (null map, zero count) is skipped when
 * writing, sizing, hashing and merging, so a count of 0 and an absent count look the same on the
 * wire. Tags this class does not know are kept in _unknownFields and written back after the known
 * fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
public static class StOtfcDataReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs once, before the first use of Descriptor. The embedded base64 text is the serialized
  /// descriptor, and FromGeneratedCode parses it against the DftDataMapReflection descriptor it
  /// depends on; reading that dependency's Descriptor sets it up first. The names "Map" and
  /// "FinishedCycleNumber" must match this class's property names, because reflection accessors are
  /// bound by name.
  /// </summary>
  static StOtfcDataReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChBTdE90ZmNEYXRhLnByb3RvGhBEZnREYXRhTWFwLnByb3RvIk0KD1N0T3Rm",
          "Y0RhdGFQcm90bxIdCgNNYXAYASABKAsyEC5EZnREYXRhTWFwUHJvdG8SGwoT",
          "RmluaXNoZWRDeWNsZU51bWJlchgCIAEoDWIGcHJvdG8z"));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::DftDataMapReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::StOtfcDataProto), global::StOtfcDataProto.Parser, new[]{ "Map", "FinishedCycleNumber" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class StOtfcDataProto : pb::IMessage<StOtfcDataProto> {
  /// <summary>
  /// One shared parser; its factory gives every parse a fresh empty instance for MergeFrom to fill.
  /// </summary>
  private static readonly pb::MessageParser<StOtfcDataProto> _parser = new pb::MessageParser<StOtfcDataProto>(() => new StOtfcDataProto());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<StOtfcDataProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0, because StOtfcDataProto is the only message registered in this file descriptor.
    get { return global::StOtfcDataReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public StOtfcDataProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public StOtfcDataProto(StOtfcDataProto other) : this() {
    // The map is deep-copied through Clone, so editing the copy's map cannot reach the source. The
    // cycle count is a plain value copy.
    Map = other.map_ != null ? other.Map.Clone() : null;
    finishedCycleNumber_ = other.finishedCycleNumber_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public StOtfcDataProto Clone() {
    return new StOtfcDataProto(this);
  }

  /// <summary>Field number for the "Map" field.</summary>
  public const int MapFieldNumber = 1;
  /// <summary>
  /// Null means field 1 is absent. The setter accepts null and stores the caller's instance itself,
  /// so later changes to that object show up here.
  /// </summary>
  private global::DftDataMapProto map_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::DftDataMapProto Map {
    get { return map_; }
    set {
      map_ = value;
    }
  }

  /// <summary>Field number for the "FinishedCycleNumber" field.</summary>
  public const int FinishedCycleNumberFieldNumber = 2;
  private uint finishedCycleNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint FinishedCycleNumber {
    get { return finishedCycleNumber_; }
    set {
      finishedCycleNumber_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as StOtfcDataProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(StOtfcDataProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two null maps as equal and otherwise calls the map's own Equals, so
    // maps are compared by content.
    if (!object.Equals(Map, other.Map)) return false;
    if (FinishedCycleNumber != other.FinishedCycleNumber) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only the non-default fields, the same ones Equals and WriteTo care
    // about, so equal messages hash alike.
    int hash = 1;
    if (map_ != null) hash ^= Map.GetHashCode();
    if (FinishedCycleNumber != 0) hash ^= FinishedCycleNumber.GetHashCode();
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
    if (map_ != null) {
      // Tag 10 is (1 << 3) | 2, meaning field 1 with the length-delimited wire type; WriteMessage
      // then writes the map's length followed by its bytes.
      output.WriteRawTag(10);
      output.WriteMessage(Map);
    }
    if (FinishedCycleNumber != 0) {
      // Tag 16 is (2 << 3) | 0, meaning field 2 as a varint. For example, 300 takes two varint
      // bytes, so the field costs three bytes with its tag.
      output.WriteRawTag(16);
      output.WriteUInt32(FinishedCycleNumber);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (map_ != null) {
      // Each tag here fits in one byte, hence the 1; ComputeMessageSize counts the length prefix
      // plus the map's body. This must stay in step with WriteTo.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Map);
    }
    if (FinishedCycleNumber != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FinishedCycleNumber);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(StOtfcDataProto other) {
    if (other == null) {
      return;
    }
    // A present map is merged into the existing one rather than replacing it; a local map is
    // created first if there is none.
    if (other.map_ != null) {
      if (map_ == null) {
        Map = new global::DftDataMapProto();
      }
      Map.MergeFrom(other.Map);
    }
    // A zero count in other reads as unset, so merging can never reset this count back to 0.
    if (other.FinishedCycleNumber != 0) {
      FinishedCycleNumber = other.FinishedCycleNumber;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognized tags are stored rather than dropped, so reading and then writing keeps
          // fields this class does not define.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // If field 1 appears more than once in the input, each later copy merges into the map
          // already read; field 2 simply keeps the last value.
          if (map_ == null) {
            Map = new global::DftDataMapProto();
          }
          input.ReadMessage(Map);
          break;
        }
        case 16: {
          FinishedCycleNumber = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
