/*
 * Holds one noise-immunity output record as a protobuf message: a cycle counter, a freeze flag,
 * pen and Mt fast-improvement flags, pen and Mt gain sets, a pen mode, a nested BitShiftsProto and
 * two signed shift differences. Callers fill it through the properties, then WriteTo and
 * CalculateSize emit the proto3 wire form, skipping any field left at its default. Parser and the
 * stream MergeFrom rebuild it, and for scalar fields the last value read wins. Tags this class
 * does not recognize survive a parse-and-write round trip through _unknownFields. Equals,
 * GetHashCode, both MergeFrom methods and the writer all use the same per-field defaults, so a
 * change to one must be made in all of them.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
public sealed class NoiseImmunityOutputProto : pb::IMessage<NoiseImmunityOutputProto> {
  /// <summary>
  /// Holds fields read under tags this class does not know. It stays null until the first such
  /// field arrives, is written back after the known fields, and takes part in Equals and
  /// GetHashCode.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>
  /// Each FieldNumber constant must match the number inside the raw tags used below, where tag =
  /// (field number &lt;&lt; 3) | wire type. Field 1 as a varint gives tag 8, and field 8 as a
  /// length-delimited message gives (8 &lt;&lt; 3) | 2 = 66.
  /// </summary>
  public const int CycleNumberFieldNumber = 1;
  private uint cycleNumber_;
  public const int IsFreezeStateFieldNumber = 2;
  private bool isFreezeState_;
  public const int IsPenFastImprovmentEnableFieldNumber = 3;
  private bool isPenFastImprovmentEnable_;
  public const int IsMtFastImprovmentEnableFieldNumber = 4;
  private bool isMtFastImprovmentEnable_;
  public const int PenGainSetFieldNumber = 5;
  /// <summary>
  /// Initial here and Movement on the pen mode are the values the writer treats as defaults. A gain
  /// set left at Initial is not written and reads back as Initial.
  /// </summary>
  private GainSetProto penGainSet_ = GainSetProto.Initial;
  public const int MtGainSetFieldNumber = 6;
  private GainSetProto mtGainSet_ = GainSetProto.Initial;
  public const int PenModeFieldNumber = 7;
  private PenTypesProto penMode_ = PenTypesProto.Movement;
  public const int BitShiftsFieldNumber = 8;
  /// <summary>
  /// Null means the field is absent. Unlike the scalar fields, a present but empty BitShiftsProto
  /// is still written as tag 66 plus a zero length, so it is not equal to null in Equals.
  /// </summary>
  private BitShiftsProto bitShifts_;
  public const int BitShiftDiffFieldNumber = 9;
  private int bitShiftDiff_;
  public const int RightShiftDiffFieldNumber = 10;
  private int rightShiftDiff_;

  /// <summary>
  /// Parser builds each message from a fresh default instance made by this factory and then merges
  /// the input into it.
  /// </summary>
  private static readonly pb::MessageParser<NoiseImmunityOutputProto> _parser = new pb::MessageParser<NoiseImmunityOutputProto>(() => new NoiseImmunityOutputProto());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<NoiseImmunityOutputProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 ties this class to the first message type in its reflection descriptor, so
    // reordering the messages there would point this at another type.
    get { return global::NoiseImmunityOutputReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public NoiseImmunityOutputProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public NoiseImmunityOutputProto(NoiseImmunityOutputProto other) : this() {
    cycleNumber_ = other.cycleNumber_;
    isFreezeState_ = other.isFreezeState_;
    isPenFastImprovmentEnable_ = other.isPenFastImprovmentEnable_;
    isMtFastImprovmentEnable_ = other.isMtFastImprovmentEnable_;
    penGainSet_ = other.penGainSet_;
    mtGainSet_ = other.mtGainSet_;
    penMode_ = other.penMode_;
    bitShifts_ = other.bitShifts_ != null ? other.bitShifts_.Clone() : null;
    bitShiftDiff_ = other.bitShiftDiff_;
    rightShiftDiff_ = other.rightShiftDiff_;
    // Unknown fields are cloned too, so a Clone re-serializes the same unrecognized data as its
    // source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public NoiseImmunityOutputProto Clone() {
    return new NoiseImmunityOutputProto(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CycleNumber {
    get { return cycleNumber_; }
    set {
      cycleNumber_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsFreezeState {
    get { return isFreezeState_; }
    set {
      isFreezeState_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsPenFastImprovmentEnable {
    get { return isPenFastImprovmentEnable_; }
    set {
      isPenFastImprovmentEnable_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsMtFastImprovmentEnable {
    get { return isMtFastImprovmentEnable_; }
    set {
      isMtFastImprovmentEnable_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GainSetProto PenGainSet {
    get { return penGainSet_; }
    set {
      penGainSet_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GainSetProto MtGainSet {
    get { return mtGainSet_; }
    set {
      mtGainSet_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenTypesProto PenMode {
    get { return penMode_; }
    set {
      penMode_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BitShiftsProto BitShifts {
    get { return bitShifts_; }
    set {
      // The setter accepts null, which drops field 8 from the output.
      bitShifts_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int BitShiftDiff {
    get { return bitShiftDiff_; }
    set {
      bitShiftDiff_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int RightShiftDiff {
    get { return rightShiftDiff_; }
    set {
      rightShiftDiff_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // Any object that is not a NoiseImmunityOutputProto, including null, becomes null here and so
    // compares unequal.
    return Equals(other as NoiseImmunityOutputProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(NoiseImmunityOutputProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (CycleNumber != other.CycleNumber) return false;
    if (IsFreezeState != other.IsFreezeState) return false;
    if (IsPenFastImprovmentEnable != other.IsPenFastImprovmentEnable) return false;
    if (IsMtFastImprovmentEnable != other.IsMtFastImprovmentEnable) return false;
    if (PenGainSet != other.PenGainSet) return false;
    if (MtGainSet != other.MtGainSet) return false;
    if (PenMode != other.PenMode) return false;
    // object.Equals treats two nulls as equal and otherwise defers to BitShiftsProto.Equals.
    if (!object.Equals(BitShifts, other.BitShifts)) return false;
    if (BitShiftDiff != other.BitShiftDiff) return false;
    if (RightShiftDiff != other.RightShiftDiff) return false;
    // Two messages that differ only in their unknown fields are unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Only non-default fields are mixed in, matching what the writer emits. For example, a message
    // holding only CycleNumber 5 hashes to 1 ^ 5 = 4.
    if (CycleNumber != 0) hash ^= CycleNumber.GetHashCode();
    if (IsFreezeState != false) hash ^= IsFreezeState.GetHashCode();
    if (IsPenFastImprovmentEnable != false) hash ^= IsPenFastImprovmentEnable.GetHashCode();
    if (IsMtFastImprovmentEnable != false) hash ^= IsMtFastImprovmentEnable.GetHashCode();
    if (PenGainSet != GainSetProto.Initial) hash ^= PenGainSet.GetHashCode();
    if (MtGainSet != GainSetProto.Initial) hash ^= MtGainSet.GetHashCode();
    if (PenMode != PenTypesProto.Movement) hash ^= PenMode.GetHashCode();
    if (bitShifts_ != null) hash ^= BitShifts.GetHashCode();
    if (BitShiftDiff != 0) hash ^= BitShiftDiff.GetHashCode();
    if (RightShiftDiff != 0) hash ^= RightShiftDiff.GetHashCode();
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
    // Fields go out in field-number order, each one only when it is non-default. A reader treats a
    // missing field as its default, so zero, false, Initial and Movement cost no bytes.
    if (CycleNumber != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(CycleNumber);
    }
    if (IsFreezeState != false) {
      output.WriteRawTag(16);
      output.WriteBool(IsFreezeState);
    }
    if (IsPenFastImprovmentEnable != false) {
      output.WriteRawTag(24);
      output.WriteBool(IsPenFastImprovmentEnable);
    }
    if (IsMtFastImprovmentEnable != false) {
      output.WriteRawTag(32);
      output.WriteBool(IsMtFastImprovmentEnable);
    }
    if (PenGainSet != GainSetProto.Initial) {
      output.WriteRawTag(40);
      output.WriteEnum((int) PenGainSet);
    }
    if (MtGainSet != GainSetProto.Initial) {
      output.WriteRawTag(48);
      output.WriteEnum((int) MtGainSet);
    }
    if (PenMode != PenTypesProto.Movement) {
      output.WriteRawTag(56);
      output.WriteEnum((int) PenMode);
    }
    if (bitShifts_ != null) {
      // 66 is field 8 with wire type 2. WriteMessage writes the nested message's length first and
      // then its bytes.
      output.WriteRawTag(66);
      output.WriteMessage(BitShifts);
    }
    if (BitShiftDiff != 0) {
      output.WriteRawTag(72);
      output.WriteInt32(BitShiftDiff);
    }
    if (RightShiftDiff != 0) {
      output.WriteRawTag(80);
      output.WriteInt32(RightShiftDiff);
    }
    // Unknown fields are appended after all the known fields.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // This total must agree byte for byte with WriteTo, because a parent message takes this
    // message's length prefix from it.
    int size = 0;
    if (CycleNumber != 0) {
      // Every known tag here is below 128 and so takes one byte. A CycleNumber of 300 needs a
      // two-byte varint, giving 3 bytes for the field.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CycleNumber);
    }
    if (IsFreezeState != false) {
      // A bool is written as a one-byte varint, so each true flag costs its tag plus one byte.
      size += 1 + 1;
    }
    if (IsPenFastImprovmentEnable != false) {
      size += 1 + 1;
    }
    if (IsMtFastImprovmentEnable != false) {
      size += 1 + 1;
    }
    if (PenGainSet != GainSetProto.Initial) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PenGainSet);
    }
    if (MtGainSet != GainSetProto.Initial) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) MtGainSet);
    }
    if (PenMode != PenTypesProto.Movement) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PenMode);
    }
    if (bitShifts_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(BitShifts);
    }
    if (BitShiftDiff != 0) {
      // Negative Int32 values are sign-extended to a ten-byte varint. A BitShiftDiff of -1
      // therefore costs 11 bytes, while 1 costs 2.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(BitShiftDiff);
    }
    if (RightShiftDiff != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(RightShiftDiff);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(NoiseImmunityOutputProto other) {
    // A null source leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Only non-default source values overwrite this message. A source with CycleNumber 0 or a
    // false flag cannot reset a value already set here.
    if (other.CycleNumber != 0) {
      CycleNumber = other.CycleNumber;
    }
    if (other.IsFreezeState != false) {
      IsFreezeState = other.IsFreezeState;
    }
    if (other.IsPenFastImprovmentEnable != false) {
      IsPenFastImprovmentEnable = other.IsPenFastImprovmentEnable;
    }
    if (other.IsMtFastImprovmentEnable != false) {
      IsMtFastImprovmentEnable = other.IsMtFastImprovmentEnable;
    }
    if (other.PenGainSet != GainSetProto.Initial) {
      PenGainSet = other.PenGainSet;
    }
    if (other.MtGainSet != GainSetProto.Initial) {
      MtGainSet = other.MtGainSet;
    }
    if (other.PenMode != PenTypesProto.Movement) {
      PenMode = other.PenMode;
    }
    // The nested message is merged field by field rather than replaced, and it is created first if
    // absent.
    if (other.bitShifts_ != null) {
      if (bitShifts_ == null) {
        BitShifts = new global::BitShiftsProto();
      }
      BitShifts.MergeFrom(other.BitShifts);
    }
    if (other.BitShiftDiff != 0) {
      BitShiftDiff = other.BitShiftDiff;
    }
    if (other.RightShiftDiff != 0) {
      RightShiftDiff = other.RightShiftDiff;
    }
    // Unknown fields from both messages are combined.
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
          // Unrecognized tags are kept rather than dropped. This includes a known field number
          // arriving with an unexpected wire type, because such a tag matches no case.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          CycleNumber = input.ReadUInt32();
          break;
        }
        case 16: {
          IsFreezeState = input.ReadBool();
          break;
        }
        case 24: {
          IsPenFastImprovmentEnable = input.ReadBool();
          break;
        }
        case 32: {
          IsMtFastImprovmentEnable = input.ReadBool();
          break;
        }
        case 40: {
          // The cast does not check the value. An enum number unknown to GainSetProto is kept as
          // it is and written back unchanged.
          PenGainSet = (global::GainSetProto) input.ReadEnum();
          break;
        }
        case 48: {
          MtGainSet = (global::GainSetProto) input.ReadEnum();
          break;
        }
        case 56: {
          PenMode = (global::PenTypesProto) input.ReadEnum();
          break;
        }
        case 66: {
          // A repeated tag 66 merges into the BitShiftsProto already read instead of replacing it.
          if (bitShifts_ == null) {
            BitShifts = new global::BitShiftsProto();
          }
          input.ReadMessage(BitShifts);
          break;
        }
        case 72: {
          BitShiftDiff = input.ReadInt32();
          break;
        }
        case 80: {
          RightShiftDiff = input.ReadInt32();
          break;
        }
      }
    }
  }

}
