/*
 * Defines a two-level protobuf message. DftDataMapProto holds an ordered list of Row messages, and
 * each Row holds an ordered list of ComplexProto messages. Both classes work the same way. Parsing
 * reads tags until the input ends and appends one entry for each tag 10. WriteTo emits the list
 * and then any preserved unknown fields, and CalculateSize adds up the same parts so the two stay
 * in step. Merging another instance appends its items after the existing ones instead of replacing
 * them. Descriptors come from DftDataMapReflection, where Row is found through the outer message.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed partial class DftDataMapProto : pb::IMessage<DftDataMapProto> {
  /// <summary>
  /// One shared parser for every caller; its factory creates an empty DftDataMapProto for each
  /// parse.
  /// </summary>
  private static readonly pb::MessageParser<DftDataMapProto> _parser = new pb::MessageParser<DftDataMapProto>(() => new DftDataMapProto());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<DftDataMapProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Resolves to the first message type in the DftDataMapReflection file descriptor, so the order
    // of messages in that descriptor decides which entry this returns.
    get { return global::DftDataMapReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Stays null until input contains a tag this class does not handle. It is written back after the
  /// rows, so unrecognised content survives a parse-and-write round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DftDataMapProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DftDataMapProto(DftDataMapProto other) : this() {
    // The copy gets its own row list, so adding or removing rows on the copy leaves the source
    // list unchanged.
    dftRow_ = other.dftRow_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DftDataMapProto Clone() {
    return new DftDataMapProto(this);
  }

  /// <summary>Field number for the "DftRow" field.</summary>
  public const int DftRowFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field number 1 shifted left three bits plus wire type 2, the length-delimited type
  /// used for embedded messages, so each Row goes out with this tag and a size prefix.
  /// </summary>
  private static readonly pb::FieldCodec<global::DftDataMapProto.Types.Row> _repeated_dftRow_codec
      = pb::FieldCodec.ForMessage(10, global::DftDataMapProto.Types.Row.Parser);
  /// <summary>
  /// Readonly and never replaced, so callers change rows through the DftRow collection itself; on a
  /// new message it is empty, not null.
  /// </summary>
  private readonly pbc::RepeatedField<global::DftDataMapProto.Types.Row> dftRow_ = new pbc::RepeatedField<global::DftDataMapProto.Types.Row>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::DftDataMapProto.Types.Row> DftRow {
    get { return dftRow_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as DftDataMapProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(DftDataMapProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // List equality compares counts and then each Row in order, so the same rows in a different
    // order make two maps unequal.
    if(!dftRow_.Equals(other.dftRow_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the list hash and, when present, the unknown-field hash, so messages
    // that Equals treats as equal also hash alike.
    int hash = 1;
    hash ^= dftRow_.GetHashCode();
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
    // Writes one tag-10 entry per Row; an empty list writes nothing, so an empty map with no
    // unknown fields serialises to zero bytes.
    dftRow_.WriteTo(output, _repeated_dftRow_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // Must count exactly what WriteTo emits, because this size becomes the length prefix when the
    // message is nested in another.
    size += dftRow_.CalculateSize(_repeated_dftRow_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(DftDataMapProto other) {
    if (other == null) {
      return;
    }
    // Appends rather than replaces: merging a map with 2 rows into one with 3 leaves 5 rows, with
    // the incoming rows last.
    dftRow_.Add(other.dftRow_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop; empty input therefore yields
    // a map with no rows.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag other than 10 is kept in the unknown-field set instead of being dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // Each occurrence of tag 10 adds one Row, so rows spread across the input are collected
          // in the order they arrive.
          dftRow_.AddEntriesFrom(input, _repeated_dftRow_codec);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the DftDataMapProto message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static partial class Types {
    public sealed partial class Row : pb::IMessage<Row> {
      private static readonly pb::MessageParser<Row> _parser = new pb::MessageParser<Row>(() => new Row());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<Row> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pbr::MessageDescriptor Descriptor {
        // Row is looked up as the first nested type of the outer message descriptor, not in the
        // file-level message list.
        get { return global::DftDataMapProto.Descriptor.NestedTypes[0]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      private pb::UnknownFieldSet _unknownFields;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public Row() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public Row(Row other) : this() {
        dftData_ = other.dftData_.Clone();
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public Row Clone() {
        return new Row(this);
      }

      /// <summary>Field number for the "DftData" field.</summary>
      public const int DftDataFieldNumber = 1;
      /// <summary>
      /// Reuses tag 10 because tags are scoped per message, so field 1 of Row and field 1 of the
      /// outer map do not clash.
      /// </summary>
      private static readonly pb::FieldCodec<global::ComplexProto> _repeated_dftData_codec
          = pb::FieldCodec.ForMessage(10, global::ComplexProto.Parser);
      private readonly pbc::RepeatedField<global::ComplexProto> dftData_ = new pbc::RepeatedField<global::ComplexProto>();
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public pbc::RepeatedField<global::ComplexProto> DftData {
        get { return dftData_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override bool Equals(object other) {
        return Equals(other as Row);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool Equals(Row other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if(!dftData_.Equals(other.dftData_)) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int GetHashCode() {
        int hash = 1;
        hash ^= dftData_.GetHashCode();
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
        dftData_.WriteTo(output, _repeated_dftData_codec);
        if (_unknownFields != null) {
          _unknownFields.WriteTo(output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        size += dftData_.CalculateSize(_repeated_dftData_codec);
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(Row other) {
        if (other == null) {
          return;
        }
        // Appends the other row's ComplexProto entries after this row's own, so merging 4 entries
        // into a row of 2 leaves 6.
        dftData_.Add(other.dftData_);
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
              break;
            case 10: {
              // Each tag-10 entry is parsed by ComplexProto.Parser and added in input order.
              dftData_.AddEntriesFrom(input, _repeated_dftData_codec);
              break;
            }
          }
        }
      }

    }

  }
  #endregion

}

#endregion

#endregion Designer generated code
