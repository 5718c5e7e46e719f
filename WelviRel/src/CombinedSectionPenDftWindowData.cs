/*
 * Defines CombinedSectionPenDftWindowProto, a message holding an optional PenDftHeaderProto
 * submessage and two repeated lists of PenDftResultProto. It also defines the reflection class
 * whose static constructor builds, from an embedded Base64 blob, the descriptor for all three
 * message types. Parsing goes through Parser or MergeFrom(CodedInputStream), which fills a header
 * created on demand and appends list entries. WriteTo and CalculateSize emit and measure the same
 * fields in field-number order. Clone, Equals and GetHashCode cover the header, both lists and any
 * preserved unknown fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>
/// The descriptor it holds declares three message types; CombinedSectionPenDftWindowProto is first,
/// so its Descriptor property reads MessageTypes[0].
/// </summary>
public static class CombinedSectionPenDftWindowDataReflection {

  #region DescriptorPool
  private static pbr::FileDescriptor descriptor;

  #region Descriptor
  /// <summary>File descriptor for CombinedSectionPenDftWindowData.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  #endregion

  /// <summary>
  /// Registers one CLR type, parser and list of property names per message, in the same order as
  /// the descriptor's message types, so each entry is paired with the message at the same index.
  /// </summary>
  static CombinedSectionPenDftWindowDataReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CiVDb21iaW5lZFNlY3Rpb25QZW5EZnRXaW5kb3dEYXRhLnByb3RvIq4BCiBD",
          "b21iaW5lZFNlY3Rpb25QZW5EZnRXaW5kb3dQcm90bxItChFwZW5EZnRIZWFk",
          "ZXJQcm90bxgBIAEoCzISLlBlbkRmdEhlYWRlclByb3RvEi0KEXBlbkRGVFJl",
          "c3VsdFNob3J0GAIgAygLMhIuUGVuRGZ0UmVzdWx0UHJvdG8SLAoQcGVuREZU",
          "UmVzdWx0TG9uZxgDIAMoCzISLlBlbkRmdFJlc3VsdFByb3RvIpYBChFQZW5E",
          "ZnRSZXN1bHRQcm90bxIOCgZyeEZyZXEYASABKA0SDgoGbWF4TWFnGAIgASgN",
          "Eg0KBXBSZWFsGAMgAygFEg4KBnBJbWFnZRgEIAMoBRIQCghzdGFydEFudBgF",
          "IAEoDRIOCgZlbmRBbnQYBiABKA0SEQoJbWF4TWFnQW50GAcgASgNEg0KBXNw",
          "YXJlGAggASgNIosBChFQZW5EZnRIZWFkZXJQcm90bxINCgVjb3VudBgBIAEo",
          "DRIRCgludW1PZkZyZXEYAiABKA0SEwoLd2luZG93SW5kZXgYAyABKA0SFwoP",
          "aXNGaW5nZXJGZWF0dXJlGAQgASgMEhIKCnBlbkFjcVRpbWUYBSABKA0SEgoK",
          "d2luZG93VHlwZRgGIAEoDWIGcHJvdG8z"));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::CombinedSectionPenDftWindowProto), global::CombinedSectionPenDftWindowProto.Parser, new[]{ "PenDftHeaderProto", "PenDFTResultShort", "PenDFTResultLong" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::PenDftResultProto), global::PenDftResultProto.Parser, new[]{ "RxFreq", "MaxMag", "PReal", "PImage", "StartAnt", "EndAnt", "MaxMagAnt", "Spare" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::PenDftHeaderProto), global::PenDftHeaderProto.Parser, new[]{ "Count", "NumOfFreq", "WindowIndex", "IsFingerFeature", "PenAcqTime", "WindowType" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
/// <summary>
/// A null header means field 1 is absent, while the two lists always exist and may be empty.
/// </summary>
public sealed class CombinedSectionPenDftWindowProto : pb::IMessage<CombinedSectionPenDftWindowProto> {
  private static readonly pb::MessageParser<CombinedSectionPenDftWindowProto> _parser = new pb::MessageParser<CombinedSectionPenDftWindowProto>(() => new CombinedSectionPenDftWindowProto());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<CombinedSectionPenDftWindowProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::CombinedSectionPenDftWindowDataReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Written with tag 10, which is field 1 with wire type 2 (length-delimited), as submessages
  /// require.
  /// </summary>
  public const int PenDftHeaderProtoFieldNumber = 1;
  private global::PenDftHeaderProto penDftHeaderProto_;

  public const int PenDFTResultShortFieldNumber = 2;
  /// <summary>
  /// Tag 18 is field 2, length-delimited. Message fields cannot be packed, so each list element is
  /// written as its own tagged, length-prefixed submessage.
  /// </summary>
  private static readonly pb::FieldCodec<global::PenDftResultProto> _repeated_penDFTResultShort_codec
      = pb::FieldCodec.ForMessage(18, global::PenDftResultProto.Parser);
  private readonly pbc::RepeatedField<global::PenDftResultProto> penDFTResultShort_ = new pbc::RepeatedField<global::PenDftResultProto>();

  public const int PenDFTResultLongFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3, encoded the same way as the short list.
  /// </summary>
  private static readonly pb::FieldCodec<global::PenDftResultProto> _repeated_penDFTResultLong_codec
      = pb::FieldCodec.ForMessage(26, global::PenDftResultProto.Parser);
  private readonly pbc::RepeatedField<global::PenDftResultProto> penDFTResultLong_ = new pbc::RepeatedField<global::PenDftResultProto>();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CombinedSectionPenDftWindowProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CombinedSectionPenDftWindowProto(CombinedSectionPenDftWindowProto other) : this() {
    // The header is cloned only when present, so the copy shares no mutable header with the
    // source; a missing header stays null.
    penDftHeaderProto_ = other.penDftHeaderProto_ != null ? other.penDftHeaderProto_.Clone() : null;
    penDFTResultShort_ = other.penDFTResultShort_.Clone();
    penDFTResultLong_ = other.penDFTResultLong_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CombinedSectionPenDftWindowProto Clone() {
    return new CombinedSectionPenDftWindowProto(this);
  }

  /// <summary>
  /// The setter accepts null, which clears the field so that WriteTo and CalculateSize leave it
  /// out.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::PenDftHeaderProto PenDftHeaderProto {
    get { return penDftHeaderProto_; }
    set {
      penDftHeaderProto_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::PenDftResultProto> PenDFTResultShort {
    get { return penDFTResultShort_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::PenDftResultProto> PenDFTResultLong {
    get { return penDFTResultLong_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as CombinedSectionPenDftWindowProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(CombinedSectionPenDftWindowProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals returns true when both headers are null, false when only one is, and otherwise
    // calls the header's own Equals.
    if (!object.Equals(PenDftHeaderProto, other.PenDftHeaderProto)) return false;
    if(!penDFTResultShort_.Equals(other.penDFTResultShort_)) return false;
    if(!penDFTResultLong_.Equals(other.penDFTResultLong_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // The header adds to the hash only when present, matching how Equals treats null.
    if (penDftHeaderProto_ != null) hash ^= PenDftHeaderProto.GetHashCode();
    hash ^= penDFTResultShort_.GetHashCode();
    hash ^= penDFTResultLong_.GetHashCode();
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
    // Presence, not content, decides whether the header is written: an all-default header still
    // produces tag 10 with a zero length, 2 bytes in all.
    if (penDftHeaderProto_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(PenDftHeaderProto);
    }
    penDFTResultShort_.WriteTo(output, _repeated_penDFTResultShort_codec);
    penDFTResultLong_.WriteTo(output, _repeated_penDFTResultLong_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (penDftHeaderProto_ != null) {
      // 1 byte for tag 10, plus ComputeMessageSize, which counts the length prefix and the
      // header's own encoded size.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PenDftHeaderProto);
    }
    size += penDFTResultShort_.CalculateSize(_repeated_penDFTResultShort_codec);
    size += penDFTResultLong_.CalculateSize(_repeated_penDFTResultLong_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(CombinedSectionPenDftWindowProto other) {
    if (other == null) {
      return;
    }
    if (other.penDftHeaderProto_ != null) {
      if (penDftHeaderProto_ == null) {
        PenDftHeaderProto = new global::PenDftHeaderProto();
      }
      PenDftHeaderProto.MergeFrom(other.PenDftHeaderProto);
    }
    penDFTResultShort_.Add(other.penDFTResultShort_);
    penDFTResultLong_.Add(other.penDFTResultLong_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads until ReadTag returns 0 at the end of the input or of the enclosing length limit;
    // unknown tags go to _unknownFields.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // A second occurrence of field 1 merges into the header already read instead of
          // discarding it, which is protobuf's rule for singular message fields.
          if (penDftHeaderProto_ == null) {
            PenDftHeaderProto = new global::PenDftHeaderProto();
          }
          input.ReadMessage(PenDftHeaderProto);
          break;
        }
        case 18: {
          // Each tag-18 entry parses one PenDftResultProto and appends it, so the list keeps the
          // input order.
          penDFTResultShort_.AddEntriesFrom(input, _repeated_penDFTResultShort_codec);
          break;
        }
        case 26: {
          // Tag-26 entries fill the long list the same way, independent of the short list.
          penDFTResultLong_.AddEntriesFrom(input, _repeated_penDFTResultLong_codec);
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
