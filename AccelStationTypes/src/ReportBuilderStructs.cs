#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using System;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
///     Describes the report content
/// </summary>
public sealed class ReportInfoProto : pb::IMessage<ReportInfoProto>, pb::IMessage, IEquatable<ReportInfoProto>,
    pb::IDeepCloneable<ReportInfoProto> {
    /// <summary>
    /// The shared parser makes each result from a fresh, empty ReportInfoProto and then fills it
    /// through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<ReportInfoProto> _parser = new pb::MessageParser<ReportInfoProto>(() => {
        return new ReportInfoProto();
    });

    /// <summary>
    /// Stays null until a field with an unhandled tag is read or merged in. Every method below
    /// either null-checks it or passes it to an UnknownFieldSet helper.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// The strings start as "" rather than null. An empty string is the proto3 default, so an empty
    /// field is left out of WriteTo, CalculateSize, GetHashCode and MergeFrom.
    /// </summary>
    private string reportId_ = "";
    private string reportName_ = "";
    private string reportLocationLink_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReportInfoProto() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReportInfoProto(ReportInfoProto other) : this() {
        // Strings are immutable, so copying the references is enough. Only the unknown-field set
        // gets its own copy, so later merges into the clone do not touch the source.
        reportId_ = other.reportId_;
        reportName_ = other.reportName_;
        reportLocationLink_ = other.reportLocationLink_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReportInfoProto> Parser => _parser;

    /// <summary>
    /// Uses index 0 of the file descriptor's message list; the other classes use 1, 2 and 3. Each
    /// index has to match the position of this message in that descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor => ReportBuilderStructsReflection.Descriptor.MessageTypes[0];

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor => Descriptor;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReportInfoProto Clone() {
        // Goes through the copy constructor, so the clone has the same field values and a separate
        // unknown-field set.
        return new ReportInfoProto(this);
    }

    /// <summary>Field number for the "ReportId" field.</summary>
    public const int ReportIdFieldNumber = 1;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ReportId {
        get => reportId_;
        set {
            // CheckNotNull throws ArgumentNullException for null, so the field never holds null.
            // Assign "" to clear it.
            reportId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            ;
        }
    }

    /// <summary>Field number for the "ReportName" field.</summary>
    public const int ReportNameFieldNumber = 2;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ReportName {
        get => reportName_;
        set {
            reportName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            ;
        }
    }

    /// <summary>Field number for the "ReportLocationLink" field.</summary>
    public const int ReportLocationLinkFieldNumber = 3;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ReportLocationLink {
        get => reportLocationLink_;
        set {
            reportLocationLink_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            ;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
        return Equals(other as ReportInfoProto);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReportInfoProto other) {
        // A null argument, including a non-ReportInfoProto passed through Equals(object) and
        // turned into null by "as", is never equal.
        if (ReferenceEquals(other, null)) {
            return false;
        }

        if (ReferenceEquals(other, this)) {
            return true;
        }

        // The string != operator compares ordinally and is case-sensitive, so a ReportId of "A"
        // and one of "a" make the messages unequal.
        if (ReportId != other.ReportId) {
            return false;
        }

        if (ReportName != other.ReportName) {
            return false;
        }

        if (ReportLocationLink != other.ReportLocationLink) {
            return false;
        }

        // The static object.Equals returns true when both sets are null, so two messages with no
        // unknown fields pass this last check.
        return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
        // Starts at 1 and XORs in the hash of each non-empty field. An empty field adds nothing on
        // either side, which keeps the result consistent with Equals. Because XOR does not depend
        // on order, swapping the ReportId and ReportName values gives the same hash.
        var hash = 1;
        if (ReportId.Length != 0) {
            hash ^= ReportId.GetHashCode();
        }

        if (ReportName.Length != 0) {
            hash ^= ReportName.GetHashCode();
        }

        if (ReportLocationLink.Length != 0) {
            hash ^= ReportLocationLink.GetHashCode();
        }

        if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
        }

        return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
        // Gives a JSON-style text of the fields for logging and debugging. It is not the binary
        // wire form that WriteTo produces.
        return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
        // Each field is written as a one-byte tag and then a length-prefixed UTF-8 string. The tag
        // is (field number << 3) | 2, with 2 meaning length-delimited: 10 for field 1, 18 for
        // field 2 and 26 for field 3. Empty strings are skipped.
        if (ReportId.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(ReportId);
        }

        if (ReportName.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(ReportName);
        }

        if (ReportLocationLink.Length != 0) {
            output.WriteRawTag(26);
            output.WriteString(ReportLocationLink);
        }

        // Unknown fields are written after the known ones, so data read from an unrecognised tag
        // goes back out unchanged.
        if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
        // Has to add up exactly the bytes that WriteTo emits. For example, a ReportId of "abc"
        // counts 1 tag byte plus 1 length byte plus 3 character bytes, which is 5.
        var size = 0;
        if (ReportId.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(ReportId);
        }

        if (ReportName.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(ReportName);
        }

        if (ReportLocationLink.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(ReportLocationLink);
        }

        if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
        }

        return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReportInfoProto other) {
        // Merging null does nothing and leaves this message unchanged.
        if (other == null) {
            return;
        }

        // Only non-empty values overwrite, so merging a message whose ReportName is "" keeps this
        // message's name. A merge can never clear a field.
        if (other.ReportId.Length != 0) {
            ReportId = other.ReportId;
        }

        if (other.ReportName.Length != 0) {
            ReportName = other.ReportName;
        }

        if (other.ReportLocationLink.Length != 0) {
            ReportLocationLink = other.ReportLocationLink;
        }

        // Combines both unknown-field sets, creating one when this side has none.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // ReadTag returns 0 at the end of the input, which ends the loop. If a tag appears more
        // than once, each read overwrites the last, so the final value wins.
        while ((tag = input.ReadTag()) != 0) {
            switch (tag) {
                case 10:
                    ReportId = input.ReadString();
                    break;
                case 18:
                    ReportName = input.ReadString();
                    break;
                case 26:
                    ReportLocationLink = input.ReadString();
                    break;
                default:
                    // Any other tag, including a known field number sent with a different wire
                    // type, is stored instead of being dropped.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    break;
            }
        }
    }
}

