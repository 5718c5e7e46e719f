/*
 * Registers the descriptor for a five-field message and defines that message, which carries
 * unsigned integer results to and from the protobuf wire format. The static constructor of
 * PenSyncOutputReflection decodes an embedded base64 descriptor once and builds a FileDescriptor
 * that links its one message type to PenSyncOutputProto and its parser.
 * PenSyncOutputProto.Descriptor reads back from that FileDescriptor, so the first access runs the
 * constructor. Reads go through the parser or MergeFrom(CodedInputStream), and writes go through
 * CalculateSize and then WriteTo; both paths skip zero values and carry unrecognised tags along in
 * _unknownFields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public static class PenSyncOutputReflection {

  #region Descriptor
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Set only by the static constructor, which the runtime runs before the first access to
  /// Descriptor, so readers of the property get the built value.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  static PenSyncOutputReflection() {
    // The base64 text is turned into the serialized descriptor bytes that FromGeneratedCode parses
    // below.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
      "ChNQZW5TeW5jT3V0cHV0LnByb3RvIoMBChJQZW5TeW5jT3V0cHV0UHJvdG8S",
      "FAoMU2FtcGxlTnVtYmVyGAEgASgNEhIKCklzU3luY1Bhc3MYAiABKA0SFgoO",
      "U3luY01heE1pbkRpZmYYAyABKA0SEwoLTWF4QW50SW5kZXgYBCABKA0SFgoO",
      "TWluTm9pc2VCaW5NYWcYBSABKA1iBnByb3RvMw=="));
    // No dependency descriptors are passed. The single type entry links PenSyncOutputProto and its
    // parser to the descriptor's message, with property names in the same order as the field
    // numbers 1 to 5, and null for oneofs, nested enums and nested types.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::PenSyncOutputProto), global::PenSyncOutputProto.Parser, new[]{ "SampleNumber", "IsSyncPass", "SyncMaxMinDiff", "MaxAntIndex", "MinNoiseBinMag" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class PenSyncOutputProto : pb::IMessage<PenSyncOutputProto>
    , pb::IMessage
{
  /// <summary>
  /// One shared parser whose factory creates an empty message for each parse.
  /// </summary>
  private static readonly pb::MessageParser<PenSyncOutputProto> _parser = new pb::MessageParser<PenSyncOutputProto>(() => new PenSyncOutputProto());
  /// <summary>
  /// Null until an unrecognised tag is read or merged in, and every read of it below either checks
  /// for null or passes it to an UnknownFieldSet helper.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<PenSyncOutputProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 0, because this file registers exactly one message type.
    get { return global::PenSyncOutputReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenSyncOutputProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenSyncOutputProto(PenSyncOutputProto other) : this() {
    // The five uint fields are copied by assignment, and the unknown set is passed through
    // UnknownFieldSet.Clone.
    sampleNumber_ = other.sampleNumber_;
    isSyncPass_ = other.isSyncPass_;
    syncMaxMinDiff_ = other.syncMaxMinDiff_;
    maxAntIndex_ = other.maxAntIndex_;
    minNoiseBinMag_ = other.minNoiseBinMag_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenSyncOutputProto Clone() {
    return new PenSyncOutputProto(this);
  }

  /// <summary>Field number for the "SampleNumber" field.</summary>
  public const int SampleNumberFieldNumber = 1;
  private uint sampleNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint SampleNumber {
    get { return sampleNumber_; }
    set {
      sampleNumber_ = value;
    }
  }

  /// <summary>Field number for the "IsSyncPass" field.</summary>
  public const int IsSyncPassFieldNumber = 2;
  /// <summary>
  /// Held as a uint rather than a bool, so any nonzero value is stored, compared and written
  /// exactly as received; only 0 counts as unset.
  /// </summary>
  private uint isSyncPass_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint IsSyncPass {
    get { return isSyncPass_; }
    set {
      isSyncPass_ = value;
    }
  }

  /// <summary>Field number for the "SyncMaxMinDiff" field.</summary>
  public const int SyncMaxMinDiffFieldNumber = 3;
  private uint syncMaxMinDiff_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint SyncMaxMinDiff {
    get { return syncMaxMinDiff_; }
    set {
      syncMaxMinDiff_ = value;
    }
  }

  /// <summary>Field number for the "MaxAntIndex" field.</summary>
  public const int MaxAntIndexFieldNumber = 4;
  private uint maxAntIndex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint MaxAntIndex {
    get { return maxAntIndex_; }
    set {
      maxAntIndex_ = value;
    }
  }

  /// <summary>Field number for the "MinNoiseBinMag" field.</summary>
  public const int MinNoiseBinMagFieldNumber = 5;
  private uint minNoiseBinMag_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint MinNoiseBinMag {
    get { return minNoiseBinMag_; }
    set {
      minNoiseBinMag_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as PenSyncOutputProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(PenSyncOutputProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Checks all five fields in field-number order and then the unknown sets, so a difference
    // anywhere makes the messages unequal.
    if (SampleNumber != other.SampleNumber) return false;
    if (IsSyncPass != other.IsSyncPass) return false;
    if (SyncMaxMinDiff != other.SyncMaxMinDiff) return false;
    if (MaxAntIndex != other.MaxAntIndex) return false;
    if (MinNoiseBinMag != other.MinNoiseBinMag) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in each nonzero field, so the all-zero message with no unknown fields
    // hashes to 1, in line with Equals treating such messages as equal.
    int hash = 1;
    if (SampleNumber != 0) hash ^= SampleNumber.GetHashCode();
    if (IsSyncPass != 0) hash ^= IsSyncPass.GetHashCode();
    if (SyncMaxMinDiff != 0) hash ^= SyncMaxMinDiff.GetHashCode();
    if (MaxAntIndex != 0) hash ^= MaxAntIndex.GetHashCode();
    if (MinNoiseBinMag != 0) hash ^= MinNoiseBinMag.GetHashCode();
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
    // Each tag is (field number << 3) | 0 for a varint: 8, 16 and 24 for fields 1 to 3, and 32 and
    // 40 below for fields 4 and 5.
    if (SampleNumber != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(SampleNumber);
    }
    if (IsSyncPass != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(IsSyncPass);
    }
    if (SyncMaxMinDiff != 0) {
      output.WriteRawTag(24);
      output.WriteUInt32(SyncMaxMinDiff);
    }
    if (MaxAntIndex != 0) {
      output.WriteRawTag(32);
      output.WriteUInt32(MaxAntIndex);
    }
    if (MinNoiseBinMag != 0) {
      output.WriteRawTag(40);
      output.WriteUInt32(MinNoiseBinMag);
    }
    // Unknown fields come last, so tags this class does not recognise survive a read and write
    // unchanged.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (SampleNumber != 0) {
      // One tag byte plus the varint length: a value of 1 costs 2 bytes, so a message with all
      // five fields at 1 and no unknown fields totals 10, the same count WriteTo emits.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SampleNumber);
    }
    if (IsSyncPass != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(IsSyncPass);
    }
    if (SyncMaxMinDiff != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SyncMaxMinDiff);
    }
    if (MaxAntIndex != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxAntIndex);
    }
    if (MinNoiseBinMag != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MinNoiseBinMag);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(PenSyncOutputProto other) {
    if (other == null) {
      return;
    }
    // Only nonzero values from other overwrite, so merging cannot reset a field to 0; for example,
    // SampleNumber 7 merged with other.SampleNumber 0 stays 7.
    if (other.SampleNumber != 0) {
      SampleNumber = other.SampleNumber;
    }
    if (other.IsSyncPass != 0) {
      IsSyncPass = other.IsSyncPass;
    }
    if (other.SyncMaxMinDiff != 0) {
      SyncMaxMinDiff = other.SyncMaxMinDiff;
    }
    if (other.MaxAntIndex != 0) {
      MaxAntIndex = other.MaxAntIndex;
    }
    if (other.MinNoiseBinMag != 0) {
      MinNoiseBinMag = other.MinNoiseBinMag;
    }
    // Unknown fields from other are combined into this message's set, which may still be null
    // afterwards if both were null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag yields 0 once the input is exhausted, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any other tag, including a known field number with an unexpected wire type, goes into
          // the unknown set so it is written back out later.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // A repeated tag overwrites the earlier value, so the last occurrence in the input wins.
          SampleNumber = input.ReadUInt32();
          break;
        }
        case 16: {
          IsSyncPass = input.ReadUInt32();
          break;
        }
        case 24: {
          SyncMaxMinDiff = input.ReadUInt32();
          break;
        }
        case 32: {
          MaxAntIndex = input.ReadUInt32();
          break;
        }
        case 40: {
          MinNoiseBinMag = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
