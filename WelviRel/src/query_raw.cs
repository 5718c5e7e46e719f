/*
 * Defines query_raw, a proto3 message with eight scalar fields: unsigned 64-bit Index and
 * CycleNumber, a signed WindowIndex, the strings From, ProtoType, BellalorMsgType and TableName,
 * and the byte payload ProtoBytes. It has no reflection class in this file; its descriptor is the
 * second message type in SheldonResponseProtoReflection's file descriptor. Input arrives through
 * Parser or MergeFrom(CodedInputStream), and output goes through WriteTo, with CalculateSize
 * predicting the length. A field at its default, 0 or empty, is skipped when writing, sizing,
 * hashing and merging. Unrecognized tags are kept in _unknownFields and written after the known
 * fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class query_raw : pb::IMessage<query_raw> {
  /// <summary>
  /// A shared parser whose factory starts every parse from a fresh empty query_raw.
  /// </summary>
  private static readonly pb::MessageParser<query_raw> _parser = new pb::MessageParser<query_raw>(() => new query_raw());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<query_raw> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // MessageTypes[1] ties this class to the second message in that file's descriptor; if the
    // messages there were reordered, this would return another message's descriptor.
    get { return global::SheldonResponseProtoReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public query_raw() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public query_raw(query_raw other) : this() {
    // Every field is a number, a string or a ByteString, and strings and ByteString are immutable,
    // so copying references gives an independent message. Only the unknown-field set needs an
    // explicit clone.
    index_ = other.index_;
    cycleNumber_ = other.cycleNumber_;
    windowIndex_ = other.windowIndex_;
    from_ = other.from_;
    protoType_ = other.protoType_;
    bellalorMsgType_ = other.bellalorMsgType_;
    protoBytes_ = other.protoBytes_;
    tableName_ = other.tableName_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public query_raw Clone() {
    return new query_raw(this);
  }

  /// <summary>Field number for the "index" field.</summary>
  public const int IndexFieldNumber = 1;
  /// <summary>
  /// A uint64 varint, so the value takes 1 to 10 bytes on the wire depending on its size.
  /// </summary>
  private ulong index_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ulong Index {
    get { return index_; }
    set {
      index_ = value;
    }
  }

  /// <summary>Field number for the "cycleNumber" field.</summary>
  public const int CycleNumberFieldNumber = 2;
  private ulong cycleNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ulong CycleNumber {
    get { return cycleNumber_; }
    set {
      cycleNumber_ = value;
    }
  }

  /// <summary>Field number for the "windowIndex" field.</summary>
  public const int WindowIndexFieldNumber = 3;
  /// <summary>
  /// A signed int32, so a negative index is written as a full 10-byte varint.
  /// </summary>
  private int windowIndex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int WindowIndex {
    get { return windowIndex_; }
    set {
      windowIndex_ = value;
    }
  }

  /// <summary>Field number for the "from" field.</summary>
  public const int FromFieldNumber = 4;
  /// <summary>
  /// Never null: it defaults to "" and its setter throws ArgumentNullException on null. The other
  /// three string fields and ProtoBytes follow the same rule.
  /// </summary>
  private string from_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string From {
    get { return from_; }
    set {
      from_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "protoType" field.</summary>
  public const int ProtoTypeFieldNumber = 5;
  private string protoType_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string ProtoType {
    get { return protoType_; }
    set {
      protoType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "bellalorMsgType" field.</summary>
  public const int BellalorMsgTypeFieldNumber = 6;
  private string bellalorMsgType_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string BellalorMsgType {
    get { return bellalorMsgType_; }
    set {
      bellalorMsgType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "protoBytes" field.</summary>
  public const int ProtoBytesFieldNumber = 7;
  private pb::ByteString protoBytes_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pb::ByteString ProtoBytes {
    get { return protoBytes_; }
    set {
      protoBytes_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "tableName" field.</summary>
  public const int TableNameFieldNumber = 8;
  private string tableName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string TableName {
    get { return tableName_; }
    set {
      tableName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as query_raw);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(query_raw other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared in field-number order, and the first mismatch returns false. Strings
    // compare by ordinal content, and ByteString compares by bytes.
    if (Index != other.Index) return false;
    if (CycleNumber != other.CycleNumber) return false;
    if (WindowIndex != other.WindowIndex) return false;
    if (From != other.From) return false;
    if (ProtoType != other.ProtoType) return false;
    if (BellalorMsgType != other.BellalorMsgType) return false;
    if (ProtoBytes != other.ProtoBytes) return false;
    if (TableName != other.TableName) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Starts at 1 and XORs in the hash of each field that is not at its default, so messages that
    // are equal under Equals also hash alike.
    if (Index != 0UL) hash ^= Index.GetHashCode();
    if (CycleNumber != 0UL) hash ^= CycleNumber.GetHashCode();
    if (WindowIndex != 0) hash ^= WindowIndex.GetHashCode();
    if (From.Length != 0) hash ^= From.GetHashCode();
    if (ProtoType.Length != 0) hash ^= ProtoType.GetHashCode();
    if (BellalorMsgType.Length != 0) hash ^= BellalorMsgType.GetHashCode();
    if (ProtoBytes.Length != 0) hash ^= ProtoBytes.GetHashCode();
    if (TableName.Length != 0) hash ^= TableName.GetHashCode();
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
    if (Index != 0UL) {
      // Each tag is (field number << 3) | wire type. Tags 8, 16 and 24 are fields 1 to 3 as
      // varints (wire type 0); 34 through 66 are fields 4 to 8 as length-delimited values (wire
      // type 2). For example, 66 = (8 << 3) | 2.
      output.WriteRawTag(8);
      output.WriteUInt64(Index);
    }
    if (CycleNumber != 0UL) {
      output.WriteRawTag(16);
      output.WriteUInt64(CycleNumber);
    }
    if (WindowIndex != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(WindowIndex);
    }
    if (From.Length != 0) {
      // Strings are written as a UTF-8 byte count followed by the bytes; ProtoBytes below uses the
      // same layout with raw bytes.
      output.WriteRawTag(34);
      output.WriteString(From);
    }
    if (ProtoType.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(ProtoType);
    }
    if (BellalorMsgType.Length != 0) {
      output.WriteRawTag(50);
      output.WriteString(BellalorMsgType);
    }
    if (ProtoBytes.Length != 0) {
      output.WriteRawTag(58);
      output.WriteBytes(ProtoBytes);
    }
    if (TableName.Length != 0) {
      output.WriteRawTag(66);
      output.WriteString(TableName);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Index != 0UL) {
      // One tag byte plus the varint length. For example, CycleNumber 128 needs two varint bytes,
      // 3 in total, and an Index of 2^63 needs 1 + 10 = 11.
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Index);
    }
    if (CycleNumber != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(CycleNumber);
    }
    if (WindowIndex != 0) {
      // A negative WindowIndex such as -1 counts as 1 + 10 = 11 bytes, the same as WriteInt32
      // emits.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(WindowIndex);
    }
    if (From.Length != 0) {
      // A one-byte tag, then the length prefix plus the UTF-8 bytes: From = "ab" adds 1 + 1 + 2 =
      // 4. The remaining string and bytes fields are counted the same way.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(From);
    }
    if (ProtoType.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ProtoType);
    }
    if (BellalorMsgType.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(BellalorMsgType);
    }
    if (ProtoBytes.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(ProtoBytes);
    }
    if (TableName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TableName);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(query_raw other) {
    if (other == null) {
      return;
    }
    // Only non-default values from other overwrite this message, so a merge can never set a field
    // back to 0 or to empty; use the setters for that.
    if (other.Index != 0UL) {
      Index = other.Index;
    }
    if (other.CycleNumber != 0UL) {
      CycleNumber = other.CycleNumber;
    }
    if (other.WindowIndex != 0) {
      WindowIndex = other.WindowIndex;
    }
    if (other.From.Length != 0) {
      From = other.From;
    }
    if (other.ProtoType.Length != 0) {
      ProtoType = other.ProtoType;
    }
    if (other.BellalorMsgType.Length != 0) {
      BellalorMsgType = other.BellalorMsgType;
    }
    if (other.ProtoBytes.Length != 0) {
      ProtoBytes = other.ProtoBytes;
    }
    if (other.TableName.Length != 0) {
      TableName = other.TableName;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Loops until ReadTag returns 0 at the end of the input. A field that appears more than once
    // keeps its last value, and unrecognized tags are appended to _unknownFields.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Index = input.ReadUInt64();
          break;
        }
        case 16: {
          CycleNumber = input.ReadUInt64();
          break;
        }
        case 24: {
          WindowIndex = input.ReadInt32();
          break;
        }
        case 34: {
          From = input.ReadString();
          break;
        }
        case 42: {
          ProtoType = input.ReadString();
          break;
        }
        case 50: {
          BellalorMsgType = input.ReadString();
          break;
        }
        case 58: {
          ProtoBytes = input.ReadBytes();
          break;
        }
        case 66: {
          TableName = input.ReadString();
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