/// <summary>
///     Describes the section of a report
/// </summary>
public sealed class ReportSectionInfoProto : pb::IMessage<ReportSectionInfoProto>, pb::IMessage,
    IEquatable<ReportSectionInfoProto>, pb::IDeepCloneable<ReportSectionInfoProto> {
    /// <summary>
    /// Same role as ReportInfoProto's parser: it makes a fresh empty instance that
    /// MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<ReportSectionInfoProto> _parser =
        new pb::MessageParser<ReportSectionInfoProto>(() => {
            return new ReportSectionInfoProto();
        });

    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Both strings default to "", which is also the value that WriteTo, the hash and merges treat
    /// as absent.
    /// </summary>
    private string reportId_ = "";
    private string sectionName_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReportSectionInfoProto() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReportSectionInfoProto(ReportSectionInfoProto other) : this() {
        // Shares the immutable strings and gives the clone its own unknown-field set.
        reportId_ = other.reportId_;
        sectionName_ = other.sectionName_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReportSectionInfoProto> Parser => _parser;

    /// <summary>
    /// Index 1 of the file descriptor's message list. It must match this message's position there.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor => ReportBuilderStructsReflection.Descriptor.MessageTypes[1];

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor => Descriptor;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReportSectionInfoProto Clone() {
        return new ReportSectionInfoProto(this);
    }

    /// <summary>Field number for the "ReportId" field.</summary>
    public const int ReportIdFieldNumber = 1;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ReportId {
        get => reportId_;
        set {
            // Null is rejected with ArgumentNullException. Use "" to clear the field.
            reportId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            ;
        }
    }

    /// <summary>Field number for the "SectionName" field.</summary>
    public const int SectionNameFieldNumber = 2;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SectionName {
        get => sectionName_;
        set {
            sectionName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            ;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
        return Equals(other as ReportSectionInfoProto);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReportSectionInfoProto other) {
        if (ReferenceEquals(other, null)) {
            return false;
        }

        if (ReferenceEquals(other, this)) {
            return true;
        }

        // Fields are compared in order with ordinal string comparison, and the check stops at the
        // first difference.
        if (ReportId != other.ReportId) {
            return false;
        }

        if (SectionName != other.SectionName) {
            return false;
        }

        return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
        // XOR of the non-empty fields' hashes, seeded with 1, so messages that Equals treats as
        // equal get the same hash.
        var hash = 1;
        if (ReportId.Length != 0) {
            hash ^= ReportId.GetHashCode();
        }

        if (SectionName.Length != 0) {
            hash ^= SectionName.GetHashCode();
        }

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
        // Tag 10 is field 1 and tag 18 is field 2, both length-delimited. Empty strings are not
        // written.
        if (ReportId.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(ReportId);
        }

        if (SectionName.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(SectionName);
        }

        if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
        // Mirrors WriteTo. For example, a ReportId of "r" plus a SectionName of "s1" counts
        // (1+1+1) + (1+1+2) = 7 bytes.
        var size = 0;
        if (ReportId.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(ReportId);
        }

        if (SectionName.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(SectionName);
        }

        if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
        }

        return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReportSectionInfoProto other) {
        // A null source leaves this message unchanged.
        if (other == null) {
            return;
        }

        // Only non-empty source values replace this message's values, so a merge cannot reset a
        // field to "".
        if (other.ReportId.Length != 0) {
            ReportId = other.ReportId;
        }

        if (other.SectionName.Length != 0) {
            SectionName = other.SectionName;
        }

        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // Reads until ReadTag returns 0 at the end of input. For a repeated tag, the last value
        // read is the one kept.
        while ((tag = input.ReadTag()) != 0) {
            switch (tag) {
                case 10:
                    ReportId = input.ReadString();
                    break;
                case 18:
                    SectionName = input.ReadString();
                    break;
                default:
                    // Tags this class does not know are kept, so WriteTo can write them back out.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    break;
            }
        }
    }
}

public sealed class StringArrayProto : pb::IMessage<StringArrayProto>, pb::IMessage,
    IEquatable<StringArrayProto>, pb::IDeepCloneable<StringArrayProto> {
    /// <summary>
    /// Builds each parsed StringArrayProto from an empty instance. ReportTableProto's Data codec
    /// also uses this parser for every nested entry.
    /// </summary>
    private static readonly pb::MessageParser<StringArrayProto> _parser = new pb::MessageParser<StringArrayProto>(() => {
        return new StringArrayProto();
    });

    /// <summary>
    /// Codec for field 1 with tag 10. Each element is written as its own tag, length and bytes
    /// rather than as one combined block.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_values_codec = pb::FieldCodec.ForString(10);

    /// <summary>
    /// Readonly and reachable only through Values, so callers can change the contents but never
    /// swap the list out. The copy constructor is the only place that assigns it again.
    /// </summary>
    private readonly pbc::RepeatedField<string> values_ = new pbc::RepeatedField<string>();

    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StringArrayProto() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StringArrayProto(StringArrayProto other) : this() {
        // Clone makes a new list, so adding to or removing from the copy does not affect the
        // source.
        values_ = other.values_.Clone();
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StringArrayProto> Parser => _parser;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor => ReportBuilderStructsReflection.Descriptor.MessageTypes[2];

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor => Descriptor;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StringArrayProto Clone() {
        return new StringArrayProto(this);
    }

    /// <summary>Field number for the "values" field.</summary>
    public const int ValuesFieldNumber = 1;

    /// <summary>
    /// Has no setter. Callers add, remove or clear entries on the returned list itself.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> Values => values_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
        return Equals(other as StringArrayProto);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StringArrayProto other) {
        if (ReferenceEquals(other, null)) {
            return false;
        }

        if (ReferenceEquals(other, this)) {
            return true;
        }

        // RepeatedField.Equals compares element by element in order, so ["a","b"] and ["b","a"]
        // are unequal.
        if (!values_.Equals(other.values_)) {
            return false;
        }

        return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
        var hash = 1;
        // The list's hash is always mixed in, even when the list is empty, because an empty list
        // is still compared in Equals.
        hash ^= values_.GetHashCode();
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
        // Writes one tag-10 record per element, in list order. An empty list writes nothing.
        values_.WriteTo(output, _repeated_values_codec);
        if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
        var size = 0;
        // Adds the tag, length and bytes of every element. For example, ["a","bc"] gives (1+1+1) +
        // (1+1+2) = 7 bytes.
        size += values_.CalculateSize(_repeated_values_codec);
        if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
        }

        return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StringArrayProto other) {
        if (other == null) {
            return;
        }

        // Appends rather than replaces: merging ["c"] into ["a","b"] gives ["a","b","c"].
        values_.Add(other.values_);
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
            switch (tag) {
                case 10:
                    // Each tag-10 occurrence adds one string, so values spread through the input
                    // build up in the order they are read.
                    values_.AddEntriesFrom(input, _repeated_values_codec);
                    break;
                default:
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    break;
            }
        }
    }
}

