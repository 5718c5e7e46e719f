/*
 * Defines a protobuf message with eight fields (two repeated uint lists, three byte strings and
 * three uints) and the static reflection class that builds its file descriptor once, from an
 * embedded Base64 blob. Data comes in through Parser or MergeFrom(CodedInputStream), which
 * dispatch on wire tags, and goes out through WriteTo, whose byte count CalculateSize predicts;
 * both skip fields that hold their default value. Clone, Equals and GetHashCode walk the same
 * field set. Unrecognized tags are kept in _unknownFields so they survive a read-then-write round
 * trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>
/// Holds the file descriptor behind the message's Descriptor property, which the JSON formatter
/// used by ToString reads to find field names.
/// </summary>
public static class CombinedSectionPenDataSelectionDataReflection {

  #region DescriptorPool
  /// <summary>
  /// Set exactly once, by the static constructor; C# runs that constructor before any static member
  /// is reached, so Descriptor is never seen unset.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  #region Descriptor
  /// <summary>File descriptor for CombinedSectionPenDataSelectionData.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  #endregion

  /// <summary>
  /// Decodes the embedded descriptor bytes and registers the message's CLR type, its Parser and its
  /// property names listed in field-number order (1 through 8), so reflection can pair each
  /// descriptor field with the matching property.
  /// </summary>
  static CombinedSectionPenDataSelectionDataReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CilDb21iaW5lZFNlY3Rpb25QZW5EYXRhU2VsZWN0aW9uRGF0YS5wcm90byLp",
          "AQooQ29tYmluZWRTZWN0aW9uUGVuRGF0YVNlbGVjdGlvbkRhdGFQcm90bxIO",
          "CgZtYXhNYWcYASADKA0SFwoPTWF4TWFnU3VtbWVkVGlwGAIgAygNEhwKFGZy",
          "ZXFJbmRleEZvclBvc2l0aW9uGAMgASgMEhcKD21heE1hZ1RpcEFudElkeBgE",
          "IAEoDBIeChZNYXhNYWdTZWNvbmRQZWFrQW50SWR4GAUgASgMEhQKDGlzTmVh",
          "ckJvcmRlchgGIAEoDRISCgp3aW5kb3dUeXBlGAcgASgNEhMKC3dpbmRvd0lu",
          "ZGV4GAggASgNYgZwcm90bzM="));
    // The empty dependency array means this descriptor imports no other proto file.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::CombinedSectionPenDataSelectionDataProto), global::CombinedSectionPenDataSelectionDataProto.Parser, new[]{ "MaxMag", "MaxMagSummedTip", "FreqIndexForPosition", "MaxMagTipAntIdx", "MaxMagSecondPeakAntIdx", "IsNearBorder", "WindowType", "WindowIndex" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
public sealed class CombinedSectionPenDataSelectionDataProto : pb::IMessage<CombinedSectionPenDataSelectionDataProto> {
  /// <summary>
  /// Shared parser whose factory yields an empty instance, which parsing then fills through
  /// MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<CombinedSectionPenDataSelectionDataProto> _parser = new pb::MessageParser<CombinedSectionPenDataSelectionDataProto>(() => new CombinedSectionPenDataSelectionDataProto());
  /// <summary>
  /// Stays null until an unrecognized tag is read or merged in; WriteTo, CalculateSize and
  /// GetHashCode each check for null before using it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<CombinedSectionPenDataSelectionDataProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 because this message is the first and only message type in the descriptor.
    get { return global::CombinedSectionPenDataSelectionDataReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Tag 10 is field 1 with wire type 2 (length-delimited), so the list is written packed: one tag,
  /// one byte length, then the varint values back to back.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_maxMag_codec
      = pb::FieldCodec.ForUInt32(10);
  /// <summary>
  /// Readonly, so the list instance is replaced only in the copy constructor, which assigns a
  /// clone.
  /// </summary>
  private readonly pbc::RepeatedField<uint> maxMag_ = new pbc::RepeatedField<uint>();
  public const int MaxMagFieldNumber = 1;

  /// <summary>
  /// Tag 18 is field 2 with wire type 2, so this list is packed the same way as MaxMag.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_maxMagSummedTip_codec
      = pb::FieldCodec.ForUInt32(18);
  private readonly pbc::RepeatedField<uint> maxMagSummedTip_ = new pbc::RepeatedField<uint>();
  public const int MaxMagSummedTipFieldNumber = 2;

  /// <summary>
  /// Starts as ByteString.Empty rather than null, and the property setter keeps it non-null; an
  /// empty value means the field is absent on the wire.
  /// </summary>
  private pb::ByteString freqIndexForPosition_ = pb::ByteString.Empty;
  public const int FreqIndexForPositionFieldNumber = 3;

  private pb::ByteString maxMagTipAntIdx_ = pb::ByteString.Empty;
  public const int MaxMagTipAntIdxFieldNumber = 4;

  private pb::ByteString maxMagSecondPeakAntIdx_ = pb::ByteString.Empty;
  public const int MaxMagSecondPeakAntIdxFieldNumber = 5;

  /// <summary>
  /// Proto3 scalar: zero is both the default and the not-present marker, so a stored zero is never
  /// serialized.
  /// </summary>
  private uint isNearBorder_;
  public const int IsNearBorderFieldNumber = 6;

  private uint windowType_;
  public const int WindowTypeFieldNumber = 7;

  private uint windowIndex_;
  public const int WindowIndexFieldNumber = 8;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CombinedSectionPenDataSelectionDataProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CombinedSectionPenDataSelectionDataProto(CombinedSectionPenDataSelectionDataProto other) : this() {
    // The lists are cloned so that adding to the copy leaves the source unchanged; the byte
    // strings and uints are assigned directly.
    maxMag_ = other.maxMag_.Clone();
    maxMagSummedTip_ = other.maxMagSummedTip_.Clone();
    freqIndexForPosition_ = other.freqIndexForPosition_;
    maxMagTipAntIdx_ = other.maxMagTipAntIdx_;
    maxMagSecondPeakAntIdx_ = other.maxMagSecondPeakAntIdx_;
    isNearBorder_ = other.isNearBorder_;
    windowType_ = other.windowType_;
    windowIndex_ = other.windowIndex_;
    // Unrecognized fields are carried over too, so the copy writes them back out just as the
    // source would.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CombinedSectionPenDataSelectionDataProto Clone() {
    return new CombinedSectionPenDataSelectionDataProto(this);
  }

  /// <summary>
  /// No setter: callers change the contents through Add, Clear or the indexer, and MergeFrom
  /// appends to this same instance.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<uint> MaxMag {
    get { return maxMag_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<uint> MaxMagSummedTip {
    get { return maxMagSummedTip_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString FreqIndexForPosition {
    get { return freqIndexForPosition_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, which keeps the invariant that WriteTo,
      // CalculateSize and GetHashCode can read Length without their own null check.
      freqIndexForPosition_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString MaxMagTipAntIdx {
    get { return maxMagTipAntIdx_; }
    set {
      maxMagTipAntIdx_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString MaxMagSecondPeakAntIdx {
    get { return maxMagSecondPeakAntIdx_; }
    set {
      maxMagSecondPeakAntIdx_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint IsNearBorder {
    get { return isNearBorder_; }
    set {
      isNearBorder_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint WindowType {
    get { return windowType_; }
    set {
      windowType_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint WindowIndex {
    get { return windowIndex_; }
    set {
      windowIndex_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as CombinedSectionPenDataSelectionDataProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(CombinedSectionPenDataSelectionDataProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField.Equals compares the lists element by element in order, so [1,2] and [2,1] are
    // unequal.
    if(!maxMag_.Equals(other.maxMag_)) return false;
    if(!maxMagSummedTip_.Equals(other.maxMagSummedTip_)) return false;
    // ByteString's != compares contents, not references.
    if (FreqIndexForPosition != other.FreqIndexForPosition) return false;
    if (MaxMagTipAntIdx != other.MaxMagTipAntIdx) return false;
    if (MaxMagSecondPeakAntIdx != other.MaxMagSecondPeakAntIdx) return false;
    if (IsNearBorder != other.IsNearBorder) return false;
    if (WindowType != other.WindowType) return false;
    if (WindowIndex != other.WindowIndex) return false;
    // Unknown fields count too, so two messages with identical known fields but different
    // unrecognized data are unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Default-valued fields are skipped, as in WriteTo, and the rest are combined by XOR; messages
    // that Equals treats as equal therefore get the same hash.
    int hash = 1;
    hash ^= maxMag_.GetHashCode();
    hash ^= maxMagSummedTip_.GetHashCode();
    if (FreqIndexForPosition.Length != 0) hash ^= FreqIndexForPosition.GetHashCode();
    if (MaxMagTipAntIdx.Length != 0) hash ^= MaxMagTipAntIdx.GetHashCode();
    if (MaxMagSecondPeakAntIdx.Length != 0) hash ^= MaxMagSecondPeakAntIdx.GetHashCode();
    if (IsNearBorder != 0) hash ^= IsNearBorder.GetHashCode();
    if (WindowType != 0) hash ^= WindowType.GetHashCode();
    if (WindowIndex != 0) hash ^= WindowIndex.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Produces diagnostic JSON driven by the descriptor, listing field names and values, for
    // logging and debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    maxMag_.WriteTo(output, _repeated_maxMag_codec);
    maxMagSummedTip_.WriteTo(output, _repeated_maxMagSummedTip_codec);
    // Empty byte strings and zero uints are omitted, so a default message with no unknown fields
    // writes nothing.
    if (FreqIndexForPosition.Length != 0) {
      output.WriteRawTag(26);
      output.WriteBytes(FreqIndexForPosition);
    }
    if (MaxMagTipAntIdx.Length != 0) {
      output.WriteRawTag(34);
      output.WriteBytes(MaxMagTipAntIdx);
    }
    if (MaxMagSecondPeakAntIdx.Length != 0) {
      output.WriteRawTag(42);
      output.WriteBytes(MaxMagSecondPeakAntIdx);
    }
    if (IsNearBorder != 0) {
      output.WriteRawTag(48);
      output.WriteUInt32(IsNearBorder);
    }
    if (WindowType != 0) {
      output.WriteRawTag(56);
      output.WriteUInt32(WindowType);
    }
    if (WindowIndex != 0) {
      output.WriteRawTag(64);
      output.WriteUInt32(WindowIndex);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    size += maxMag_.CalculateSize(_repeated_maxMag_codec);
    size += maxMagSummedTip_.CalculateSize(_repeated_maxMagSummedTip_codec);
    if (FreqIndexForPosition.Length != 0) {
      // For example, a 3-byte value costs 1 (tag) + 1 (length) + 3 (data) = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(FreqIndexForPosition);
    }
    if (MaxMagTipAntIdx.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(MaxMagTipAntIdx);
    }
    if (MaxMagSecondPeakAntIdx.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(MaxMagSecondPeakAntIdx);
    }
    if (IsNearBorder != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(IsNearBorder);
    }
    if (WindowType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(WindowType);
    }
    if (WindowIndex != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(WindowIndex);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(CombinedSectionPenDataSelectionDataProto other) {
    // A null source is a no-op rather than an error.
    if (other == null) {
      return;
    }
    maxMag_.Add(other.maxMag_);
    maxMagSummedTip_.Add(other.maxMagSummedTip_);
    if (other.FreqIndexForPosition.Length != 0) {
      FreqIndexForPosition = other.FreqIndexForPosition;
    }
    if (other.MaxMagTipAntIdx.Length != 0) {
      MaxMagTipAntIdx = other.MaxMagTipAntIdx;
    }
    if (other.MaxMagSecondPeakAntIdx.Length != 0) {
      MaxMagSecondPeakAntIdx = other.MaxMagSecondPeakAntIdx;
    }
    if (other.IsNearBorder != 0) {
      IsNearBorder = other.IsNearBorder;
    }
    if (other.WindowType != 0) {
      WindowType = other.WindowType;
    }
    if (other.WindowIndex != 0) {
      WindowIndex = other.WindowIndex;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
    // loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognized tags are stored rather than dropped, so WriteTo emits them again.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        // Tag 10 is the packed form and tag 8 the unpacked varint form of field 1; both are
        // accepted, and AddEntriesFrom appends, so repeated occurrences accumulate.
        case 10:
        case 8: {
          maxMag_.AddEntriesFrom(input, _repeated_maxMag_codec);
          break;
        }
        // Same dual handling for field 2: tag 18 packed, tag 16 one varint per entry.
        case 18:
        case 16: {
          maxMagSummedTip_.AddEntriesFrom(input, _repeated_maxMagSummedTip_codec);
          break;
        }
        case 26: {
          // A later occurrence of the same field replaces the earlier value, which is protobuf's
          // rule for singular fields.
          FreqIndexForPosition = input.ReadBytes();
          break;
        }
        case 34: {
          MaxMagTipAntIdx = input.ReadBytes();
          break;
        }
        case 42: {
          MaxMagSecondPeakAntIdx = input.ReadBytes();
          break;
        }
        case 48: {
          IsNearBorder = input.ReadUInt32();
          break;
        }
        case 56: {
          WindowType = input.ReadUInt32();
          break;
        }
        case 64: {
          WindowIndex = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
