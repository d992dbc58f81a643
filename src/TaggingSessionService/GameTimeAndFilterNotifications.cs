/*
 * Defines three notification messages in the protobuf wire format: a game time moving to a new
 * state at a time point, a corrected time point for a game time, and a newly added event filter.
 * Each class serializes, sizes, merges and parses its fields by the same proto3 rules. Scalar
 * fields equal to their default ("" or None) are treated as unset and never written. Submessages
 * count as present when non-null. Tags the class does not recognize are kept in _unknownFields and
 * written back after the known fields. Parsing builds an empty instance through Parser and then
 * fills it with MergeFrom(CodedInputStream).
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TaggingSessionService {

#region Messages
/// <summary>
///Sent when game time was transitioned to a new state at a specific point
/// </summary>
public sealed class rpcGameTimeTransitionedNotification : pb::IMessage<rpcGameTimeTransitionedNotification>
{
  /// <summary>
  /// One static parser serves every parse; its factory lambda supplies an empty instance for
  /// MergeFrom(CodedInputStream) to fill.
  /// </summary>
  private static readonly pb::MessageParser<rpcGameTimeTransitionedNotification> _parser = new pb::MessageParser<rpcGameTimeTransitionedNotification>(() => new rpcGameTimeTransitionedNotification());
  /// <summary>
  /// Stays null until a tag with no matching case is read or merged, so most messages carry no
  /// unknown-field storage at all.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<rpcGameTimeTransitionedNotification> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 63 must match this message's position among the message types in the reflection
    // descriptor; ToString and JSON formatting rely on that descriptor.
    get { return global::TaggingSessionService.TaggingSessionServiceReflection.Descriptor.MessageTypes[63]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcGameTimeTransitionedNotification() {
  }

  /// <summary>
  /// Assigns through the property setters, so a null gameTimeId throws here. A null timePoint is
  /// allowed and means the field is absent.
  /// </summary>
  public rpcGameTimeTransitionedNotification(string gameTimeId, global::TaggingSessionService.rpcGameTimeState transition, global::TaggingSessionService.rpcGameTimePoint timePoint) {
    GameTimeId = gameTimeId;
    Transition = transition;
    TimePoint = timePoint;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcGameTimeTransitionedNotification(rpcGameTimeTransitionedNotification other) : this() {
    // The string is immutable and the enum is a value, so both are copied directly. TimePoint is
    // cloned so that edits to the copy never reach the original.
    gameTimeId_ = other.gameTimeId_;
    transition_ = other.transition_;
    TimePoint = other.timePoint_ != null ? other.TimePoint.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcGameTimeTransitionedNotification Clone() {
    return new rpcGameTimeTransitionedNotification(this);
  }

  /// <summary>Field number for the "GameTimeId" field.</summary>
  public const int GameTimeIdFieldNumber = 1;
  private string gameTimeId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string GameTimeId {
    get { return gameTimeId_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, which keeps the field non-null;
      // WriteTo, CalculateSize and GetHashCode call .Length on it without checking.
      gameTimeId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Transition" field.</summary>
  public const int TransitionFieldNumber = 2;
  /// <summary>
  /// None is the unset value: a message holding None writes nothing for this field, adds nothing to
  /// the hash, and leaves the target unchanged when merged.
  /// </summary>
  private global::TaggingSessionService.rpcGameTimeState transition_ = global::TaggingSessionService.rpcGameTimeState.None;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::TaggingSessionService.rpcGameTimeState Transition {
    get { return transition_; }
    set {
      transition_ = value;
    }
  }

  /// <summary>Field number for the "TimePoint" field.</summary>
  public const int TimePointFieldNumber = 3;
  /// <summary>
  /// Null means the field is absent. A non-null but empty point is still written as a zero-length
  /// submessage.
  /// </summary>
  private global::TaggingSessionService.rpcGameTimePoint timePoint_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::TaggingSessionService.rpcGameTimePoint TimePoint {
    get { return timePoint_; }
    set {
      timePoint_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as rpcGameTimeTransitionedNotification);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(rpcGameTimeTransitionedNotification other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // Comparing with itself returns early. Otherwise every field is compared in turn.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (GameTimeId != other.GameTimeId) return false;
    if (Transition != other.Transition) return false;
    // object.Equals returns true when both sides are null and false when only one is; otherwise it
    // uses rpcGameTimePoint's own Equals.
    if (!object.Equals(TimePoint, other.TimePoint)) return false;
    // Unknown fields count too, so two messages with identical known fields but different unread
    // tags are unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Fields at their default leave the hash untouched, matching WriteTo's rule that defaults are
    // not encoded.
    int hash = 1;
    if (GameTimeId.Length != 0) hash ^= GameTimeId.GetHashCode();
    if (Transition != global::TaggingSessionService.rpcGameTimeState.None) hash ^= Transition.GetHashCode();
    if (timePoint_ != null) hash ^= TimePoint.GetHashCode();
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
    if (GameTimeId.Length != 0) {
      // The tag byte is (field number << 3) | wire type, so 10 = (1 << 3) | 2 marks field 1 as
      // length-delimited. WriteString then emits the UTF-8 length followed by the bytes.
      output.WriteRawTag(10);
      output.WriteString(GameTimeId);
    }
    if (Transition != global::TaggingSessionService.rpcGameTimeState.None) {
      // 16 = (2 << 3) | 0 marks field 2 as a varint. The enum is written as its integer value.
      output.WriteRawTag(16);
      output.WriteEnum((int) Transition);
    }
    if (timePoint_ != null) {
      // 26 = (3 << 3) | 2. WriteMessage writes the submessage length and then its body, so the
      // whole point is nested in a single field.
      output.WriteRawTag(26);
      output.WriteMessage(TimePoint);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (GameTimeId.Length != 0) {
      // Each tag fits in one byte because the field number is below 16. For example, GameTimeId
      // "abc" costs 1 tag byte, 1 length byte and 3 data bytes, which is 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(GameTimeId);
    }
    if (Transition != global::TaggingSessionService.rpcGameTimeState.None) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Transition);
    }
    if (timePoint_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(TimePoint);
    }
    if (_unknownFields != null) {
      // Unknown fields add their full encoded size, so the total matches exactly what WriteTo
      // emits.
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(rpcGameTimeTransitionedNotification other) {
    // A null source merges nothing.
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so a merge can never reset GameTimeId back to "".
    if (other.GameTimeId.Length != 0) {
      GameTimeId = other.GameTimeId;
    }
    if (other.Transition != global::TaggingSessionService.rpcGameTimeState.None) {
      Transition = other.Transition;
    }
    if (other.timePoint_ != null) {
      // When no target point exists, an empty one is created first. The source point is then
      // merged into it field by field, not shared by reference.
      if (timePoint_ == null) {
        TimePoint = new global::TaggingSessionService.rpcGameTimePoint();
      }
      TimePoint.MergeFrom(other.TimePoint);
    }
    // Appends the source's unknown fields to this message's own; the helper handles a null on
    // either side.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognized tags, including known field numbers sent with an unexpected wire type,
          // are stored in _unknownFields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          GameTimeId = input.ReadString();
          break;
        }
        case 16: {
          // The integer is cast without any check. A value that rpcGameTimeState does not define
          // is kept as that number and written back unchanged.
          transition_ = (global::TaggingSessionService.rpcGameTimeState) input.ReadEnum();
          break;
        }
        case 26: {
          // An existing point is reused, so if field 3 appears twice in the input, the two
          // occurrences merge rather than the second replacing the first.
          if (timePoint_ == null) {
            TimePoint = new global::TaggingSessionService.rpcGameTimePoint();
          }
          input.ReadMessage(TimePoint);
          break;
        }
      }
    }
  }
}

/// <summary>
///Sent when game time was correctd and a new timepoint was available
/// </summary>
public sealed class rpcGameTimeCorrectedNotification : pb::IMessage<rpcGameTimeCorrectedNotification>
{
  private static readonly pb::MessageParser<rpcGameTimeCorrectedNotification> _parser = new pb::MessageParser<rpcGameTimeCorrectedNotification>(() => new rpcGameTimeCorrectedNotification());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<rpcGameTimeCorrectedNotification> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 64 must match this message's position among the descriptor's message types.
    get { return global::TaggingSessionService.TaggingSessionServiceReflection.Descriptor.MessageTypes[64]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcGameTimeCorrectedNotification() {
  }

  /// <summary>
  /// A null gameTimeId throws through the setter; a null correctedTimePoint leaves the field
  /// absent.
  /// </summary>
  public rpcGameTimeCorrectedNotification(string gameTimeId, global::TaggingSessionService.rpcGameTimePoint correctedTimePoint) {
    GameTimeId = gameTimeId;
    CorrectedTimePoint = correctedTimePoint;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcGameTimeCorrectedNotification(rpcGameTimeCorrectedNotification other) : this() {
    gameTimeId_ = other.gameTimeId_;
    // The corrected point is deep-cloned, while the immutable id string is shared with the source.
    CorrectedTimePoint = other.correctedTimePoint_ != null ? other.CorrectedTimePoint.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcGameTimeCorrectedNotification Clone() {
    return new rpcGameTimeCorrectedNotification(this);
  }

  /// <summary>Field number for the "GameTimeId" field.</summary>
  public const int GameTimeIdFieldNumber = 1;
  private string gameTimeId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string GameTimeId {
    get { return gameTimeId_; }
    set {
      gameTimeId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "CorrectedTimePoint" field.</summary>
  public const int CorrectedTimePointFieldNumber = 2;
  private global::TaggingSessionService.rpcGameTimePoint correctedTimePoint_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::TaggingSessionService.rpcGameTimePoint CorrectedTimePoint {
    get { return correctedTimePoint_; }
    set {
      correctedTimePoint_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as rpcGameTimeCorrectedNotification);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(rpcGameTimeCorrectedNotification other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (GameTimeId != other.GameTimeId) return false;
    // object.Equals handles a missing point on either side before it calls rpcGameTimePoint's
    // Equals.
    if (!object.Equals(CorrectedTimePoint, other.CorrectedTimePoint)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (GameTimeId.Length != 0) hash ^= GameTimeId.GetHashCode();
    if (correctedTimePoint_ != null) hash ^= CorrectedTimePoint.GetHashCode();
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
    if (GameTimeId.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(GameTimeId);
    }
    if (correctedTimePoint_ != null) {
      // 18 = (2 << 3) | 2 marks field 2 as a length-delimited submessage.
      output.WriteRawTag(18);
      output.WriteMessage(CorrectedTimePoint);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (GameTimeId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(GameTimeId);
    }
    if (correctedTimePoint_ != null) {
      // One tag byte plus the length-prefixed size of the nested point.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CorrectedTimePoint);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(rpcGameTimeCorrectedNotification other) {
    if (other == null) {
      return;
    }
    // An empty source id leaves the current id in place.
    if (other.GameTimeId.Length != 0) {
      GameTimeId = other.GameTimeId;
    }
    if (other.correctedTimePoint_ != null) {
      // A missing target point is created before the merge, so the source's fields are folded in
      // and no reference is shared.
      if (correctedTimePoint_ == null) {
        CorrectedTimePoint = new global::TaggingSessionService.rpcGameTimePoint();
      }
      CorrectedTimePoint.MergeFrom(other.CorrectedTimePoint);
    }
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
          GameTimeId = input.ReadString();
          break;
        }
        // The case number matches the tag written by WriteTo for CorrectedTimePoint.
        case 18: {
          if (correctedTimePoint_ == null) {
            CorrectedTimePoint = new global::TaggingSessionService.rpcGameTimePoint();
          }
          input.ReadMessage(CorrectedTimePoint);
          break;
        }
      }
    }
  }
}

/// <summary>
///Sent when a new event filter was added to metadata
/// </summary>
public sealed class rpcEventFilterAddedNotification : pb::IMessage<rpcEventFilterAddedNotification>
{
  private static readonly pb::MessageParser<rpcEventFilterAddedNotification> _parser = new pb::MessageParser<rpcEventFilterAddedNotification>(() => new rpcEventFilterAddedNotification());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<rpcEventFilterAddedNotification> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 65 must match this message's position among the descriptor's message types.
    get { return global::TaggingSessionService.TaggingSessionServiceReflection.Descriptor.MessageTypes[65]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcEventFilterAddedNotification() {
  }

  /// <summary>
  /// Stores the given filter by reference; null leaves the message empty.
  /// </summary>
  public rpcEventFilterAddedNotification(global::TaggingSessionService.rpcFilter filter) {
    Filter = filter;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcEventFilterAddedNotification(rpcEventFilterAddedNotification other) : this() {
    // The filter is cloned, so the copy owns its own instance.
    Filter = other.filter_ != null ? other.Filter.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcEventFilterAddedNotification Clone() {
    return new rpcEventFilterAddedNotification(this);
  }

  /// <summary>Field number for the "Filter" field.</summary>
  public const int FilterFieldNumber = 1;
  private global::TaggingSessionService.rpcFilter filter_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::TaggingSessionService.rpcFilter Filter {
    get { return filter_; }
    set {
      filter_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as rpcEventFilterAddedNotification);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(rpcEventFilterAddedNotification other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Filters are compared with rpcFilter's Equals, and two null filters count as equal.
    if (!object.Equals(Filter, other.Filter)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (filter_ != null) hash ^= Filter.GetHashCode();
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
    if (filter_ != null) {
      // 10 = (1 << 3) | 2: the filter is field 1, written as a length-delimited submessage.
      output.WriteRawTag(10);
      output.WriteMessage(Filter);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (filter_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Filter);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(rpcEventFilterAddedNotification other) {
    if (other == null) {
      return;
    }
    if (other.filter_ != null) {
      // Creates an empty filter when this message has none, then merges the source filter into it.
      if (filter_ == null) {
        Filter = new global::TaggingSessionService.rpcFilter();
      }
      Filter.MergeFrom(other.Filter);
    }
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
          // Repeated occurrences of field 1 merge into the same filter instance.
          if (filter_ == null) {
            Filter = new global::TaggingSessionService.rpcFilter();
          }
          input.ReadMessage(Filter);
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
