/*
 * Defines two protobuf message types that encode, decode, compare and copy PUC data:
 * PucDataPerFreqProto is a flat record of seventeen scalar fields (fourteen uints, one float, one
 * bool, one string), and PucDataPerAxisProto pairs an IsAxisBlocked value with a repeated list of
 * PucDataPerFreqProto entries. Each type exposes a static Parser that builds an empty instance and
 * fills it through MergeFrom(CodedInputStream), while WriteTo and CalculateSize produce and
 * measure the wire form and must stay in step. Fields holding their default (zero, false or empty
 * string) are skipped by writing, sizing, hashing and message merging, so a default value and an
 * absent field cannot be told apart. Tags the readers do not recognize are kept in _unknownFields
 * and written back after the known fields, so such data survives a read-write round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed class PucDataPerFreqProto : pb::IMessage<PucDataPerFreqProto> {
  /// <summary>
  /// Shared parser whose factory returns a fresh empty message; parsing then runs
  /// MergeFrom(CodedInputStream) on that new instance, so every parsed message starts from
  /// all-default fields.
  /// </summary>
  private static readonly pb::MessageParser<PucDataPerFreqProto> _parser = new pb::MessageParser<PucDataPerFreqProto>(() => new PucDataPerFreqProto());
  /// <summary>
  /// Stays null until an unrecognized tag is read or unknown fields are copied or merged in, which
  /// is why every method that touches it checks for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<PucDataPerFreqProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 ties this type to the first message in the PucDataReflection descriptor, so the
    // order of messages there must match the indices used here and in PucDataPerAxisProto.
    get { return global::PucDataReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public PucDataPerFreqProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public PucDataPerFreqProto(PucDataPerFreqProto other) : this() {
    // Every field except FailureReason is a value type and strings are immutable, so plain
    // assignment gives an independent copy; only the unknown-field set needs an explicit clone.
    isPucNeeded_ = other.isPucNeeded_;
    isPucActivated_ = other.isPucActivated_;
    isPucSucceed_ = other.isPucSucceed_;
    maxPucEffect_ = other.maxPucEffect_;
    maxTouchOverallAxis_ = other.maxTouchOverallAxis_;
    maxTouch_ = other.maxTouch_;
    refAntEven_ = other.refAntEven_;
    refAntOdd_ = other.refAntOdd_;
    pucRemovalConstFactor_ = other.pucRemovalConstFactor_;
    pucRefAntPenThreshold_ = other.pucRefAntPenThreshold_;
    removalAreaStart_ = other.removalAreaStart_;
    removalAreaEnd_ = other.removalAreaEnd_;
    forbiddenAreaStart_ = other.forbiddenAreaStart_;
    forbiddenAreaEnd_ = other.forbiddenAreaEnd_;
    isPucReverted_ = other.isPucReverted_;
    failureReason_ = other.failureReason_;
    isPucCrossAxis_ = other.isPucCrossAxis_;
    // Cloned rather than shared so that later merges into the copy's unknown fields cannot change
    // the original's.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public PucDataPerFreqProto Clone() {
    // Returns an independent copy through the copy constructor; changing the clone's properties
    // leaves this instance untouched.
    return new PucDataPerFreqProto(this);
  }

  /// <summary>Field number for the "is_pucNeeded" field.</summary>
  public const int IsPucNeededFieldNumber = 1;
  /// <summary>
  /// Stored as a uint, not a bool, so any nonzero value counts as present and is written; only
  /// exactly 0 is treated as unset.
  /// </summary>
  private uint isPucNeeded_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint IsPucNeeded {
    get { return isPucNeeded_; }
    set {
      isPucNeeded_ = value;
    }
  }

  /// <summary>Field number for the "is_pucActivated" field.</summary>
  public const int IsPucActivatedFieldNumber = 2;
  private uint isPucActivated_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint IsPucActivated {
    get { return isPucActivated_; }
    set {
      isPucActivated_ = value;
    }
  }

  /// <summary>Field number for the "is_pucSucceed" field.</summary>
  public const int IsPucSucceedFieldNumber = 3;
  private uint isPucSucceed_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint IsPucSucceed {
    get { return isPucSucceed_; }
    set {
      isPucSucceed_ = value;
    }
  }

  /// <summary>Field number for the "maxPucEffect" field.</summary>
  public const int MaxPucEffectFieldNumber = 4;
  private uint maxPucEffect_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint MaxPucEffect {
    get { return maxPucEffect_; }
    set {
      maxPucEffect_ = value;
    }
  }

  /// <summary>Field number for the "maxTouch_overallAxis" field.</summary>
  public const int MaxTouchOverallAxisFieldNumber = 5;
  private uint maxTouchOverallAxis_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint MaxTouchOverallAxis {
    get { return maxTouchOverallAxis_; }
    set {
      maxTouchOverallAxis_ = value;
    }
  }

  /// <summary>Field number for the "maxTouch" field.</summary>
  public const int MaxTouchFieldNumber = 6;
  private uint maxTouch_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint MaxTouch {
    get { return maxTouch_; }
    set {
      maxTouch_ = value;
    }
  }

  /// <summary>Field number for the "refAnt_even" field.</summary>
  public const int RefAntEvenFieldNumber = 7;
  private uint refAntEven_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint RefAntEven {
    get { return refAntEven_; }
    set {
      refAntEven_ = value;
    }
  }

  /// <summary>Field number for the "refAnt_odd" field.</summary>
  public const int RefAntOddFieldNumber = 8;
  private uint refAntOdd_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint RefAntOdd {
    get { return refAntOdd_; }
    set {
      refAntOdd_ = value;
    }
  }

  /// <summary>Field number for the "pucRemovalConstFactor" field.</summary>
  public const int PucRemovalConstFactorFieldNumber = 9;
  /// <summary>
  /// The only float field; it travels as a fixed 4-byte value (wire type 5) rather than a varint,
  /// which is why its tag and size differ from the uint fields.
  /// </summary>
  private float pucRemovalConstFactor_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float PucRemovalConstFactor {
    get { return pucRemovalConstFactor_; }
    set {
      pucRemovalConstFactor_ = value;
    }
  }

  /// <summary>Field number for the "pucRefAntPenThreshold" field.</summary>
  public const int PucRefAntPenThresholdFieldNumber = 10;
  private uint pucRefAntPenThreshold_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint PucRefAntPenThreshold {
    get { return pucRefAntPenThreshold_; }
    set {
      pucRefAntPenThreshold_ = value;
    }
  }

  /// <summary>Field number for the "removalAreaStart" field.</summary>
  public const int RemovalAreaStartFieldNumber = 11;
  private uint removalAreaStart_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint RemovalAreaStart {
    get { return removalAreaStart_; }
    set {
      removalAreaStart_ = value;
    }
  }

  /// <summary>Field number for the "removalAreaEnd" field.</summary>
  public const int RemovalAreaEndFieldNumber = 12;
  private uint removalAreaEnd_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint RemovalAreaEnd {
    get { return removalAreaEnd_; }
    set {
      removalAreaEnd_ = value;
    }
  }

  /// <summary>Field number for the "forbidden_area_start" field.</summary>
  public const int ForbiddenAreaStartFieldNumber = 13;
  private uint forbiddenAreaStart_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint ForbiddenAreaStart {
    get { return forbiddenAreaStart_; }
    set {
      forbiddenAreaStart_ = value;
    }
  }

  /// <summary>Field number for the "forbidden_area_end" field.</summary>
  public const int ForbiddenAreaEndFieldNumber = 14;
  private uint forbiddenAreaEnd_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint ForbiddenAreaEnd {
    get { return forbiddenAreaEnd_; }
    set {
      forbiddenAreaEnd_ = value;
    }
  }

  /// <summary>Field number for the "is_pucReverted" field.</summary>
  public const int IsPucRevertedFieldNumber = 15;
  /// <summary>
  /// The only bool field; false is its default and is never written, so a false value reads back
  /// the same as an absent field.
  /// </summary>
  private bool isPucReverted_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsPucReverted {
    get { return isPucReverted_; }
    set {
      isPucReverted_ = value;
    }
  }

  /// <summary>Field number for the "failure_reason" field.</summary>
  public const int FailureReasonFieldNumber = 16;
  /// <summary>
  /// Starts as an empty string so the property never returns null; the setter passes the value
  /// through CheckNotNull, which throws ArgumentNullException on null instead of storing it.
  /// </summary>
  private string failureReason_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string FailureReason {
    get { return failureReason_; }
    set {
      failureReason_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "is_pucCrossAxis" field.</summary>
  public const int IsPucCrossAxisFieldNumber = 17;
  /// <summary>
  /// Field number 17 is above 15, so its tag no longer fits in one byte and takes two, unlike
  /// fields 1 through 15.
  /// </summary>
  private uint isPucCrossAxis_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint IsPucCrossAxis {
    get { return isPucCrossAxis_; }
    set {
      isPucCrossAxis_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    // The as cast yields null for any object that is not a PucDataPerFreqProto, and the typed
    // overload returns false for null.
    return Equals(other as PucDataPerFreqProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(PucDataPerFreqProto other) {
    // A null argument is never equal; the self-reference check that follows short-circuits the
    // field-by-field comparison.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (IsPucNeeded != other.IsPucNeeded) return false;
    if (IsPucActivated != other.IsPucActivated) return false;
    if (IsPucSucceed != other.IsPucSucceed) return false;
    if (MaxPucEffect != other.MaxPucEffect) return false;
    if (MaxTouchOverallAxis != other.MaxTouchOverallAxis) return false;
    if (MaxTouch != other.MaxTouch) return false;
    if (RefAntEven != other.RefAntEven) return false;
    if (RefAntOdd != other.RefAntOdd) return false;
    // The float is compared by its bit pattern rather than with ==, so two identical NaN values
    // count as equal while 0.0 and -0.0 count as different.
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(PucRemovalConstFactor, other.PucRemovalConstFactor)) return false;
    if (PucRefAntPenThreshold != other.PucRefAntPenThreshold) return false;
    if (RemovalAreaStart != other.RemovalAreaStart) return false;
    if (RemovalAreaEnd != other.RemovalAreaEnd) return false;
    if (ForbiddenAreaStart != other.ForbiddenAreaStart) return false;
    if (ForbiddenAreaEnd != other.ForbiddenAreaEnd) return false;
    if (IsPucReverted != other.IsPucReverted) return false;
    // String comparison here is ordinal and case-sensitive, so values differing only in case make
    // the messages unequal.
    if (FailureReason != other.FailureReason) return false;
    if (IsPucCrossAxis != other.IsPucCrossAxis) return false;
    // The static object.Equals treats two null unknown-field sets as equal and a null set as
    // unequal to a non-null one.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each non-default field, so a message with every field at
    // its default hashes to 1 (plus any unknown fields), matching the skip rules used when
    // writing.
    int hash = 1;
    if (IsPucNeeded != 0) hash ^= IsPucNeeded.GetHashCode();
    if (IsPucActivated != 0) hash ^= IsPucActivated.GetHashCode();
    if (IsPucSucceed != 0) hash ^= IsPucSucceed.GetHashCode();
    if (MaxPucEffect != 0) hash ^= MaxPucEffect.GetHashCode();
    if (MaxTouchOverallAxis != 0) hash ^= MaxTouchOverallAxis.GetHashCode();
    if (MaxTouch != 0) hash ^= MaxTouch.GetHashCode();
    if (RefAntEven != 0) hash ^= RefAntEven.GetHashCode();
    if (RefAntOdd != 0) hash ^= RefAntOdd.GetHashCode();
    // Uses the same bitwise comparer as Equals so that two messages which compare equal also
    // produce equal hashes for this float.
    if (PucRemovalConstFactor != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(PucRemovalConstFactor);
    if (PucRefAntPenThreshold != 0) hash ^= PucRefAntPenThreshold.GetHashCode();
    if (RemovalAreaStart != 0) hash ^= RemovalAreaStart.GetHashCode();
    if (RemovalAreaEnd != 0) hash ^= RemovalAreaEnd.GetHashCode();
    if (ForbiddenAreaStart != 0) hash ^= ForbiddenAreaStart.GetHashCode();
    if (ForbiddenAreaEnd != 0) hash ^= ForbiddenAreaEnd.GetHashCode();
    if (IsPucReverted != false) hash ^= IsPucReverted.GetHashCode();
    if (FailureReason.Length != 0) hash ^= FailureReason.GetHashCode();
    if (IsPucCrossAxis != 0) hash ^= IsPucCrossAxis.GetHashCode();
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
    // Each tag is (field number << 3) | wire type; for field 1 as a varint (wire type 0) that is
    // (1 << 3) | 0 = 8, and field 2 gives 16.
    if (IsPucNeeded != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(IsPucNeeded);
    }
    if (IsPucActivated != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(IsPucActivated);
    }
    if (IsPucSucceed != 0) {
      output.WriteRawTag(24);
      output.WriteUInt32(IsPucSucceed);
    }
    if (MaxPucEffect != 0) {
      output.WriteRawTag(32);
      output.WriteUInt32(MaxPucEffect);
    }
    if (MaxTouchOverallAxis != 0) {
      output.WriteRawTag(40);
      output.WriteUInt32(MaxTouchOverallAxis);
    }
    if (MaxTouch != 0) {
      output.WriteRawTag(48);
      output.WriteUInt32(MaxTouch);
    }
    if (RefAntEven != 0) {
      output.WriteRawTag(56);
      output.WriteUInt32(RefAntEven);
    }
    if (RefAntOdd != 0) {
      output.WriteRawTag(64);
      output.WriteUInt32(RefAntOdd);
    }
    if (PucRemovalConstFactor != 0F) {
      // Tag 77 is (9 << 3) | 5, marking field 9 as fixed 32-bit, so WriteFloat emits exactly four
      // bytes after it.
      output.WriteRawTag(77);
      output.WriteFloat(PucRemovalConstFactor);
    }
    if (PucRefAntPenThreshold != 0) {
      output.WriteRawTag(80);
      output.WriteUInt32(PucRefAntPenThreshold);
    }
    if (RemovalAreaStart != 0) {
      output.WriteRawTag(88);
      output.WriteUInt32(RemovalAreaStart);
    }
    if (RemovalAreaEnd != 0) {
      output.WriteRawTag(96);
      output.WriteUInt32(RemovalAreaEnd);
    }
    if (ForbiddenAreaStart != 0) {
      output.WriteRawTag(104);
      output.WriteUInt32(ForbiddenAreaStart);
    }
    if (ForbiddenAreaEnd != 0) {
      output.WriteRawTag(112);
      output.WriteUInt32(ForbiddenAreaEnd);
    }
    if (IsPucReverted != false) {
      // Tag 120 is (15 << 3) | 0, the largest tag that still fits in a single byte.
      output.WriteRawTag(120);
      output.WriteBool(IsPucReverted);
    }
    if (FailureReason.Length != 0) {
      // Field 16 as length-delimited gives (16 << 3) | 2 = 130, which needs two varint bytes: the
      // low seven bits (2) with the continuation bit set make 130, then 1.
      output.WriteRawTag(130, 1);
      output.WriteString(FailureReason);
    }
    if (IsPucCrossAxis != 0) {
      // Field 17 as a varint gives (17 << 3) | 0 = 136, encoded as 136 then 1 in the same way as
      // the tag above.
      output.WriteRawTag(136, 1);
      output.WriteUInt32(IsPucCrossAxis);
    }
    // Unknown fields are written after all known fields, so a message read and written again keeps
    // data that this type does not model.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // Must count exactly the bytes WriteTo emits, using the same skip conditions, or callers that
    // size a buffer from this result will get a mismatch.
    int size = 0;
    if (IsPucNeeded != 0) {
      // One tag byte plus the varint length; for example IsPucNeeded = 300 needs two varint bytes,
      // so this adds 1 + 2 = 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(IsPucNeeded);
    }
    if (IsPucActivated != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(IsPucActivated);
    }
    if (IsPucSucceed != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(IsPucSucceed);
    }
    if (MaxPucEffect != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxPucEffect);
    }
    if (MaxTouchOverallAxis != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxTouchOverallAxis);
    }
    if (MaxTouch != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxTouch);
    }
    if (RefAntEven != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RefAntEven);
    }
    if (RefAntOdd != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RefAntOdd);
    }
    if (PucRemovalConstFactor != 0F) {
      // One tag byte plus the fixed four bytes of a float, whatever its value.
      size += 1 + 4;
    }
    if (PucRefAntPenThreshold != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PucRefAntPenThreshold);
    }
    if (RemovalAreaStart != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RemovalAreaStart);
    }
    if (RemovalAreaEnd != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RemovalAreaEnd);
    }
    if (ForbiddenAreaStart != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ForbiddenAreaStart);
    }
    if (ForbiddenAreaEnd != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ForbiddenAreaEnd);
    }
    if (IsPucReverted != false) {
      // One tag byte plus one byte for the bool, which is only written when true.
      size += 1 + 1;
    }
    if (FailureReason.Length != 0) {
      // Two tag bytes plus the string's encoded size, which covers its length prefix and its UTF-8
      // bytes.
      size += 2 + pb::CodedOutputStream.ComputeStringSize(FailureReason);
    }
    if (IsPucCrossAxis != 0) {
      // Two tag bytes because field 17 is beyond the single-byte tag range.
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IsPucCrossAxis);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Copies only fields that are non-default in other, so a zero, false or empty value in other
  /// cannot clear this message; for example, this.MaxTouch = 5 merged with other.MaxTouch = 0 stays
  /// 5.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(PucDataPerFreqProto other) {
    // Merging from null is a no-op rather than an error.
    if (other == null) {
      return;
    }
    if (other.IsPucNeeded != 0) {
      IsPucNeeded = other.IsPucNeeded;
    }
    if (other.IsPucActivated != 0) {
      IsPucActivated = other.IsPucActivated;
    }
    if (other.IsPucSucceed != 0) {
      IsPucSucceed = other.IsPucSucceed;
    }
    if (other.MaxPucEffect != 0) {
      MaxPucEffect = other.MaxPucEffect;
    }
    if (other.MaxTouchOverallAxis != 0) {
      MaxTouchOverallAxis = other.MaxTouchOverallAxis;
    }
    if (other.MaxTouch != 0) {
      MaxTouch = other.MaxTouch;
    }
    if (other.RefAntEven != 0) {
      RefAntEven = other.RefAntEven;
    }
    if (other.RefAntOdd != 0) {
      RefAntOdd = other.RefAntOdd;
    }
    if (other.PucRemovalConstFactor != 0F) {
      PucRemovalConstFactor = other.PucRemovalConstFactor;
    }
    if (other.PucRefAntPenThreshold != 0) {
      PucRefAntPenThreshold = other.PucRefAntPenThreshold;
    }
    if (other.RemovalAreaStart != 0) {
      RemovalAreaStart = other.RemovalAreaStart;
    }
    if (other.RemovalAreaEnd != 0) {
      RemovalAreaEnd = other.RemovalAreaEnd;
    }
    if (other.ForbiddenAreaStart != 0) {
      ForbiddenAreaStart = other.ForbiddenAreaStart;
    }
    if (other.ForbiddenAreaEnd != 0) {
      ForbiddenAreaEnd = other.ForbiddenAreaEnd;
    }
    if (other.IsPucReverted != false) {
      IsPucReverted = other.IsPucReverted;
    }
    if (other.FailureReason.Length != 0) {
      FailureReason = other.FailureReason;
    }
    if (other.IsPucCrossAxis != 0) {
      IsPucCrossAxis = other.IsPucCrossAxis;
    }
    // Combines both unknown-field sets instead of replacing this message's set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reads tags until ReadTag returns 0 at the end of the input; a field seen more than once
    // keeps its last value, because each case simply assigns.
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not matched below, including a known field number arriving with a different
          // wire type, is consumed here and kept in the unknown-field set instead of being
          // dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          IsPucNeeded = input.ReadUInt32();
          break;
        }
        case 16: {
          IsPucActivated = input.ReadUInt32();
          break;
        }
        case 24: {
          IsPucSucceed = input.ReadUInt32();
          break;
        }
        case 32: {
          MaxPucEffect = input.ReadUInt32();
          break;
        }
        case 40: {
          MaxTouchOverallAxis = input.ReadUInt32();
          break;
        }
        case 48: {
          MaxTouch = input.ReadUInt32();
          break;
        }
        case 56: {
          RefAntEven = input.ReadUInt32();
          break;
        }
        case 64: {
          RefAntOdd = input.ReadUInt32();
          break;
        }
        case 77: {
          PucRemovalConstFactor = input.ReadFloat();
          break;
        }
        case 80: {
          PucRefAntPenThreshold = input.ReadUInt32();
          break;
        }
        case 88: {
          RemovalAreaStart = input.ReadUInt32();
          break;
        }
        case 96: {
          RemovalAreaEnd = input.ReadUInt32();
          break;
        }
        case 104: {
          ForbiddenAreaStart = input.ReadUInt32();
          break;
        }
        case 112: {
          ForbiddenAreaEnd = input.ReadUInt32();
          break;
        }
        case 120: {
          IsPucReverted = input.ReadBool();
          break;
        }
        // ReadTag returns the decoded varint, so the two wire bytes 130, 1 for field 16 arrive
        // here as the single value 130.
        case 130: {
          FailureReason = input.ReadString();
          break;
        }
        case 136: {
          IsPucCrossAxis = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Groups a per-axis blocked value with any number of PucDataPerFreqProto entries; the list keeps
/// its order through writing, reading, cloning and merging.
/// </summary>
public sealed class PucDataPerAxisProto : pb::IMessage<PucDataPerAxisProto> {
  private static readonly pb::MessageParser<PucDataPerAxisProto> _parser = new pb::MessageParser<PucDataPerAxisProto>(() => new PucDataPerAxisProto());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<PucDataPerAxisProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 selects the second message in the PucDataReflection descriptor, after
    // PucDataPerFreqProto at index 0.
    get { return global::PucDataReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public PucDataPerAxisProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public PucDataPerAxisProto(PucDataPerAxisProto other) : this() {
    isAxisBlocked_ = other.isAxisBlocked_;
    // Cloning the repeated field also clones each message in it, so editing an entry of the copy
    // does not change the original's entries.
    pucDataPerFreq_ = other.pucDataPerFreq_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public PucDataPerAxisProto Clone() {
    return new PucDataPerAxisProto(this);
  }

  /// <summary>Field number for the "is_axisBlocked" field.</summary>
  public const int IsAxisBlockedFieldNumber = 1;
  /// <summary>
  /// A uint like the per-frequency flags, so only exactly 0 is treated as unset and skipped.
  /// </summary>
  private uint isAxisBlocked_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint IsAxisBlocked {
    get { return isAxisBlocked_; }
    set {
      isAxisBlocked_ = value;
    }
  }

  /// <summary>Field number for the "puc_data_per_freq" field.</summary>
  public const int PucDataPerFreqFieldNumber = 2;
  /// <summary>
  /// Tag 18 is (2 &lt;&lt; 3) | 2, length-delimited; the codec writes each list element as its own
  /// tag, length prefix and encoded PucDataPerFreqProto.
  /// </summary>
  private static readonly pb::FieldCodec<global::PucDataPerFreqProto> _repeated_pucDataPerFreq_codec
      = pb::FieldCodec.ForMessage(18, global::PucDataPerFreqProto.Parser);
  /// <summary>
  /// Readonly and exposed without a setter, so the list is never null and callers change it through
  /// Add, Remove or Clear rather than replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<global::PucDataPerFreqProto> pucDataPerFreq_ = new pbc::RepeatedField<global::PucDataPerFreqProto>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::PucDataPerFreqProto> PucDataPerFreq {
    get { return pucDataPerFreq_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as PucDataPerAxisProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(PucDataPerAxisProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (IsAxisBlocked != other.IsAxisBlocked) return false;
    // Repeated-field equality needs the same count and each pair of entries equal in order, using
    // PucDataPerFreqProto.Equals for the entries.
    if(!pucDataPerFreq_.Equals(other.pucDataPerFreq_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (IsAxisBlocked != 0) hash ^= IsAxisBlocked.GetHashCode();
    // The list's hash is mixed in even when it is empty, unlike the scalar field, which is skipped
    // at zero.
    hash ^= pucDataPerFreq_.GetHashCode();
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
    if (IsAxisBlocked != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(IsAxisBlocked);
    }
    // Writes one tag-18 record per entry after IsAxisBlocked; an empty list writes nothing.
    pucDataPerFreq_.WriteTo(output, _repeated_pucDataPerFreq_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (IsAxisBlocked != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(IsAxisBlocked);
    }
    // Sizes every entry with the same codec WriteTo uses, covering each entry's tag, length prefix
    // and body.
    size += pucDataPerFreq_.CalculateSize(_repeated_pucDataPerFreq_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(PucDataPerAxisProto other) {
    if (other == null) {
      return;
    }
    if (other.IsAxisBlocked != 0) {
      IsAxisBlocked = other.IsAxisBlocked;
    }
    // Appends other's entries instead of replacing the list, so merging a message with two entries
    // into one with three leaves five.
    pucDataPerFreq_.Add(other.pucDataPerFreq_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          IsAxisBlocked = input.ReadUInt32();
          break;
        }
        case 18: {
          // Each occurrence of tag 18 parses one length-delimited PucDataPerFreqProto and appends
          // it, so entries keep the order in which they appear in the input.
          pucDataPerFreq_.AddEntriesFrom(input, _repeated_pucDataPerFreq_codec);
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
