/*
 * Wraps at most one of fifteen session notification messages in a single Protocol Buffers message,
 * covering connection, session close, client-list, tagging-event, filter, game, period and
 * game-time changes. The chosen member lives in one object field with a case enum beside it. Every
 * typed property reads and writes that pair, so setting one member drops whichever was set before.
 * WriteTo and CalculateSize emit only the active member plus any preserved unknown fields, and
 * they must agree byte for byte, because a length-delimited write of this message uses the
 * computed size as its prefix. The two MergeFrom overloads fold in another instance or a wire
 * stream: they merge into the current member when the case matches and replace it otherwise.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TaggingSessionService {

/// <summary>
/// Mutable message type for the library's IMessage contract. The oneof state is notification_ plus
/// notificationCase_, and the two must always change together. Only the property setters,
/// ClearNotification and the field initializer write them, and every other member here goes through
/// those.
/// </summary>
public sealed class rpcSessionNotification : pb::IMessage<rpcSessionNotification> {
  /// <summary>
  /// Shared parser whose factory returns a fresh empty instance for each parse, so parsed messages
  /// do not share oneof state with each other.
  /// </summary>
  private static readonly pb::MessageParser<rpcSessionNotification> _parser = new pb::MessageParser<rpcSessionNotification>(() => new rpcSessionNotification());
  /// <summary>
  /// Holds fields whose tags MergeFrom(CodedInputStream) did not recognise. It stays null until
  /// such a field arrives, which is why every use checks for null, and WriteTo writes it back out
  /// so unrecognised data survives a round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Static entry point for parsing, as in Parser.ParseFrom(bytes), which builds an empty instance
  /// through the factory above and then runs MergeFrom(CodedInputStream) over the input.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<rpcSessionNotification> Parser { get { return _parser; } }

  /// <summary>
  /// Looks up the schema by position 50 in the package descriptor's message list. The index
  /// therefore depends on the order in which messages are declared in the schema and must move with
  /// it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::TaggingSessionService.TaggingSessionServiceReflection.Descriptor.MessageTypes[50]; }
  }

  /// <summary>
  /// Explicit interface member so that library code working through IMessage, such as the JSON
  /// formatter used by ToString, sees the same static descriptor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Leaves the oneof at None and the unknown fields null, so a new instance reports size 0 and
  /// writes no bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcSessionNotification() {
  }

  /// <summary>
  /// Deep copy: the active member is cloned rather than shared, so later edits to a nested message
  /// in either copy do not show in the other. Only the branch named by other.NotificationCase runs,
  /// and a source at None leaves this instance with no member set.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcSessionNotification(rpcSessionNotification other) : this() {
    switch (other.NotificationCase) {
      case NotificationOneofCase.Connected:
        // Assigning through the property also sets the case, so the copy keeps value and case
        // consistent without touching the private fields.
        Connected = other.Connected.Clone();
        break;
      case NotificationOneofCase.SessionClosed:
        SessionClosed = other.SessionClosed.Clone();
        break;
      case NotificationOneofCase.ClientListChanged:
        ClientListChanged = other.ClientListChanged.Clone();
        break;
      case NotificationOneofCase.TaggingEventAdded:
        TaggingEventAdded = other.TaggingEventAdded.Clone();
        break;
      case NotificationOneofCase.TaggingEventRemoved:
        TaggingEventRemoved = other.TaggingEventRemoved.Clone();
        break;
      case NotificationOneofCase.TaggingEventUpdated:
        TaggingEventUpdated = other.TaggingEventUpdated.Clone();
        break;
      case NotificationOneofCase.FilterAdded:
        FilterAdded = other.FilterAdded.Clone();
        break;
      case NotificationOneofCase.GameInitiated:
        GameInitiated = other.GameInitiated.Clone();
        break;
      case NotificationOneofCase.GameEnded:
        GameEnded = other.GameEnded.Clone();
        break;
      case NotificationOneofCase.GameAnnotated:
        GameAnnotated = other.GameAnnotated.Clone();
        break;
      case NotificationOneofCase.PeriodInitiated:
        PeriodInitiated = other.PeriodInitiated.Clone();
        break;
      case NotificationOneofCase.PeriodEnded:
        PeriodEnded = other.PeriodEnded.Clone();
        break;
      case NotificationOneofCase.PeriodAnnotated:
        PeriodAnnotated = other.PeriodAnnotated.Clone();
        break;
      case NotificationOneofCase.GameTimeTransitioned:
        GameTimeTransitioned = other.GameTimeTransitioned.Clone();
        break;
      case NotificationOneofCase.GameTimeCorrected:
        GameTimeCorrected = other.GameTimeCorrected.Clone();
        break;
    }

    // Unknown fields are copied too, so a clone re-serialises the same unrecognised data as its
    // source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Routes through the copy constructor, so Clone and copy construction share one deep-copy rule.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcSessionNotification Clone() {
    return new rpcSessionNotification(this);
  }

  /// <summary>Field number for the "Connected" field.</summary>
  public const int ConnectedFieldNumber = 1;
  /// <summary>
  /// The getter returns null both when nothing is set and when another member is active, so read
  /// NotificationCase to tell those apart. Setting null clears the whole oneof, even if another
  /// member was active, and setting a value discards any other member. Field 1 goes on the wire
  /// with tag (1 &lt;&lt; 3) | 2 = 10, where 2 marks a length-delimited message.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcConnectedNotification Connected {
    // The cast relies on the case check: notification_ holds an object of the type the case names,
    // so it cannot fail while the setters keep both fields in step.
    get { return notificationCase_ == NotificationOneofCase.Connected ? (rpcConnectedNotification) notification_ : null; }
    set {
      notification_ = value;
      notificationCase_ = value == null ? NotificationOneofCase.None : NotificationOneofCase.Connected;
    }
  }

  /// <summary>Field number for the "SessionClosed" field.</summary>
  public const int SessionClosedFieldNumber = 2;
  /// <summary>
  /// Field 2, tag (2 &lt;&lt; 3) | 2 = 18. The same value appears as WriteRawTag(18) in WriteTo and
  /// as case 18 in MergeFrom(CodedInputStream), so renumbering the field means changing all three.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcSessionClosedNotification SessionClosed {
    get { return notificationCase_ == NotificationOneofCase.SessionClosed ? (rpcSessionClosedNotification) notification_ : null; }
    set {
      notification_ = value;
      notificationCase_ = value == null ? NotificationOneofCase.None : NotificationOneofCase.SessionClosed;
    }
  }

  /// <summary>Field number for the "ClientListChanged" field.</summary>
  public const int ClientListChangedFieldNumber = 3;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcClientListChangedNotification ClientListChanged {
    get { return notificationCase_ == NotificationOneofCase.ClientListChanged ? (rpcClientListChangedNotification) notification_ : null; }
    set {
      notification_ = value;
      notificationCase_ = value == null ? NotificationOneofCase.None : NotificationOneofCase.ClientListChanged;
    }
  }

  /// <summary>Field number for the "TaggingEventAdded" field.</summary>
  public const int TaggingEventAddedFieldNumber = 4;
  /// <summary>
  /// Fields 4 to 15 follow the same pattern, each with tag field number × 8 + 2; for this one that
  /// is 4 × 8 + 2 = 34.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcTaggingEventAddedNotification TaggingEventAdded {
    get { return notificationCase_ == NotificationOneofCase.TaggingEventAdded ? (rpcTaggingEventAddedNotification) notification_ : null; }
    set {
      notification_ = value;
      notificationCase_ = value == null ? NotificationOneofCase.None : NotificationOneofCase.TaggingEventAdded;
    }
  }

  /// <summary>Field number for the "TaggingEventRemoved" field.</summary>
  public const int TaggingEventRemovedFieldNumber = 5;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcTaggingEventRemovedNotification TaggingEventRemoved {
    get { return notificationCase_ == NotificationOneofCase.TaggingEventRemoved ? (rpcTaggingEventRemovedNotification) notification_ : null; }
    set {
      notification_ = value;
      notificationCase_ = value == null ? NotificationOneofCase.None : NotificationOneofCase.TaggingEventRemoved;
    }
  }

  /// <summary>Field number for the "TaggingEventUpdated" field.</summary>
  public const int TaggingEventUpdatedFieldNumber = 6;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcTaggingEventUpdatedNotification TaggingEventUpdated {
    get { return notificationCase_ == NotificationOneofCase.TaggingEventUpdated ? (rpcTaggingEventUpdatedNotification) notification_ : null; }
    set {
      notification_ = value;
      notificationCase_ = value == null ? NotificationOneofCase.None : NotificationOneofCase.TaggingEventUpdated;
    }
  }

  /// <summary>Field number for the "FilterAdded" field.</summary>
  public const int FilterAddedFieldNumber = 7;
  /// <summary>
  /// Field 7, tag (7 &lt;&lt; 3) | 2 = 58. Its message type is rpcEventFilterAddedNotification,
  /// whose name differs from the property's.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcEventFilterAddedNotification FilterAdded {
    get { return notificationCase_ == NotificationOneofCase.FilterAdded ? (rpcEventFilterAddedNotification) notification_ : null; }
    set {
      notification_ = value;
      notificationCase_ = value == null ? NotificationOneofCase.None : NotificationOneofCase.FilterAdded;
    }
  }

  /// <summary>Field number for the "GameInitiated" field.</summary>
  public const int GameInitiatedFieldNumber = 8;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcGameInitiatedNotification GameInitiated {
    get { return notificationCase_ == NotificationOneofCase.GameInitiated ? (rpcGameInitiatedNotification) notification_ : null; }
    set {
      notification_ = value;
      notificationCase_ = value == null ? NotificationOneofCase.None : NotificationOneofCase.GameInitiated;
    }
  }

  /// <summary>Field number for the "GameEnded" field.</summary>
  public const int GameEndedFieldNumber = 9;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcGameEndedNotification GameEnded {
    get { return notificationCase_ == NotificationOneofCase.GameEnded ? (rpcGameEndedNotification) notification_ : null; }
    set {
      notification_ = value;
      notificationCase_ = value == null ? NotificationOneofCase.None : NotificationOneofCase.GameEnded;
    }
  }

  /// <summary>Field number for the "GameAnnotated" field.</summary>
  public const int GameAnnotatedFieldNumber = 10;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcGameAnnotatedNotification GameAnnotated {
    get { return notificationCase_ == NotificationOneofCase.GameAnnotated ? (rpcGameAnnotatedNotification) notification_ : null; }
    set {
      notification_ = value;
      notificationCase_ = value == null ? NotificationOneofCase.None : NotificationOneofCase.GameAnnotated;
    }
  }

  /// <summary>Field number for the "PeriodInitiated" field.</summary>
  public const int PeriodInitiatedFieldNumber = 11;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcPeriodInitiatedNotification PeriodInitiated {
    get { return notificationCase_ == NotificationOneofCase.PeriodInitiated ? (rpcPeriodInitiatedNotification) notification_ : null; }
    set {
      notification_ = value;
      notificationCase_ = value == null ? NotificationOneofCase.None : NotificationOneofCase.PeriodInitiated;
    }
  }

  /// <summary>Field number for the "PeriodEnded" field.</summary>
  public const int PeriodEndedFieldNumber = 12;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcPeriodEndedNotification PeriodEnded {
    get { return notificationCase_ == NotificationOneofCase.PeriodEnded ? (rpcPeriodEndedNotification) notification_ : null; }
    set {
      notification_ = value;
      notificationCase_ = value == null ? NotificationOneofCase.None : NotificationOneofCase.PeriodEnded;
    }
  }

  /// <summary>Field number for the "PeriodAnnotated" field.</summary>
  public const int PeriodAnnotatedFieldNumber = 13;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcPeriodAnnotatedNotification PeriodAnnotated {
    get { return notificationCase_ == NotificationOneofCase.PeriodAnnotated ? (rpcPeriodAnnotatedNotification) notification_ : null; }
    set {
      notification_ = value;
      notificationCase_ = value == null ? NotificationOneofCase.None : NotificationOneofCase.PeriodAnnotated;
    }
  }

  /// <summary>Field number for the "GameTimeTransitioned" field.</summary>
  public const int GameTimeTransitionedFieldNumber = 14;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcGameTimeTransitionedNotification GameTimeTransitioned {
    get { return notificationCase_ == NotificationOneofCase.GameTimeTransitioned ? (rpcGameTimeTransitionedNotification) notification_ : null; }
    set {
      notification_ = value;
      notificationCase_ = value == null ? NotificationOneofCase.None : NotificationOneofCase.GameTimeTransitioned;
    }
  }

  /// <summary>Field number for the "GameTimeCorrected" field.</summary>
  public const int GameTimeCorrectedFieldNumber = 15;
  /// <summary>
  /// Field 15 is the highest number whose tag fits in one byte: (15 &lt;&lt; 3) | 2 = 122, below
  /// 128. A field 16 would have tag 130, a two-byte varint, which the fixed 1 added in
  /// CalculateSize does not cover.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public rpcGameTimeCorrectedNotification GameTimeCorrected {
    get { return notificationCase_ == NotificationOneofCase.GameTimeCorrected ? (rpcGameTimeCorrectedNotification) notification_ : null; }
    set {
      notification_ = value;
      notificationCase_ = value == null ? NotificationOneofCase.None : NotificationOneofCase.GameTimeCorrected;
    }
  }

  /// <summary>Enum of possible cases for the "notification" oneof.</summary>
  public enum NotificationOneofCase {
    /// <summary>
    /// None (0) means no member is set. Every other value equals its member's field number, and
    /// GetHashCode XORs this number in, so renumbering a case changes hash values.
    /// </summary>
    None = 0,
    Connected = 1,
    SessionClosed = 2,
    ClientListChanged = 3,
    TaggingEventAdded = 4,
    TaggingEventRemoved = 5,
    TaggingEventUpdated = 6,
    FilterAdded = 7,
    GameInitiated = 8,
    GameEnded = 9,
    GameAnnotated = 10,
    PeriodInitiated = 11,
    PeriodEnded = 12,
    PeriodAnnotated = 13,
    GameTimeTransitioned = 14,
    GameTimeCorrected = 15,
  }
  /// <summary>
  /// Single slot for whichever member is active, typed object so that all fifteen member types fit.
  /// It is meaningful only together with notificationCase_.
  /// </summary>
  private object notification_;
  /// <summary>
  /// Tells which member, if any, is active. Switch on this before reading the typed properties
  /// instead of probing each for null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public NotificationOneofCase NotificationCase {
    get { return notificationCase_; }
  }
  /// <summary>
  /// Resets both halves of the oneof, with the same effect as assigning null to the active
  /// property. Unknown fields are left as they are.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearNotification() {
    notificationCase_ = NotificationOneofCase.None;
    notification_ = null;
  }
  /// <summary>
  /// Starts at None, so a new instance has no member and WriteTo emits nothing for the oneof.
  /// </summary>
  private NotificationOneofCase notificationCase_ = NotificationOneofCase.None;

  /// <summary>
  /// Any argument that is not an rpcSessionNotification, including null, becomes null through the
  /// as cast and so compares unequal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as rpcSessionNotification);
  }

  /// <summary>
  /// Two instances are equal when the same member is active with equal content and their unknown
  /// fields are equal. Each getter yields null unless its case is active, so inactive members pass
  /// as null against null, and only the active member is compared by value.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(rpcSessionNotification other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals handles a null on either side before calling the member's own Equals, so a
    // null (inactive) member matches only another null.
    if (!object.Equals(Connected, other.Connected)) return false;
    if (!object.Equals(SessionClosed, other.SessionClosed)) return false;
    if (!object.Equals(ClientListChanged, other.ClientListChanged)) return false;
    if (!object.Equals(TaggingEventAdded, other.TaggingEventAdded)) return false;
    if (!object.Equals(TaggingEventRemoved, other.TaggingEventRemoved)) return false;
    if (!object.Equals(TaggingEventUpdated, other.TaggingEventUpdated)) return false;
    if (!object.Equals(FilterAdded, other.FilterAdded)) return false;
    if (!object.Equals(GameInitiated, other.GameInitiated)) return false;
    if (!object.Equals(GameEnded, other.GameEnded)) return false;
    if (!object.Equals(GameAnnotated, other.GameAnnotated)) return false;
    if (!object.Equals(PeriodInitiated, other.PeriodInitiated)) return false;
    if (!object.Equals(PeriodEnded, other.PeriodEnded)) return false;
    if (!object.Equals(PeriodAnnotated, other.PeriodAnnotated)) return false;
    if (!object.Equals(GameTimeTransitioned, other.GameTimeTransitioned)) return false;
    if (!object.Equals(GameTimeCorrected, other.GameTimeCorrected)) return false;
    if (NotificationCase != other.NotificationCase) return false;
    // Unknown fields count toward equality, so two messages with the same active member but
    // different unrecognised data are unequal. The static Equals treats two null sets as equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts from 1, XORs in the active member's hash, then the case number, then the unknown fields
  /// if present, so equal instances hash equally. With Connected active and no unknown fields the
  /// result is 1 ^ h ^ 1 = h, the member's own hash. An empty instance gives 1 ^ 0 = 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // At most one of these fifteen branches runs. The dereference relies on the setters never
    // leaving a non-None case with a null value.
    if (notificationCase_ == NotificationOneofCase.Connected) hash ^= Connected.GetHashCode();
    if (notificationCase_ == NotificationOneofCase.SessionClosed) hash ^= SessionClosed.GetHashCode();
    if (notificationCase_ == NotificationOneofCase.ClientListChanged) hash ^= ClientListChanged.GetHashCode();
    if (notificationCase_ == NotificationOneofCase.TaggingEventAdded) hash ^= TaggingEventAdded.GetHashCode();
    if (notificationCase_ == NotificationOneofCase.TaggingEventRemoved) hash ^= TaggingEventRemoved.GetHashCode();
    if (notificationCase_ == NotificationOneofCase.TaggingEventUpdated) hash ^= TaggingEventUpdated.GetHashCode();
    if (notificationCase_ == NotificationOneofCase.FilterAdded) hash ^= FilterAdded.GetHashCode();
    if (notificationCase_ == NotificationOneofCase.GameInitiated) hash ^= GameInitiated.GetHashCode();
    if (notificationCase_ == NotificationOneofCase.GameEnded) hash ^= GameEnded.GetHashCode();
    if (notificationCase_ == NotificationOneofCase.GameAnnotated) hash ^= GameAnnotated.GetHashCode();
    if (notificationCase_ == NotificationOneofCase.PeriodInitiated) hash ^= PeriodInitiated.GetHashCode();
    if (notificationCase_ == NotificationOneofCase.PeriodEnded) hash ^= PeriodEnded.GetHashCode();
    if (notificationCase_ == NotificationOneofCase.PeriodAnnotated) hash ^= PeriodAnnotated.GetHashCode();
    if (notificationCase_ == NotificationOneofCase.GameTimeTransitioned) hash ^= GameTimeTransitioned.GetHashCode();
    if (notificationCase_ == NotificationOneofCase.GameTimeCorrected) hash ^= GameTimeCorrected.GetHashCode();
    // Mixing in the case number separates hashes of different member kinds whose contents hash
    // alike.
    hash ^= (int) notificationCase_;
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  /// <summary>
  /// Renders the message as diagnostic JSON text for logs and debugging. It is not the wire format
  /// and is not meant for parsing back.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes only the active member: its one-byte tag, then the nested message through WriteMessage,
  /// which adds the varint length before the body. Unknown fields follow. With nothing set and no
  /// unknown fields it writes nothing. The tag bytes here must match the cases in
  /// MergeFrom(CodedInputStream) and the one-byte tag cost in CalculateSize.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (notificationCase_ == NotificationOneofCase.Connected) {
      // 10 = (1 << 3) | 2: field 1, wire type 2 (length-delimited).
      output.WriteRawTag(10);
      output.WriteMessage(Connected);
    }
    if (notificationCase_ == NotificationOneofCase.SessionClosed) {
      output.WriteRawTag(18);
      output.WriteMessage(SessionClosed);
    }
    if (notificationCase_ == NotificationOneofCase.ClientListChanged) {
      output.WriteRawTag(26);
      output.WriteMessage(ClientListChanged);
    }
    if (notificationCase_ == NotificationOneofCase.TaggingEventAdded) {
      output.WriteRawTag(34);
      output.WriteMessage(TaggingEventAdded);
    }
    if (notificationCase_ == NotificationOneofCase.TaggingEventRemoved) {
      output.WriteRawTag(42);
      output.WriteMessage(TaggingEventRemoved);
    }
    if (notificationCase_ == NotificationOneofCase.TaggingEventUpdated) {
      output.WriteRawTag(50);
      output.WriteMessage(TaggingEventUpdated);
    }
    if (notificationCase_ == NotificationOneofCase.FilterAdded) {
      output.WriteRawTag(58);
      output.WriteMessage(FilterAdded);
    }
    if (notificationCase_ == NotificationOneofCase.GameInitiated) {
      output.WriteRawTag(66);
      output.WriteMessage(GameInitiated);
    }
    if (notificationCase_ == NotificationOneofCase.GameEnded) {
      // 74 = (9 << 3) | 2, field 9 as a length-delimited message.
      output.WriteRawTag(74);
      output.WriteMessage(GameEnded);
    }
    if (notificationCase_ == NotificationOneofCase.GameAnnotated) {
      output.WriteRawTag(82);
      output.WriteMessage(GameAnnotated);
    }
    if (notificationCase_ == NotificationOneofCase.PeriodInitiated) {
      output.WriteRawTag(90);
      output.WriteMessage(PeriodInitiated);
    }
    if (notificationCase_ == NotificationOneofCase.PeriodEnded) {
      output.WriteRawTag(98);
      output.WriteMessage(PeriodEnded);
    }
    if (notificationCase_ == NotificationOneofCase.PeriodAnnotated) {
      output.WriteRawTag(106);
      output.WriteMessage(PeriodAnnotated);
    }
    if (notificationCase_ == NotificationOneofCase.GameTimeTransitioned) {
      output.WriteRawTag(114);
      output.WriteMessage(GameTimeTransitioned);
    }
    if (notificationCase_ == NotificationOneofCase.GameTimeCorrected) {
      // 122 = (15 << 3) | 2, the largest tag here and still a one-byte varint.
      output.WriteRawTag(122);
      output.WriteMessage(GameTimeCorrected);
    }
    if (_unknownFields != null) {
      // Unknown fields are appended after the known member, so a re-serialised message keeps data
      // this code did not understand, though not necessarily in its original position.
      _unknownFields.WriteTo(output);
    }
  }

  /// <summary>
  /// Returns the exact byte count that WriteTo will produce: 1 for the tag plus ComputeMessageSize,
  /// which covers the length prefix and the nested body. A Connected member with a 5-byte body
  /// costs 1 + (1 + 5) = 7. Any change to WriteTo must be mirrored here.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (notificationCase_ == NotificationOneofCase.Connected) {
      // The constant 1 holds because every tag used in this message is below 128 and so encodes in
      // a single byte.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Connected);
    }
    if (notificationCase_ == NotificationOneofCase.SessionClosed) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SessionClosed);
    }
    if (notificationCase_ == NotificationOneofCase.ClientListChanged) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ClientListChanged);
    }
    if (notificationCase_ == NotificationOneofCase.TaggingEventAdded) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(TaggingEventAdded);
    }
    if (notificationCase_ == NotificationOneofCase.TaggingEventRemoved) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(TaggingEventRemoved);
    }
    if (notificationCase_ == NotificationOneofCase.TaggingEventUpdated) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(TaggingEventUpdated);
    }
    if (notificationCase_ == NotificationOneofCase.FilterAdded) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(FilterAdded);
    }
    if (notificationCase_ == NotificationOneofCase.GameInitiated) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GameInitiated);
    }
    if (notificationCase_ == NotificationOneofCase.GameEnded) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GameEnded);
    }
    if (notificationCase_ == NotificationOneofCase.GameAnnotated) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GameAnnotated);
    }
    if (notificationCase_ == NotificationOneofCase.PeriodInitiated) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PeriodInitiated);
    }
    if (notificationCase_ == NotificationOneofCase.PeriodEnded) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PeriodEnded);
    }
    if (notificationCase_ == NotificationOneofCase.PeriodAnnotated) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PeriodAnnotated);
    }
    if (notificationCase_ == NotificationOneofCase.GameTimeTransitioned) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GameTimeTransitioned);
    }
    if (notificationCase_ == NotificationOneofCase.GameTimeCorrected) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GameTimeCorrected);
    }
    if (_unknownFields != null) {
      // The unknown-field set reports its own size, including its tags, matching what its WriteTo
      // emits.
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Merges another instance into this one, and a null argument is ignored. If the same member is
  /// active on both sides, its fields are merged in place by the nested type's MergeFrom. If a
  /// different member is active here, the getter returns null, so a fresh instance is assigned,
  /// which switches the case and drops the old member, and other's content is merged into it. A
  /// source at None adds only unknown fields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(rpcSessionNotification other) {
    if (other == null) {
      return;
    }
    switch (other.NotificationCase) {
      case NotificationOneofCase.Connected:
        if (Connected == null) {
          // Assigning through the setter is what moves the case over to Connected before the
          // merge.
          Connected = new global::TaggingSessionService.rpcConnectedNotification();
        }
        // Merging into this instance instead of assigning other.Connected keeps the two messages
        // from sharing one nested object.
        Connected.MergeFrom(other.Connected);
        break;
      case NotificationOneofCase.SessionClosed:
        if (SessionClosed == null) {
          SessionClosed = new global::TaggingSessionService.rpcSessionClosedNotification();
        }
        SessionClosed.MergeFrom(other.SessionClosed);
        break;
      case NotificationOneofCase.ClientListChanged:
        if (ClientListChanged == null) {
          ClientListChanged = new global::TaggingSessionService.rpcClientListChangedNotification();
        }
        ClientListChanged.MergeFrom(other.ClientListChanged);
        break;
      case NotificationOneofCase.TaggingEventAdded:
        if (TaggingEventAdded == null) {
          TaggingEventAdded = new global::TaggingSessionService.rpcTaggingEventAddedNotification();
        }
        TaggingEventAdded.MergeFrom(other.TaggingEventAdded);
        break;
      case NotificationOneofCase.TaggingEventRemoved:
        if (TaggingEventRemoved == null) {
          TaggingEventRemoved = new global::TaggingSessionService.rpcTaggingEventRemovedNotification();
        }
        TaggingEventRemoved.MergeFrom(other.TaggingEventRemoved);
        break;
      case NotificationOneofCase.TaggingEventUpdated:
        if (TaggingEventUpdated == null) {
          TaggingEventUpdated = new global::TaggingSessionService.rpcTaggingEventUpdatedNotification();
        }
        TaggingEventUpdated.MergeFrom(other.TaggingEventUpdated);
        break;
      case NotificationOneofCase.FilterAdded:
        if (FilterAdded == null) {
          FilterAdded = new global::TaggingSessionService.rpcEventFilterAddedNotification();
        }
        FilterAdded.MergeFrom(other.FilterAdded);
        break;
      case NotificationOneofCase.GameInitiated:
        if (GameInitiated == null) {
          GameInitiated = new global::TaggingSessionService.rpcGameInitiatedNotification();
        }
        GameInitiated.MergeFrom(other.GameInitiated);
        break;
      case NotificationOneofCase.GameEnded:
        if (GameEnded == null) {
          GameEnded = new global::TaggingSessionService.rpcGameEndedNotification();
        }
        GameEnded.MergeFrom(other.GameEnded);
        break;
      case NotificationOneofCase.GameAnnotated:
        if (GameAnnotated == null) {
          GameAnnotated = new global::TaggingSessionService.rpcGameAnnotatedNotification();
        }
        GameAnnotated.MergeFrom(other.GameAnnotated);
        break;
      case NotificationOneofCase.PeriodInitiated:
        if (PeriodInitiated == null) {
          PeriodInitiated = new global::TaggingSessionService.rpcPeriodInitiatedNotification();
        }
        PeriodInitiated.MergeFrom(other.PeriodInitiated);
        break;
      case NotificationOneofCase.PeriodEnded:
        if (PeriodEnded == null) {
          PeriodEnded = new global::TaggingSessionService.rpcPeriodEndedNotification();
        }
        PeriodEnded.MergeFrom(other.PeriodEnded);
        break;
      case NotificationOneofCase.PeriodAnnotated:
        if (PeriodAnnotated == null) {
          PeriodAnnotated = new global::TaggingSessionService.rpcPeriodAnnotatedNotification();
        }
        PeriodAnnotated.MergeFrom(other.PeriodAnnotated);
        break;
      case NotificationOneofCase.GameTimeTransitioned:
        if (GameTimeTransitioned == null) {
          GameTimeTransitioned = new global::TaggingSessionService.rpcGameTimeTransitionedNotification();
        }
        GameTimeTransitioned.MergeFrom(other.GameTimeTransitioned);
        break;
      case NotificationOneofCase.GameTimeCorrected:
        if (GameTimeCorrected == null) {
          GameTimeCorrected = new global::TaggingSessionService.rpcGameTimeCorrectedNotification();
        }
        GameTimeCorrected.MergeFrom(other.GameTimeCorrected);
        break;
    }

    // Unknown fields from both sides are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Reads tag after tag until ReadTag returns 0 at the end of input. Each known tag, from 10 to
  /// 122, reads one length-delimited nested message. Any other tag goes to _unknownFields,
  /// including a known field number sent with another wire type, such as field 1 as tag 8. A member
  /// that appears twice is merged across its occurrences, and when different members appear, the
  /// last one read wins.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // MergeFieldFrom also consumes the field's value from the stream, so the loop stays
          // aligned on the next tag.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // Builds into a fresh object and assigns it only after the read completes. If
          // ReadMessage throws on malformed input, the current member is left untouched.
          global::TaggingSessionService.rpcConnectedNotification subBuilder = new global::TaggingSessionService.rpcConnectedNotification();
          if (notificationCase_ == NotificationOneofCase.Connected) {
            // Copying the existing member in first makes a repeated field 1 merge with the earlier
            // occurrence instead of replacing it.
            subBuilder.MergeFrom(Connected);
          }
          // Reads the varint length, then exactly that many bytes into subBuilder.
          input.ReadMessage(subBuilder);
          // The setter switches the case to Connected, replacing whatever member was active
          // before.
          Connected = subBuilder;
          break;
        }
        case 18: {
          global::TaggingSessionService.rpcSessionClosedNotification subBuilder = new global::TaggingSessionService.rpcSessionClosedNotification();
          if (notificationCase_ == NotificationOneofCase.SessionClosed) {
            subBuilder.MergeFrom(SessionClosed);
          }
          input.ReadMessage(subBuilder);
          SessionClosed = subBuilder;
          break;
        }
        case 26: {
          global::TaggingSessionService.rpcClientListChangedNotification subBuilder = new global::TaggingSessionService.rpcClientListChangedNotification();
          if (notificationCase_ == NotificationOneofCase.ClientListChanged) {
            subBuilder.MergeFrom(ClientListChanged);
          }
          input.ReadMessage(subBuilder);
          ClientListChanged = subBuilder;
          break;
        }
        case 34: {
          global::TaggingSessionService.rpcTaggingEventAddedNotification subBuilder = new global::TaggingSessionService.rpcTaggingEventAddedNotification();
          if (notificationCase_ == NotificationOneofCase.TaggingEventAdded) {
            subBuilder.MergeFrom(TaggingEventAdded);
          }
          input.ReadMessage(subBuilder);
          TaggingEventAdded = subBuilder;
          break;
        }
        case 42: {
          global::TaggingSessionService.rpcTaggingEventRemovedNotification subBuilder = new global::TaggingSessionService.rpcTaggingEventRemovedNotification();
          if (notificationCase_ == NotificationOneofCase.TaggingEventRemoved) {
            subBuilder.MergeFrom(TaggingEventRemoved);
          }
          input.ReadMessage(subBuilder);
          TaggingEventRemoved = subBuilder;
          break;
        }
        case 50: {
          global::TaggingSessionService.rpcTaggingEventUpdatedNotification subBuilder = new global::TaggingSessionService.rpcTaggingEventUpdatedNotification();
          if (notificationCase_ == NotificationOneofCase.TaggingEventUpdated) {
            subBuilder.MergeFrom(TaggingEventUpdated);
          }
          input.ReadMessage(subBuilder);
          TaggingEventUpdated = subBuilder;
          break;
        }
        case 58: {
          global::TaggingSessionService.rpcEventFilterAddedNotification subBuilder = new global::TaggingSessionService.rpcEventFilterAddedNotification();
          if (notificationCase_ == NotificationOneofCase.FilterAdded) {
            subBuilder.MergeFrom(FilterAdded);
          }
          input.ReadMessage(subBuilder);
          FilterAdded = subBuilder;
          break;
        }
        case 66: {
          global::TaggingSessionService.rpcGameInitiatedNotification subBuilder = new global::TaggingSessionService.rpcGameInitiatedNotification();
          if (notificationCase_ == NotificationOneofCase.GameInitiated) {
            subBuilder.MergeFrom(GameInitiated);
          }
          input.ReadMessage(subBuilder);
          GameInitiated = subBuilder;
          break;
        }
        case 74: {
          global::TaggingSessionService.rpcGameEndedNotification subBuilder = new global::TaggingSessionService.rpcGameEndedNotification();
          if (notificationCase_ == NotificationOneofCase.GameEnded) {
            subBuilder.MergeFrom(GameEnded);
          }
          input.ReadMessage(subBuilder);
          GameEnded = subBuilder;
          break;
        }
        // Tag 82 = (10 << 3) | 2, field 10, handled the same way: seed from the current member
        // when it is already active, read, then assign.
        case 82: {
          global::TaggingSessionService.rpcGameAnnotatedNotification subBuilder = new global::TaggingSessionService.rpcGameAnnotatedNotification();
          if (notificationCase_ == NotificationOneofCase.GameAnnotated) {
            subBuilder.MergeFrom(GameAnnotated);
          }
          input.ReadMessage(subBuilder);
          GameAnnotated = subBuilder;
          break;
        }
        case 90: {
          global::TaggingSessionService.rpcPeriodInitiatedNotification subBuilder = new global::TaggingSessionService.rpcPeriodInitiatedNotification();
          if (notificationCase_ == NotificationOneofCase.PeriodInitiated) {
            subBuilder.MergeFrom(PeriodInitiated);
          }
          input.ReadMessage(subBuilder);
          PeriodInitiated = subBuilder;
          break;
        }
        case 98: {
          global::TaggingSessionService.rpcPeriodEndedNotification subBuilder = new global::TaggingSessionService.rpcPeriodEndedNotification();
          if (notificationCase_ == NotificationOneofCase.PeriodEnded) {
            subBuilder.MergeFrom(PeriodEnded);
          }
          input.ReadMessage(subBuilder);
          PeriodEnded = subBuilder;
          break;
        }
        case 106: {
          global::TaggingSessionService.rpcPeriodAnnotatedNotification subBuilder = new global::TaggingSessionService.rpcPeriodAnnotatedNotification();
          if (notificationCase_ == NotificationOneofCase.PeriodAnnotated) {
            subBuilder.MergeFrom(PeriodAnnotated);
          }
          input.ReadMessage(subBuilder);
          PeriodAnnotated = subBuilder;
          break;
        }
        case 114: {
          global::TaggingSessionService.rpcGameTimeTransitionedNotification subBuilder = new global::TaggingSessionService.rpcGameTimeTransitionedNotification();
          if (notificationCase_ == NotificationOneofCase.GameTimeTransitioned) {
            subBuilder.MergeFrom(GameTimeTransitioned);
          }
          input.ReadMessage(subBuilder);
          GameTimeTransitioned = subBuilder;
          break;
        }
        case 122: {
          // Tag 122 is field 15, the last case. Adding a field numbered 16 or higher would need a
          // tag of at least 130, which takes two bytes.
          global::TaggingSessionService.rpcGameTimeCorrectedNotification subBuilder = new global::TaggingSessionService.rpcGameTimeCorrectedNotification();
          if (notificationCase_ == NotificationOneofCase.GameTimeCorrected) {
            subBuilder.MergeFrom(GameTimeCorrected);
          }
          input.ReadMessage(subBuilder);
          GameTimeCorrected = subBuilder;
          break;
        }
      }
    }
  }
}

}

#endregion
