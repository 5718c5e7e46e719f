/*
 * Holds one DFT data record made of unsigned integers, two enums, a float, a bool, raw bytes, a
 * 64-bit timestamp and a list of DftDataPerAxisProto entries. WriteTo and CalculateSize skip every
 * field that holds its default (zero, false or empty bytes), so the two methods must test the same
 * conditions to agree on size. MergeFrom with another message copies only non-default values and
 * appends the per-axis list. MergeFrom with a stream overwrites each scalar whenever its tag is
 * read. Equals and GetHashCode cover every field plus any preserved unknown fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed partial class DftDataProto : pb::IMessage<DftDataProto> {
  private static readonly pb::MessageParser<DftDataProto> _parser = new pb::MessageParser<DftDataProto>(() => new DftDataProto());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<DftDataProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // This message is entry index 1 in the DftDataReflection file's message list, so reordering
    // that descriptor's messages would change which type this returns.
    get { return global::DftDataReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Null until the stream holds a tag outside the thirteen handled below; it is kept so WriteTo
  /// can emit it unchanged.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DftDataProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DftDataProto(DftDataProto other) : this() {
    windowIndexInCycle_ = other.windowIndexInCycle_;
    windowType_ = other.windowType_;
    cycleIndex_ = other.cycleIndex_;
    systemState_ = other.systemState_;
    totalNumberOfAnts_ = other.totalNumberOfAnts_;
    gain_ = other.gain_;
    band_ = other.band_;
    adcClockFreq_ = other.adcClockFreq_;
    isSaturationIndicationEnabled_ = other.isSaturationIndicationEnabled_;
    // Only the per-axis list is cloned; the scalars and the ByteString, which is immutable, are
    // assigned directly.
    dftDataPerAxis_ = other.dftDataPerAxis_.Clone();
    commonPreProcessInfo_ = other.commonPreProcessInfo_;
    timestamp_ = other.timestamp_;
    sID_ = other.sID_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DftDataProto Clone() {
    return new DftDataProto(this);
  }

  /// <summary>Field number for the "WindowIndexInCycle" field.</summary>
  public const int WindowIndexInCycleFieldNumber = 1;
  private uint windowIndexInCycle_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint WindowIndexInCycle {
    get { return windowIndexInCycle_; }
    set {
      windowIndexInCycle_ = value;
    }
  }

  /// <summary>Field number for the "WindowType" field.</summary>
  public const int WindowTypeFieldNumber = 2;
  /// <summary>
  /// Starts at enum value 0, which WriteTo also treats as unset and does not serialise.
  /// </summary>
  private global::WindowTypeProto windowType_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::WindowTypeProto WindowType {
    get { return windowType_; }
    set {
      windowType_ = value;
    }
  }

  /// <summary>Field number for the "CycleIndex" field.</summary>
  public const int CycleIndexFieldNumber = 3;
  private uint cycleIndex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CycleIndex {
    get { return cycleIndex_; }
    set {
      cycleIndex_ = value;
    }
  }

  /// <summary>Field number for the "SystemState" field.</summary>
  public const int SystemStateFieldNumber = 4;
  private uint systemState_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint SystemState {
    get { return systemState_; }
    set {
      systemState_ = value;
    }
  }

  /// <summary>Field number for the "TotalNumberOfAnts" field.</summary>
  public const int TotalNumberOfAntsFieldNumber = 5;
  private uint totalNumberOfAnts_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint TotalNumberOfAnts {
    get { return totalNumberOfAnts_; }
    set {
      totalNumberOfAnts_ = value;
    }
  }

  /// <summary>Field number for the "Gain" field.</summary>
  public const int GainFieldNumber = 6;
  private global::GainSetProto gain_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GainSetProto Gain {
    get { return gain_; }
    set {
      gain_ = value;
    }
  }

  /// <summary>Field number for the "Band" field.</summary>
  public const int BandFieldNumber = 7;
  private uint band_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Band {
    get { return band_; }
    set {
      band_ = value;
    }
  }

  /// <summary>Field number for the "AdcClockFreq" field.</summary>
  public const int AdcClockFreqFieldNumber = 8;
  private float adcClockFreq_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float AdcClockFreq {
    get { return adcClockFreq_; }
    set {
      adcClockFreq_ = value;
    }
  }

  /// <summary>Field number for the "IsSaturationIndicationEnabled" field.</summary>
  public const int IsSaturationIndicationEnabledFieldNumber = 9;
  private bool isSaturationIndicationEnabled_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsSaturationIndicationEnabled {
    get { return isSaturationIndicationEnabled_; }
    set {
      isSaturationIndicationEnabled_ = value;
    }
  }

  /// <summary>Field number for the "DftDataPerAxis" field.</summary>
  public const int DftDataPerAxisFieldNumber = 10;
  /// <summary>
  /// Tag 82 is field 10 shifted left three bits (80) plus wire type 2, length-delimited, so each
  /// DftDataPerAxisProto is written with a size prefix.
  /// </summary>
  private static readonly pb::FieldCodec<global::DftDataPerAxisProto> _repeated_dftDataPerAxis_codec
      = pb::FieldCodec.ForMessage(82, global::DftDataPerAxisProto.Parser);
  /// <summary>
  /// Never replaced and never null; callers add or remove per-axis entries through the
  /// DftDataPerAxis collection.
  /// </summary>
  private readonly pbc::RepeatedField<global::DftDataPerAxisProto> dftDataPerAxis_ = new pbc::RepeatedField<global::DftDataPerAxisProto>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::DftDataPerAxisProto> DftDataPerAxis {
    get { return dftDataPerAxis_; }
  }

  /// <summary>Field number for the "CommonPreProcessInfo" field.</summary>
  public const int CommonPreProcessInfoFieldNumber = 11;
  private pb::ByteString commonPreProcessInfo_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString CommonPreProcessInfo {
    get { return commonPreProcessInfo_; }
    set {
      // Rejects null with an exception; assign ByteString.Empty to clear the field, which WriteTo
      // then omits because its length is 0.
      commonPreProcessInfo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Timestamp" field.</summary>
  public const int TimestampFieldNumber = 12;
  private ulong timestamp_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ulong Timestamp {
    get { return timestamp_; }
    set {
      timestamp_ = value;
    }
  }

  /// <summary>Field number for the "SID" field.</summary>
  public const int SIDFieldNumber = 13;
  private uint sID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint SID {
    get { return sID_; }
    set {
      sID_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as DftDataProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(DftDataProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (WindowIndexInCycle != other.WindowIndexInCycle) return false;
    if (WindowType != other.WindowType) return false;
    if (CycleIndex != other.CycleIndex) return false;
    if (SystemState != other.SystemState) return false;
    if (TotalNumberOfAnts != other.TotalNumberOfAnts) return false;
    if (Gain != other.Gain) return false;
    if (Band != other.Band) return false;
    // Compares the float's bits instead of using ==, so two NaN values with identical bits count
    // as equal, while 0.0 and -0.0 count as different.
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(AdcClockFreq, other.AdcClockFreq)) return false;
    if (IsSaturationIndicationEnabled != other.IsSaturationIndicationEnabled) return false;
    if(!dftDataPerAxis_.Equals(other.dftDataPerAxis_)) return false;
    if (CommonPreProcessInfo != other.CommonPreProcessInfo) return false;
    if (Timestamp != other.Timestamp) return false;
    if (SID != other.SID) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Each scalar is mixed in only when it differs from its default, so setting a field to 0
    // leaves the hash unchanged.
    if (WindowIndexInCycle != 0) hash ^= WindowIndexInCycle.GetHashCode();
    if (WindowType != 0) hash ^= WindowType.GetHashCode();
    if (CycleIndex != 0) hash ^= CycleIndex.GetHashCode();
    if (SystemState != 0) hash ^= SystemState.GetHashCode();
    if (TotalNumberOfAnts != 0) hash ^= TotalNumberOfAnts.GetHashCode();
    if (Gain != 0) hash ^= Gain.GetHashCode();
    if (Band != 0) hash ^= Band.GetHashCode();
    // Uses the same bitwise comparer as Equals, so floats that Equals treats as equal also hash
    // alike.
    if (AdcClockFreq != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(AdcClockFreq);
    if (IsSaturationIndicationEnabled != false) hash ^= IsSaturationIndicationEnabled.GetHashCode();
    hash ^= dftDataPerAxis_.GetHashCode();
    if (CommonPreProcessInfo.Length != 0) hash ^= CommonPreProcessInfo.GetHashCode();
    if (Timestamp != 0UL) hash ^= Timestamp.GetHashCode();
    if (SID != 0) hash ^= SID.GetHashCode();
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
    // Fields are written in field-number order, and each raw tag is the field number times 8 plus
    // the wire type; for example, 8 is field 1 as a varint and 16 is field 2 as a varint.
    if (WindowIndexInCycle != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(WindowIndexInCycle);
    }
    if (WindowType != 0) {
      output.WriteRawTag(16);
      output.WriteEnum((int) WindowType);
    }
    if (CycleIndex != 0) {
      output.WriteRawTag(24);
      output.WriteUInt32(CycleIndex);
    }
    if (SystemState != 0) {
      output.WriteRawTag(32);
      output.WriteUInt32(SystemState);
    }
    if (TotalNumberOfAnts != 0) {
      output.WriteRawTag(40);
      output.WriteUInt32(TotalNumberOfAnts);
    }
    if (Gain != 0) {
      output.WriteRawTag(48);
      output.WriteEnum((int) Gain);
    }
    if (Band != 0) {
      output.WriteRawTag(56);
      output.WriteUInt32(Band);
    }
    // Because -0.0F == 0F is true here, a negative zero is not written and reads back as +0.0,
    // even though Equals tells the two apart.
    if (AdcClockFreq != 0F) {
      // Tag 69 is field 8 (64) plus wire type 5, fixed 32-bit, so the float always takes four
      // bytes after the tag.
      output.WriteRawTag(69);
      output.WriteFloat(AdcClockFreq);
    }
    if (IsSaturationIndicationEnabled != false) {
      output.WriteRawTag(72);
      output.WriteBool(IsSaturationIndicationEnabled);
    }
    // Writes one tag-82 entry per element in list order, placed between field 9 and field 11.
    dftDataPerAxis_.WriteTo(output, _repeated_dftDataPerAxis_codec);
    if (CommonPreProcessInfo.Length != 0) {
      output.WriteRawTag(90);
      output.WriteBytes(CommonPreProcessInfo);
    }
    if (Timestamp != 0UL) {
      // Tag 96 is field 12 as a varint, so a timestamp takes from 1 to 10 bytes depending on its
      // magnitude.
      output.WriteRawTag(96);
      output.WriteUInt64(Timestamp);
    }
    if (SID != 0) {
      output.WriteRawTag(104);
      output.WriteUInt32(SID);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // Every field number here is below 16, so each tag fits in one byte; that is the leading 1 in
    // each term. For example, WindowIndexInCycle = 300 needs a two-byte varint, so it adds 3.
    if (WindowIndexInCycle != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(WindowIndexInCycle);
    }
    if (WindowType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) WindowType);
    }
    if (CycleIndex != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CycleIndex);
    }
    if (SystemState != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SystemState);
    }
    if (TotalNumberOfAnts != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TotalNumberOfAnts);
    }
    if (Gain != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Gain);
    }
    if (Band != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Band);
    }
    if (AdcClockFreq != 0F) {
      // One tag byte plus a fixed four-byte float, matching tag 69 in WriteTo.
      size += 1 + 4;
    }
    if (IsSaturationIndicationEnabled != false) {
      // A true bool is a single varint byte after its tag.
      size += 1 + 1;
    }
    size += dftDataPerAxis_.CalculateSize(_repeated_dftDataPerAxis_codec);
    if (CommonPreProcessInfo.Length != 0) {
      // ComputeBytesSize counts both the length prefix and the data; 200 bytes need a two-byte
      // prefix, so this adds 1 + 2 + 200 = 203.
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(CommonPreProcessInfo);
    }
    if (Timestamp != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Timestamp);
    }
    if (SID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SID);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(DftDataProto other) {
    if (other == null) {
      return;
    }
    // Only non-default values overwrite this message, so a field that is 0 in other cannot reset a
    // non-zero value here.
    if (other.WindowIndexInCycle != 0) {
      WindowIndexInCycle = other.WindowIndexInCycle;
    }
    if (other.WindowType != 0) {
      WindowType = other.WindowType;
    }
    if (other.CycleIndex != 0) {
      CycleIndex = other.CycleIndex;
    }
    if (other.SystemState != 0) {
      SystemState = other.SystemState;
    }
    if (other.TotalNumberOfAnts != 0) {
      TotalNumberOfAnts = other.TotalNumberOfAnts;
    }
    if (other.Gain != 0) {
      Gain = other.Gain;
    }
    if (other.Band != 0) {
      Band = other.Band;
    }
    if (other.AdcClockFreq != 0F) {
      AdcClockFreq = other.AdcClockFreq;
    }
    if (other.IsSaturationIndicationEnabled != false) {
      IsSaturationIndicationEnabled = other.IsSaturationIndicationEnabled;
    }
    // Appends other's per-axis entries after the existing ones instead of replacing them.
    dftDataPerAxis_.Add(other.dftDataPerAxis_);
    if (other.CommonPreProcessInfo.Length != 0) {
      CommonPreProcessInfo = other.CommonPreProcessInfo;
    }
    if (other.Timestamp != 0UL) {
      Timestamp = other.Timestamp;
    }
    if (other.SID != 0) {
      SID = other.SID;
    }
    // Unknown fields from both messages are combined, not replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads until ReadTag returns 0 at the end of the input; if a scalar tag appears twice, the
    // later value wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          WindowIndexInCycle = input.ReadUInt32();
          break;
        }
        case 16: {
          // The C# cast does not check the number against the named WindowTypeProto values, so an
          // unlisted number is kept as it is.
          windowType_ = (global::WindowTypeProto) input.ReadEnum();
          break;
        }
        case 24: {
          CycleIndex = input.ReadUInt32();
          break;
        }
        case 32: {
          SystemState = input.ReadUInt32();
          break;
        }
        case 40: {
          TotalNumberOfAnts = input.ReadUInt32();
          break;
        }
        case 48: {
          gain_ = (global::GainSetProto) input.ReadEnum();
          break;
        }
        case 56: {
          Band = input.ReadUInt32();
          break;
        }
        case 69: {
          AdcClockFreq = input.ReadFloat();
          break;
        }
        case 72: {
          IsSaturationIndicationEnabled = input.ReadBool();
          break;
        }
        case 82: {
          // Each tag-82 entry adds one parsed DftDataPerAxisProto, keeping input order.
          dftDataPerAxis_.AddEntriesFrom(input, _repeated_dftDataPerAxis_codec);
          break;
        }
        case 90: {
          // A repeated tag 90 replaces the earlier bytes instead of joining them.
          CommonPreProcessInfo = input.ReadBytes();
          break;
        }
        case 96: {
          Timestamp = input.ReadUInt64();
          break;
        }
        case 104: {
          SID = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

#endregion

#endregion Designer generated code
