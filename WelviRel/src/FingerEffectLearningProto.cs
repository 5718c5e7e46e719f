/*
 * Carries fourteen typed values, two of them nested messages, and moves them to and from the
 * protocol buffers binary wire format. WriteTo and CalculateSize walk the fields in the same order
 * with the same skip tests, so the size that CalculateSize reports matches the bytes WriteTo
 * emits. Both skip any field left at its default (null, false or zero), so defaults cost no bytes
 * and read back as defaults. MergeFrom(CodedInputStream) reverses WriteTo by switching on the same
 * tag numbers. It keeps any tag it does not recognise in _unknownFields, so that WriteTo writes it
 * back out and Clone, Equals and GetHashCode treat it as part of the value.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed class FingerEffectLearningProto : pb::IMessage<FingerEffectLearningProto> {
  /// <summary>
  /// The factory yields an empty instance, which Parser then fills by calling MergeFrom on the
  /// input.
  /// </summary>
  private static readonly pb::MessageParser<FingerEffectLearningProto> _parser = new pb::MessageParser<FingerEffectLearningProto>(() => new FingerEffectLearningProto());
  /// <summary>
  /// Stays null until an unrecognised tag is read or merged in; WriteTo, CalculateSize, Equals and
  /// GetHashCode all check it for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<FingerEffectLearningProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 picks the second message type in that file descriptor, so reordering the messages
    // declared there would point this at the wrong type.
    get { return global::FingerEffectLearningProtoReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FingerEffectLearningProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FingerEffectLearningProto(FingerEffectLearningProto other) : this() {
    // The two nested messages are deep-copied through Clone, so later edits to the copy's
    // sub-messages leave the original untouched; the scalar and enum fields are plain value
    // copies.
    centerOfMass_ = other.centerOfMass_ != null ? other.centerOfMass_.Clone() : null;
    isFingerBasedOnHid_ = other.isFingerBasedOnHid_;
    band_ = other.band_;
    gain_ = other.gain_;
    isPen_ = other.isPen_;
    cycleType_ = other.cycleType_;
    isLearning_ = other.isLearning_;
    normalizationCoeff_ = other.normalizationCoeff_;
    cycleNumber_ = other.cycleNumber_;
    isTouchedAntennaOnBorder_ = other.isTouchedAntennaOnBorder_;
    referenceWindowZeroBasedIndex_ = other.referenceWindowZeroBasedIndex_;
    learningArea_ = other.learningArea_ != null ? other.learningArea_.Clone() : null;
    islearningDoneInCycle_ = other.islearningDoneInCycle_;
    fingerEffectIntensity_ = other.fingerEffectIntensity_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FingerEffectLearningProto Clone() {
    return new FingerEffectLearningProto(this);
  }

  /// <summary>Field number for the "CenterOfMass" field.</summary>
  public const int CenterOfMassFieldNumber = 1;
  private global::JunctionFloatProto centerOfMass_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::JunctionFloatProto CenterOfMass {
    get { return centerOfMass_; }
    set {
      centerOfMass_ = value;
    }
  }

  /// <summary>Field number for the "IsFingerBasedOnHid" field.</summary>
  public const int IsFingerBasedOnHidFieldNumber = 2;
  private bool isFingerBasedOnHid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsFingerBasedOnHid {
    get { return isFingerBasedOnHid_; }
    set {
      isFingerBasedOnHid_ = value;
    }
  }

  /// <summary>Field number for the "Band" field.</summary>
  public const int BandFieldNumber = 3;
  private uint band_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Band {
    get { return band_; }
    set {
      band_ = value;
    }
  }

  /// <summary>Field number for the "gain" field.</summary>
  public const int GainFieldNumber = 4;
  /// <summary>
  /// Zero is the enum's default, which WriteTo treats as unset and never writes.
  /// </summary>
  private global::GainSetProto gain_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GainSetProto Gain {
    get { return gain_; }
    set {
      gain_ = value;
    }
  }

  /// <summary>Field number for the "IsPen" field.</summary>
  public const int IsPenFieldNumber = 5;
  private bool isPen_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsPen {
    get { return isPen_; }
    set {
      isPen_ = value;
    }
  }

  /// <summary>Field number for the "cycleType" field.</summary>
  public const int CycleTypeFieldNumber = 6;
  private global::CycleTypeProto cycleType_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::CycleTypeProto CycleType {
    get { return cycleType_; }
    set {
      cycleType_ = value;
    }
  }

  /// <summary>Field number for the "isLearning" field.</summary>
  public const int IsLearningFieldNumber = 7;
  private bool isLearning_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsLearning {
    get { return isLearning_; }
    set {
      isLearning_ = value;
    }
  }

  /// <summary>Field number for the "normalizationCoeff" field.</summary>
  public const int NormalizationCoeffFieldNumber = 8;
  private float normalizationCoeff_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float NormalizationCoeff {
    get { return normalizationCoeff_; }
    set {
      normalizationCoeff_ = value;
    }
  }

  /// <summary>Field number for the "CycleNumber" field.</summary>
  public const int CycleNumberFieldNumber = 9;
  /// <summary>
  /// Written as a varint, so a small cycle count takes one byte and the largest ulong takes ten.
  /// </summary>
  private ulong cycleNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ulong CycleNumber {
    get { return cycleNumber_; }
    set {
      cycleNumber_ = value;
    }
  }

  /// <summary>Field number for the "IsTouchedAntennaOnBorder" field.</summary>
  public const int IsTouchedAntennaOnBorderFieldNumber = 10;
  private bool isTouchedAntennaOnBorder_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsTouchedAntennaOnBorder {
    get { return isTouchedAntennaOnBorder_; }
    set {
      isTouchedAntennaOnBorder_ = value;
    }
  }

  /// <summary>Field number for the "ReferenceWindowZeroBased_Index" field.</summary>
  public const int ReferenceWindowZeroBasedIndexFieldNumber = 11;
  private uint referenceWindowZeroBasedIndex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint ReferenceWindowZeroBasedIndex {
    get { return referenceWindowZeroBasedIndex_; }
    set {
      referenceWindowZeroBasedIndex_ = value;
    }
  }

  /// <summary>Field number for the "LearningArea" field.</summary>
  public const int LearningAreaFieldNumber = 12;
  private global::RangeProto learningArea_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::RangeProto LearningArea {
    get { return learningArea_; }
    set {
      learningArea_ = value;
    }
  }

  /// <summary>Field number for the "IslearningDoneInCycle" field.</summary>
  public const int IslearningDoneInCycleFieldNumber = 13;
  private bool islearningDoneInCycle_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IslearningDoneInCycle {
    get { return islearningDoneInCycle_; }
    set {
      islearningDoneInCycle_ = value;
    }
  }

  /// <summary>Field number for the "FingerEffectIntensity" field.</summary>
  public const int FingerEffectIntensityFieldNumber = 14;
  private float fingerEffectIntensity_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float FingerEffectIntensity {
    get { return fingerEffectIntensity_; }
    set {
      fingerEffectIntensity_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as FingerEffectLearningProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(FingerEffectLearningProto other) {
    // A null argument gives false, and the same reference gives true without comparing any fields.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals counts two null sub-messages as equal and exactly one null as unequal;
    // otherwise it defers to the nested message's own Equals.
    if (!object.Equals(CenterOfMass, other.CenterOfMass)) return false;
    if (IsFingerBasedOnHid != other.IsFingerBasedOnHid) return false;
    if (Band != other.Band) return false;
    if (Gain != other.Gain) return false;
    if (IsPen != other.IsPen) return false;
    if (CycleType != other.CycleType) return false;
    if (IsLearning != other.IsLearning) return false;
    // The floats are compared by bit pattern, so NaN equals an identical NaN, but 0.0 and -0.0 are
    // unequal even though == says they match.
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(NormalizationCoeff, other.NormalizationCoeff)) return false;
    if (CycleNumber != other.CycleNumber) return false;
    if (IsTouchedAntennaOnBorder != other.IsTouchedAntennaOnBorder) return false;
    if (ReferenceWindowZeroBasedIndex != other.ReferenceWindowZeroBasedIndex) return false;
    if (!object.Equals(LearningArea, other.LearningArea)) return false;
    if (IslearningDoneInCycle != other.IslearningDoneInCycle) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(FingerEffectIntensity, other.FingerEffectIntensity)) return false;
    // Two messages with identical known fields but different unknown bytes are unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // The hash XORs in only the non-default fields, matching how Equals sees an unset field. -0.0
    // equals 0F under != and is skipped here even though Equals tells it apart from 0.0; unequal
    // values may share a hash, so the hash still agrees with Equals.
    int hash = 1;
    if (centerOfMass_ != null) hash ^= CenterOfMass.GetHashCode();
    if (IsFingerBasedOnHid != false) hash ^= IsFingerBasedOnHid.GetHashCode();
    if (Band != 0) hash ^= Band.GetHashCode();
    if (Gain != 0) hash ^= Gain.GetHashCode();
    if (IsPen != false) hash ^= IsPen.GetHashCode();
    if (CycleType != 0) hash ^= CycleType.GetHashCode();
    if (IsLearning != false) hash ^= IsLearning.GetHashCode();
    if (NormalizationCoeff != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(NormalizationCoeff);
    if (CycleNumber != 0UL) hash ^= CycleNumber.GetHashCode();
    if (IsTouchedAntennaOnBorder != false) hash ^= IsTouchedAntennaOnBorder.GetHashCode();
    if (ReferenceWindowZeroBasedIndex != 0) hash ^= ReferenceWindowZeroBasedIndex.GetHashCode();
    if (learningArea_ != null) hash ^= LearningArea.GetHashCode();
    if (IslearningDoneInCycle != false) hash ^= IslearningDoneInCycle.GetHashCode();
    if (FingerEffectIntensity != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(FingerEffectIntensity);
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the message as JSON text for logs and debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (centerOfMass_ != null) {
      // The tag is the field number shifted left three bits, ORed with the wire type: 1<<3 | 2 =
      // 10, where type 2 means a length prefix followed by the nested bytes.
      output.WriteRawTag(10);
      output.WriteMessage(CenterOfMass);
    }
    if (IsFingerBasedOnHid != false) {
      output.WriteRawTag(16);
      output.WriteBool(IsFingerBasedOnHid);
    }
    if (Band != 0) {
      output.WriteRawTag(24);
      output.WriteUInt32(Band);
    }
    if (Gain != 0) {
      output.WriteRawTag(32);
      output.WriteEnum((int) Gain);
    }
    if (IsPen != false) {
      output.WriteRawTag(40);
      output.WriteBool(IsPen);
    }
    if (CycleType != 0) {
      output.WriteRawTag(48);
      output.WriteEnum((int) CycleType);
    }
    if (IsLearning != false) {
      output.WriteRawTag(56);
      output.WriteBool(IsLearning);
    }
    if (NormalizationCoeff != 0F) {
      // 69 = 8<<3 | 5, where wire type 5 is fixed 32-bit. A value of -0.0 fails the != 0F test
      // above, so it is not written and reads back as +0.
      output.WriteRawTag(69);
      output.WriteFloat(NormalizationCoeff);
    }
    if (CycleNumber != 0UL) {
      output.WriteRawTag(72);
      output.WriteUInt64(CycleNumber);
    }
    if (IsTouchedAntennaOnBorder != false) {
      output.WriteRawTag(80);
      output.WriteBool(IsTouchedAntennaOnBorder);
    }
    if (ReferenceWindowZeroBasedIndex != 0) {
      output.WriteRawTag(88);
      output.WriteUInt32(ReferenceWindowZeroBasedIndex);
    }
    if (learningArea_ != null) {
      // 98 = 12<<3 | 2, a length-delimited nested message.
      output.WriteRawTag(98);
      output.WriteMessage(LearningArea);
    }
    if (IslearningDoneInCycle != false) {
      output.WriteRawTag(104);
      output.WriteBool(IslearningDoneInCycle);
    }
    if (FingerEffectIntensity != 0F) {
      // 117 = 14<<3 | 5; every field number here is at most 15, so each tag stays below 128 and
      // fits in one byte.
      output.WriteRawTag(117);
      output.WriteFloat(FingerEffectIntensity);
    }
    if (_unknownFields != null) {
      // Unknown fields go after all known fields, in the raw form in which they were read.
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Each leading 1 in the sums below is that one-byte tag; the sum must match exactly what
    // WriteTo emits.
    int size = 0;
    if (centerOfMass_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CenterOfMass);
    }
    if (IsFingerBasedOnHid != false) {
      // A bool always takes one varint byte.
      size += 1 + 1;
    }
    if (Band != 0) {
      // A uint32 varint grows with its value; for example, Band = 300 needs 2 bytes, for 3 in all.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Band);
    }
    if (Gain != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Gain);
    }
    if (IsPen != false) {
      size += 1 + 1;
    }
    if (CycleType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CycleType);
    }
    if (IsLearning != false) {
      size += 1 + 1;
    }
    if (NormalizationCoeff != 0F) {
      // A float is always 4 fixed bytes, whatever its value.
      size += 1 + 4;
    }
    if (CycleNumber != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(CycleNumber);
    }
    if (IsTouchedAntennaOnBorder != false) {
      size += 1 + 1;
    }
    if (ReferenceWindowZeroBasedIndex != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ReferenceWindowZeroBasedIndex);
    }
    if (learningArea_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(LearningArea);
    }
    if (IslearningDoneInCycle != false) {
      size += 1 + 1;
    }
    if (FingerEffectIntensity != 0F) {
      size += 1 + 4;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(FingerEffectLearningProto other) {
    // Merging from null changes nothing.
    if (other == null) {
      return;
    }
    // A present sub-message in other is merged field by field into this one, created first if
    // absent, rather than replacing it outright.
    if (other.centerOfMass_ != null) {
      if (centerOfMass_ == null) {
        CenterOfMass = new global::JunctionFloatProto();
      }
      CenterOfMass.MergeFrom(other.CenterOfMass);
    }
    // Only non-default values copy over, so a merge can never reset a field to false or zero; for
    // example, other.IsPen == false leaves this.IsPen true.
    if (other.IsFingerBasedOnHid != false) {
      IsFingerBasedOnHid = other.IsFingerBasedOnHid;
    }
    if (other.Band != 0) {
      Band = other.Band;
    }
    if (other.Gain != 0) {
      Gain = other.Gain;
    }
    if (other.IsPen != false) {
      IsPen = other.IsPen;
    }
    if (other.CycleType != 0) {
      CycleType = other.CycleType;
    }
    if (other.IsLearning != false) {
      IsLearning = other.IsLearning;
    }
    if (other.NormalizationCoeff != 0F) {
      NormalizationCoeff = other.NormalizationCoeff;
    }
    if (other.CycleNumber != 0UL) {
      CycleNumber = other.CycleNumber;
    }
    if (other.IsTouchedAntennaOnBorder != false) {
      IsTouchedAntennaOnBorder = other.IsTouchedAntennaOnBorder;
    }
    if (other.ReferenceWindowZeroBasedIndex != 0) {
      ReferenceWindowZeroBasedIndex = other.ReferenceWindowZeroBasedIndex;
    }
    if (other.learningArea_ != null) {
      if (learningArea_ == null) {
        LearningArea = new global::RangeProto();
      }
      LearningArea.MergeFrom(other.LearningArea);
    }
    if (other.IslearningDoneInCycle != false) {
      IslearningDoneInCycle = other.IslearningDoneInCycle;
    }
    if (other.FingerEffectIntensity != 0F) {
      FingerEffectIntensity = other.FingerEffectIntensity;
    }
    // Unknown fields from both sides are combined, not replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, or at the end of the current nested message's
    // length, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not listed goes here, including a known field sent with a different wire type;
          // for example, field 3 sent as 26 (length-delimited) is not 24 and is kept raw.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // If field 1 appears more than once, each occurrence merges into the same sub-message
          // instead of replacing it.
          if (centerOfMass_ == null) {
            CenterOfMass = new global::JunctionFloatProto();
          }
          input.ReadMessage(CenterOfMass);
          break;
        }
        case 16: {
          IsFingerBasedOnHid = input.ReadBool();
          break;
        }
        case 24: {
          Band = input.ReadUInt32();
          break;
        }
        case 32: {
          // The raw int is cast to the enum, so a number with no named member is kept as that
          // number rather than rejected.
          gain_ = (global::GainSetProto) input.ReadEnum();
          break;
        }
        case 40: {
          IsPen = input.ReadBool();
          break;
        }
        case 48: {
          cycleType_ = (global::CycleTypeProto) input.ReadEnum();
          break;
        }
        case 56: {
          IsLearning = input.ReadBool();
          break;
        }
        case 69: {
          NormalizationCoeff = input.ReadFloat();
          break;
        }
        case 72: {
          CycleNumber = input.ReadUInt64();
          break;
        }
        case 80: {
          IsTouchedAntennaOnBorder = input.ReadBool();
          break;
        }
        case 88: {
          ReferenceWindowZeroBasedIndex = input.ReadUInt32();
          break;
        }
        case 98: {
          if (learningArea_ == null) {
            LearningArea = new global::RangeProto();
          }
          input.ReadMessage(LearningArea);
          break;
        }
        case 104: {
          IslearningDoneInCycle = input.ReadBool();
          break;
        }
        case 117: {
          FingerEffectIntensity = input.ReadFloat();
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
