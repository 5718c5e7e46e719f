/*
 * Holds one remote pattern as a protobuf message: a pattern type, a movement, and two ordered
 * lists of RemotePosition for start points and end points. The pattern type and movement are
 * written only when they differ from Nothing and Stay. Each list writes one length-delimited entry
 * per element under its own tag. Parsing, Equals, GetHashCode and MergeFrom follow the same
 * layout. Tags this class does not recognize are kept in _unknownFields and written back after the
 * known fields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
public sealed class RemotePattern : pb::IMessage<RemotePattern> {
  private pb::UnknownFieldSet _unknownFields;

  public const int PatternTypeFieldNumber = 1;
  private RemotePatternTypeEnum patternType_ = RemotePatternTypeEnum.Nothing;
  public const int MovementFieldNumber = 2;
  private RemoteMovementEnum movement_ = RemoteMovementEnum.Stay;
  public const int StartPointsFieldNumber = 3;
  private static readonly pb::FieldCodec<global::RemotePosition> _repeated_startPoints_codec
      = pb::FieldCodec.ForMessage(26, global::RemotePosition.Parser);
  /// <summary>
  /// The list is readonly and exposed without a setter. Callers change its contents through the
  /// returned RepeatedField and never replace it, and it is never null.
  /// </summary>
  private readonly pbc::RepeatedField<global::RemotePosition> startPoints_ = new pbc::RepeatedField<global::RemotePosition>();

  public const int EndPointsFieldNumber = 4;
  private static readonly pb::FieldCodec<global::RemotePosition> _repeated_endPoints_codec
      = pb::FieldCodec.ForMessage(34, global::RemotePosition.Parser);
  private readonly pbc::RepeatedField<global::RemotePosition> endPoints_ = new pbc::RepeatedField<global::RemotePosition>();

  private static readonly pb::MessageParser<RemotePattern> _parser = new pb::MessageParser<RemotePattern>(() => new RemotePattern());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<RemotePattern> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::PatternReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RemotePattern() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RemotePattern(RemotePattern other) : this() {
    patternType_ = other.patternType_;
    movement_ = other.movement_;
    // Each list is cloned, so adding to or removing from the copy's lists leaves the source's
    // lists untouched.
    startPoints_ = other.startPoints_.Clone();
    endPoints_ = other.endPoints_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RemotePattern Clone() {
    return new RemotePattern(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RemotePatternTypeEnum PatternType {
    get { return patternType_; }
    set {
      patternType_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RemoteMovementEnum Movement {
    get { return movement_; }
    set {
      movement_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::RemotePosition> StartPoints {
    get { return startPoints_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::RemotePosition> EndPoints {
    get { return endPoints_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as RemotePattern);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(RemotePattern other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (PatternType != other.PatternType) return false;
    if (Movement != other.Movement) return false;
    // RepeatedField.Equals compares counts and then elements in order, so the same points in a
    // different order make two patterns unequal.
    if(!startPoints_.Equals(other.startPoints_)) return false;
    if(!endPoints_.Equals(other.endPoints_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (PatternType != RemotePatternTypeEnum.Nothing) hash ^= PatternType.GetHashCode();
    if (Movement != RemoteMovementEnum.Stay) hash ^= Movement.GetHashCode();
    // The lists are always mixed into the hash, even when empty, unlike the two enum fields.
    hash ^= startPoints_.GetHashCode();
    hash ^= endPoints_.GetHashCode();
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
    if (PatternType != RemotePatternTypeEnum.Nothing) {
      output.WriteRawTag(8);
      output.WriteEnum((int) PatternType);
    }
    if (Movement != RemoteMovementEnum.Stay) {
      output.WriteRawTag(16);
      output.WriteEnum((int) Movement);
    }
    // An empty list writes nothing. Three start points write tag 26 three times, each followed by
    // that position's length and bytes.
    startPoints_.WriteTo(output, _repeated_startPoints_codec);
    endPoints_.WriteTo(output, _repeated_endPoints_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (PatternType != RemotePatternTypeEnum.Nothing) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PatternType);
    }
    if (Movement != RemoteMovementEnum.Stay) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Movement);
    }
    // The codec includes each entry's tag and length bytes, and this total must match what WriteTo
    // emits.
    size += startPoints_.CalculateSize(_repeated_startPoints_codec);
    size += endPoints_.CalculateSize(_repeated_endPoints_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(RemotePattern other) {
    if (other == null) {
      return;
    }
    // Only non-default source values overwrite this pattern, so Nothing and Stay in the source
    // cannot reset it.
    if (other.PatternType != RemotePatternTypeEnum.Nothing) {
      PatternType = other.PatternType;
    }
    if (other.Movement != RemoteMovementEnum.Stay) {
      Movement = other.Movement;
    }
    // Lists are appended to, not replaced. Merging 3 start points into a pattern holding 2 leaves
    // 5, in order.
    startPoints_.Add(other.startPoints_);
    endPoints_.Add(other.endPoints_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unrecognized tags are kept so they are written back on output.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // The cast does not check the value, so numbers outside RemotePatternTypeEnum are kept
          // as they are.
          PatternType = (global::RemotePatternTypeEnum) input.ReadEnum();
          break;
        }
        case 16: {
          Movement = (global::RemoteMovementEnum) input.ReadEnum();
          break;
        }
        case 26: {
          // Each tag 26 adds one RemotePosition, so points spread across the stream are joined in
          // the order they are read.
          startPoints_.AddEntriesFrom(input, _repeated_startPoints_codec);
          break;
        }
        case 34: {
          endPoints_.AddEntriesFrom(input, _repeated_endPoints_codec);
          break;
        }
      }
    }
  }

}
