/*
 * Defines SkeletonsDetectionsList, a Protocol Buffers message with one repeated field of
 * SkeletonDetection messages. Its descriptor comes from DataScienceStructsReflection at index 5.
 * The list is created once, never replaced, and exposed without a setter, so callers change the
 * entries on Detections directly. Writing, sizing and parsing the list all go through one shared
 * field codec, and unknown tags are kept in _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
/// Wrapper for multiple SkeletonDetection
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class SkeletonsDetectionsList : pb::IMessage<SkeletonsDetectionsList>, pb::IMessage {
  /// <summary>
  /// One parser is shared by all callers; its factory supplies an empty list message for MergeFrom
  /// to fill.
  /// </summary>
  private static readonly pb::MessageParser<SkeletonsDetectionsList> _parser = new pb::MessageParser<SkeletonsDetectionsList>(() => new SkeletonsDetectionsList());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<SkeletonsDetectionsList> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 5 is this message's position among the message types of that file descriptor.
    get { return global::DataScienceStructsReflection.Descriptor.MessageTypes[5]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public SkeletonsDetectionsList() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public SkeletonsDetectionsList(SkeletonsDetectionsList other) : this() {
    // The copy gets its own RepeatedField from Clone, so adding to or removing from one list does
    // not change the other.
    detections_ = other.detections_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public SkeletonsDetectionsList Clone() {
    return new SkeletonsDetectionsList(this);
  }

  /// <summary>Field number for the "detections" field.</summary>
  public const int DetectionsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is (1 &lt;&lt; 3) | 2: field 1, length-delimited. Each element is written as its own
  /// tag, length and bytes.
  /// </summary>
  private static readonly pb::FieldCodec<global::SkeletonDetection> _repeated_detections_codec
      = pb::FieldCodec.ForMessage(10, global::SkeletonDetection.Parser);
  /// <summary>
  /// Readonly and set here, so Detections is never null; an empty list writes nothing.
  /// </summary>
  private readonly pbc::RepeatedField<global::SkeletonDetection> detections_ = new pbc::RepeatedField<global::SkeletonDetection>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::SkeletonDetection> Detections {
    get { return detections_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as SkeletonsDetectionsList);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(SkeletonsDetectionsList other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField.Equals compares the lists element by element in order, so the same detections
    // in a different order are unequal.
    if(!detections_.Equals(other.detections_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Unlike the scalar fields in the other messages, the list hash is mixed in even when the list
    // is empty.
    hash ^= detections_.GetHashCode();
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
    detections_.WriteTo(output, _repeated_detections_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    // For three detections of 20 bytes each, every element costs 1 tag byte + 1 length byte + 20
    // bytes, giving 66.
    size += detections_.CalculateSize(_repeated_detections_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(SkeletonsDetectionsList other) {
    if (other == null) {
      return;
    }
    // Appends other's entries after the existing ones, so merging the same list twice leaves each
    // of its detections in twice.
    detections_.Add(other.detections_);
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
        case 10: {
          // Appends the entries found at tag 10 in the order read, so entries split across the
          // input still end up in one list.
          detections_.AddEntriesFrom(input, _repeated_detections_codec);
          break;
        }
      }
    }
  }

}

#endregion

#endregion Designer generated code
