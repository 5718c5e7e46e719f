/*
 * Defines RemoteSwipeParams, a proto3 message that pairs two RemotePosition values: From as field
 * 1 and To as field 2. It also defines SwipeparamsReflection, which builds the descriptor the
 * message reports. Reading goes through Parser or MergeFrom(CodedInputStream), and writing goes
 * through WriteTo, with CalculateSize predicting the byte count. Either position may be null,
 * which means absent; a null position is skipped when writing, sizing, hashing and merging. Tags
 * outside the two fields land in _unknownFields and are written back after them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
public static class SwipeparamsReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs once, before the first Descriptor read. It decodes the embedded base64 descriptor and
  /// links it to PositionReflection's descriptor, which defines RemotePosition. The names "From"
  /// and "To" must match the property names for reflection to bind to them.
  /// </summary>
  static SwipeparamsReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChFzd2lwZXBhcmFtcy5wcm90bxoOcG9zaXRpb24ucHJvdG8iTwoRUmVtb3Rl",
          "U3dpcGVQYXJhbXMSHQoEZnJvbRgBIAEoCzIPLlJlbW90ZVBvc2l0aW9uEhsK",
          "AnRvGAIgASgLMg8uUmVtb3RlUG9zaXRpb25iBnByb3RvMw=="));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::PositionReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::RemoteSwipeParams), global::RemoteSwipeParams.Parser, new[]{ "From", "To" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class RemoteSwipeParams : pb::IMessage<RemoteSwipeParams> {
  private static readonly pb::MessageParser<RemoteSwipeParams> _parser = new pb::MessageParser<RemoteSwipeParams>(() => new RemoteSwipeParams());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<RemoteSwipeParams> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0, because RemoteSwipeParams is the only message registered in this file descriptor.
    get { return global::SwipeparamsReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RemoteSwipeParams() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RemoteSwipeParams(RemoteSwipeParams other) : this() {
    // Each position is deep-copied through Clone, so the copy and the source never share a
    // RemotePosition. A null position stays null.
    From = other.from_ != null ? other.From.Clone() : null;
    To = other.to_ != null ? other.To.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RemoteSwipeParams Clone() {
    return new RemoteSwipeParams(this);
  }

  /// <summary>Field number for the "from" field.</summary>
  public const int FromFieldNumber = 1;
  /// <summary>
  /// The setter stores the given instance itself, not a copy, and accepts null to clear the field.
  /// </summary>
  private global::RemotePosition from_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::RemotePosition From {
    get { return from_; }
    set {
      from_ = value;
    }
  }

  /// <summary>Field number for the "to" field.</summary>
  public const int ToFieldNumber = 2;
  private global::RemotePosition to_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::RemotePosition To {
    get { return to_; }
    set {
      to_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as RemoteSwipeParams);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(RemoteSwipeParams other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Both positions must match by content; two null positions count as equal, while one null and
    // one set do not.
    if (!object.Equals(From, other.From)) return false;
    if (!object.Equals(To, other.To)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Starts at 1 and XORs in each present position, so messages that are equal under Equals get
    // the same hash.
    if (from_ != null) hash ^= From.GetHashCode();
    if (to_ != null) hash ^= To.GetHashCode();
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
    if (from_ != null) {
      // Tag 10 is (1 << 3) | 2: field 1, length-delimited, written as a length followed by the
      // position's bytes.
      output.WriteRawTag(10);
      output.WriteMessage(From);
    }
    if (to_ != null) {
      // Tag 18 is (2 << 3) | 2: field 2, length-delimited, in the same form as From.
      output.WriteRawTag(18);
      output.WriteMessage(To);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (from_ != null) {
      // One byte for the tag plus the length prefix and body from ComputeMessageSize. This must
      // cover exactly what WriteTo emits.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(From);
    }
    if (to_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(To);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(RemoteSwipeParams other) {
    if (other == null) {
      return;
    }
    // A present position in other is merged field by field into this one, creating it first if
    // needed, so values other leaves at default do not overwrite values already held here.
    if (other.from_ != null) {
      if (from_ == null) {
        From = new global::RemotePosition();
      }
      From.MergeFrom(other.From);
    }
    if (other.to_ != null) {
      if (to_ == null) {
        To = new global::RemotePosition();
      }
      To.MergeFrom(other.To);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Loops until ReadTag returns 0 at the end of the input; unknown tags are kept for
    // re-serialization.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // A repeated occurrence of field 1 merges into the position already read instead of
          // replacing it; field 2 below behaves the same way.
          if (from_ == null) {
            From = new global::RemotePosition();
          }
          input.ReadMessage(From);
          break;
        }
        case 18: {
          if (to_ == null) {
            To = new global::RemotePosition();
          }
          input.ReadMessage(To);
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