/// <summary>
///     Describes a Table in a Report section
/// </summary>
public sealed class ReportTableProto : pb::IMessage<ReportTableProto>, pb::IMessage,
    IEquatable<ReportTableProto>, pb::IDeepCloneable<ReportTableProto> {
    private static readonly pb::MessageParser<ReportTableProto> _parser = new pb::MessageParser<ReportTableProto>(() => {
        return new ReportTableProto();
    });

    /// <summary>
    /// Codec for Data, field 4, with tag 34 = (4 &lt;&lt; 3) | 2. Each StringArrayProto is written
    /// as a length-delimited nested message and read back with StringArrayProto.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<StringArrayProto> _repeated_data_codec =
        pb::FieldCodec.ForMessage(34, StringArrayProto.Parser);

    /// <summary>
    /// Codec for Header, field 5, with tag 42. Each header string is its own length-delimited
    /// record.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_header_codec = pb::FieldCodec.ForString(42);

    /// <summary>
    /// Both lists are readonly and exposed only as getters. The copy constructor is the only place
    /// that gives them new instances.
    /// </summary>
    private readonly pbc::RepeatedField<StringArrayProto> data_ = new pbc::RepeatedField<StringArrayProto>();
    private readonly pbc::RepeatedField<string> header_ = new pbc::RepeatedField<string>();
    private string caption_ = "";

    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Its place among the declarations does not affect the wire layout. WriteTo sets the order,
    /// which follows the field numbers.
    /// </summary>
    private string tableName_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReportTableProto() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReportTableProto(ReportTableProto other) : this() {
        // The nested section is cloned rather than shared, so changes to the clone's section do
        // not reach the source. A null section stays null.
        reportSectionInfo_ = other.reportSectionInfo_ != null ? other.reportSectionInfo_.Clone() : null;
        tableName_ = other.tableName_;
        caption_ = other.caption_;
        data_ = other.data_.Clone();
        header_ = other.header_.Clone();
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReportTableProto> Parser => _parser;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor => ReportBuilderStructsReflection.Descriptor.MessageTypes[3];

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor => Descriptor;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReportTableProto Clone() {
        return new ReportTableProto(this);
    }

    /// <summary>Field number for the "ReportSectionInfo" field.</summary>
    public const int ReportSectionInfoFieldNumber = 1;

    /// <summary>
    /// Unlike the string fields, this may be null, meaning no section is set. WriteTo,
    /// CalculateSize and GetHashCode skip it when it is null.
    /// </summary>
    private ReportSectionInfoProto reportSectionInfo_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReportSectionInfoProto ReportSectionInfo {
        get => reportSectionInfo_;
        // Takes null without a check, which clears the section.
        set { reportSectionInfo_ = value; }
    }

    /// <summary>Field number for the "TableName" field.</summary>
    public const int TableNameFieldNumber = 2;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TableName {
        get => tableName_;
        set {
            tableName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            ;
        }
    }

    /// <summary>Field number for the "Caption" field.</summary>
    public const int CaptionFieldNumber = 3;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Caption {
        get => caption_;
        set {
            caption_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            ;
        }
    }

    /// <summary>Field number for the "Data" field.</summary>
    public const int DataFieldNumber = 4;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<StringArrayProto> Data => data_;

    /// <summary>Field number for the "Header" field.</summary>
    public const int HeaderFieldNumber = 5;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> Header => header_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
        return Equals(other as ReportTableProto);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReportTableProto other) {
        if (ReferenceEquals(other, null)) {
            return false;
        }

        if (ReferenceEquals(other, this)) {
            return true;
        }

        // The static Equals handles null: two null sections match, one null does not, and
        // otherwise ReportSectionInfoProto.Equals compares the contents.
        if (!Equals(ReportSectionInfo, other.ReportSectionInfo)) {
            return false;
        }

        if (TableName != other.TableName) {
            return false;
        }

        if (Caption != other.Caption) {
            return false;
        }

        if (!data_.Equals(other.data_)) {
            return false;
        }

        if (!header_.Equals(other.header_)) {
            return false;
        }

        return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
        var hash = 1;
        // The section's hash is included only when a section is set, so a table without one hashes
        // as if that field were absent.
        if (reportSectionInfo_ != null) {
            hash ^= ReportSectionInfo.GetHashCode();
        }

        if (TableName.Length != 0) {
            hash ^= TableName.GetHashCode();
        }

        if (Caption.Length != 0) {
            hash ^= Caption.GetHashCode();
        }

        hash ^= data_.GetHashCode();
        hash ^= header_.GetHashCode();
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
        // WriteMessage writes the nested section's length and then its bytes after tag 10.
        if (reportSectionInfo_ != null) {
            output.WriteRawTag(10);
            output.WriteMessage(ReportSectionInfo);
        }

        if (TableName.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(TableName);
        }

        if (Caption.Length != 0) {
            output.WriteRawTag(26);
            output.WriteString(Caption);
        }

        // Writes the Data entries and then the Header entries, each in list order, after the three
        // single-value fields.
        data_.WriteTo(output, _repeated_data_codec);
        header_.WriteTo(output, _repeated_header_codec);
        if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
        var size = 0;
        if (reportSectionInfo_ != null) {
            // ComputeMessageSize includes the nested length prefix. For example, a section holding
            // only ReportId "r" has a body of 3 bytes, plus 1 length byte, plus 1 tag byte, which
            // is 5.
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReportSectionInfo);
        }

        if (TableName.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(TableName);
        }

        if (Caption.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Caption);
        }

        size += data_.CalculateSize(_repeated_data_codec);
        size += header_.CalculateSize(_repeated_header_codec);
        if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
        }

        return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReportTableProto other) {
        if (other == null) {
            return;
        }

        // The nested section is merged field by field. When this side has none, an empty one is
        // created first, so the source's values are copied into a new object rather than sharing
        // the source's instance.
        if (other.reportSectionInfo_ != null) {
            if (reportSectionInfo_ == null) {
                ReportSectionInfo = new ReportSectionInfoProto();
            }

            ReportSectionInfo.MergeFrom(other.ReportSectionInfo);
        }

        if (other.TableName.Length != 0) {
            TableName = other.TableName;
        }

        if (other.Caption.Length != 0) {
            Caption = other.Caption;
        }

        // Rows and header entries are appended, not replaced: a Header of ["A"] merged into ["X"]
        // gives ["X","A"].
        data_.Add(other.data_);
        header_.Add(other.header_);
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
            switch (tag) {
                case 10:
                    // An empty section is created on first sight. ReadMessage then merges into the
                    // existing one, so several occurrences of field 1 combine field by field
                    // instead of replacing each other.
                    if (reportSectionInfo_ == null) {
                        ReportSectionInfo = new ReportSectionInfoProto();
                    }

                    input.ReadMessage(ReportSectionInfo);
                    break;
                case 18:
                    TableName = input.ReadString();
                    break;
                case 26:
                    Caption = input.ReadString();
                    break;
                case 34:
                    // Each tag-34 occurrence reads one length-delimited StringArrayProto and
                    // appends it to Data.
                    data_.AddEntriesFrom(input, _repeated_data_codec);
                    break;
                case 42:
                    // Each tag-42 occurrence appends one string to Header.
                    header_.AddEntriesFrom(input, _repeated_header_codec);
                    break;
                default:
                    // Tags other than 10, 18, 26, 34 and 42 are kept for writing back out.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    break;
            }
        }
    }
}

#endregion Messages
#endregion Designer generated code
