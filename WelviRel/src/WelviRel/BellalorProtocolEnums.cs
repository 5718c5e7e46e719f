#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
// The generated messages name these enums in the global namespace. PenTypesProto and SystemStateTypeProto
// are built from PenTypes.cs and SystemStateType.cs, so their copies here stay in namespace WelviRel.

  #region Enums
  /// <summary>
  ///heart beat type
  /// </summary>
  public enum MaestroMsgType {
    /// <summary>
    ///requests SPI evaluation -> response returns with the current search/sync pen window
    ///statistics
    /// </summary>
    [pbr::OriginalName("EVAL")] Eval = 0,
    /// <summary>
    /// Spelling MaestroMsg.cs uses for its default; not the preferred name when formatting.
    /// </summary>
    [pbr::OriginalName("EVAL", PreferredAlias = false)] EVAL = Eval,
    /// <summary>
    /// requests the following addresses data:
    ///eAT_T_PEN_SEARCH_STATUS_COMMAND,
    ///eAT_T_TOUCH_SEARCH_STATUS_COMMAND,
    ///eAT_T_PEN_TRACK_STATUS_COMMAND,
    ///eAT_T_TOUCH_TRACK_STATUS_COMMAND,
    ///*  will return with* BellalorStateResponse
    /// </summary>
    [pbr::OriginalName("EXEC")] Exec = 1,
    /// <summary>
    /// Values 0 to 9 are the request kinds both sides switch on; inserting a member in the middle
    /// shifts the meaning of every later number for any peer not rebuilt at the same time.
    /// </summary>
    [pbr::OriginalName("GET_HWCONFIG_DATA")] GetHwconfigData = 2,
    [pbr::OriginalName("GET_CYCLES_CONFIG_DATA")] GetCyclesConfigData = 3,
    /// <summary>
    /// requests the current cycle cfg status
    /// </summary>
    [pbr::OriginalName("CYCLES_ERRORS")] CyclesErrors = 4,
    [pbr::OriginalName("VALIDATE_CYCLES")] ValidateCycles = 5,
    [pbr::OriginalName("SET_CYCLE")] SetCycle = 6,
    /// <summary>
    ///returns the current cycle config file
    /// </summary>
    [pbr::OriginalName("CYCLES_CONFIG_DATA")] CyclesConfigData = 7,
    /// <summary>
    /// LoadXml and SaveXml must keep 8 and 9; a peer reading an unknown number keeps it as a raw
    /// integer rather than failing, so a mismatch shows up as a silently unhandled request.
    /// </summary>
    [pbr::OriginalName("LOAD_XML")] LoadXml = 8,
    [pbr::OriginalName("SAVE_XML")] SaveXml = 9,
  }

  /// <summary>
  ///allowed cycle types
  /// </summary>
  public enum CycleTypeProto {
    /// <summary>
    ///runs pen sync
    /// </summary>
    [pbr::OriginalName("CYCLE_PEN_ONLY_SYNC")] CyclePenOnlySync = 0,
    /// <summary>
    ///runs touch track pen sync BS1 (no hover window pen search) with touch;
    /// </summary>
    [pbr::OriginalName("CYCLE_TOUCH_TRACK_PEN_SYNC_BS1_W_TOUCH")] CycleTouchTrackPenSyncBs1WTouch = 1,
    /// <summary>
    ///runs only pen sync BS1 no touch
    /// </summary>
    [pbr::OriginalName("CYCLE_PEN_SYNC_BS1_NO_TOUCH")] CyclePenSyncBs1NoTouch = 2,
    /// <summary>
    ///runs pen tracking (pen sync should be called first)
    /// </summary>
    [pbr::OriginalName("CYCLE_PEN_TRACK_ONLY")] CyclePenTrackOnly = 3,
    /// <summary>
    ///runs touch track and pen search no track on touch
    /// </summary>
    [pbr::OriginalName("CYCLE_TOUCH_TRACK_PEN_SEARCH_1")] CycleTouchTrackPenSearch1 = 4,
    /// <summary>
    ///runs touch track and pen search track on touch
    /// </summary>
    [pbr::OriginalName("CYCLE_TOUCH_TRACK_PEN_SEARCH_2")] CycleTouchTrackPenSearch2 = 5,
    /// <summary>
    ///runs touch track and pen track
    /// </summary>
    [pbr::OriginalName("CYCLE_TOUCH_TRACK_PEN_TRACK")] CycleTouchTrackPenTrack = 6,
    /// <summary>
    ///runs single touch at the location given and pen search
    /// </summary>
    [pbr::OriginalName("CYCLE_SINGLE_TOUCH_PEN_SEARCH")] CycleSingleTouchPenSearch = 7,
    /// <summary>
    ///forces Bellalor cycle upon receiving only on a*SetCycle* message to be CYCLE_SINGLE_TOUCH_PEN_SEARCH,
    /// </summary>
    [pbr::OriginalName("CYCLE_FORCE_SINGLE_TOUCH_PEN_SEARCH")] CycleForceSingleTouchPenSearch = 8,
    /// <summary>
    ///runs touch track and track on touch search with pen searching every pen search window
    /// </summary>
    [pbr::OriginalName("CYCLE_TOUCH_SEARCH_PEN_TRACK")] CycleTouchSearchPenTrack = 9,
    /// <summary>
    ///no touch search; keeps running both search pen and touch - used when Bellalor is idle.
    ///Bellalor changes its internal state machine working mode on the next Ap4 processing call
    /// </summary>
    [pbr::OriginalName("CYCLE_IDLE_TOUCH_SEARCH_PEN_SEARCH")] CycleIdleTouchSearchPenSearch = 10,
    /// <summary>
    ///runs until the client (10TI for instance sends the cycles config with different cycle type
    /// </summary>
    [pbr::OriginalName("CYCLE_DEBUG")] CycleDebug = 11,
    /// <summary>
    ///runs period as decided by bellalor, sends pen data always and sensing control only when connected
    /// </summary>
    [pbr::OriginalName("CYCLE_PRODUCTION")] CycleProduction = 12,
    /// <summary>
    ///runs period as decided by bellalor, no touch search; keeps running both search pen and touch - used
    ///when Bellalor is idle. Bellalor changes its internal state machine working mode on the next Ap4
    ///processing call
    /// </summary>
    [pbr::OriginalName("CYCLE_IDLE_WOT_TOUCH_SEARCH_PEN_SEARCH")] CycleIdleWotTouchSearchPenSearch = 13,
    /// <summary>
    ///Touch track, Pen tss with finger effect
    /// </summary>
    [pbr::OriginalName("CYCLE_TOUCH_TRACK_PEN_SEARCH_FINGER_EFFECT_REFERENCE_1")] CycleTouchTrackPenSearchFingerEffectReference1 = 14,
    /// <summary>
    ///Touch track, Pen tss with finger effect
    /// </summary>
    [pbr::OriginalName("CYCLE_TOUCH_TRACK_PEN_SEARCH_FINGER_EFFECT_REFERENCE_2")] CycleTouchTrackPenSearchFingerEffectReference2 = 15,
    /// <summary>
    ///Tss is updating the touch background. Tss starts searching for touch in 3 seconds.
    /// </summary>
    [pbr::OriginalName("CYCLE_WAKE_ON_TOUCH_TOUCH_TRACK")] CycleWakeOnTouchTouchTrack = 16,
    /// <summary>
    ///flag for upper bound checks. not a cycle
    /// </summary>
    [pbr::OriginalName("CYCLE_MAX_NUM_OF_CYCLES")] CycleMaxNumOfCycles = 17,
  }

  /// <summary>
  ///possible event types that will trigger the 10TI to record frames or not
  /// </summary>
  public enum EDataToRecordProto {
    /// <summary>
    ///no new data is being sent to all clients that are subscribed to this notification
    /// </summary>
    [pbr::OriginalName("Dft")] Dft = 0,
    /// <summary>
    ///no new data is being sent to all clients that are subscribed to this notification
    /// </summary>
    [pbr::OriginalName("Ts")] Ts = 1,
    /// <summary>
    ///new flash data will be updated while the SPI clients are connected - ***for CPU and logic use only
    /// </summary>
    [pbr::OriginalName("Flash")] Flash = 2,
    /// <summary>
    ///no new data is being updated
    ///*** SPI clients should stop sensing upon this event!
    /// </summary>
    [pbr::OriginalName("Nothing")] Nothing = 3,
    /// <summary>
    ///*** FloorPlan automatic event
    /// *** Internal Use Only
    /// </summary>
    [pbr::OriginalName("InnerState")] InnerState = 4,
  }

  /// <summary>
  /// The numbers here are what travel on the wire, so a reply read as Ok (0) is also what a reader
  /// sees when the sender left the status unset, because proto3 decodes an absent enum field as
  /// zero.
  /// </summary>
  public enum DbStatusCode {
    [pbr::OriginalName("OK")] Ok = 0,
    [pbr::OriginalName("NoData")] NoData = 1,
    /// <summary>
    /// Renumbering or reusing a value breaks peers built from the older definition, since only the
    /// integer is sent; append new codes after SqlError instead.
    /// </summary>
    [pbr::OriginalName("SQL_ERROR")] SqlError = 2,
  }

  /// <summary>
  /// Ts is zero, so a message that never sets this field reads as touch data, not as an error.
  /// </summary>
  public enum EDebugDataTypeProto {
    /// <summary>
    ///touch
    /// </summary>
    [pbr::OriginalName("TS")] Ts = 0,
    /// <summary>
    ///pen
    /// </summary>
    [pbr::OriginalName("DFT")] Dft = 1,
    /// <summary>
    ///bad ordering from bellalor!
    /// </summary>
    [pbr::OriginalName("ERROR")] Error = 2,
  }

  /// <summary>
  /// Spi is zero and is therefore the value an unset channel field decodes to.
  /// </summary>
  public enum EDebugChannelProto {
    /// <summary>
    ///from Spi
    /// </summary>
    [pbr::OriginalName("Spi")] Spi = 0,
    /// <summary>
    ///client
    /// </summary>
    [pbr::OriginalName("DebugChannel")] DebugChannel = 1,
  }

  /// <summary>
  ///pen gain window definitions
  /// </summary>
  public enum GainSetProto {
    /// <summary>
    ///gain set 0: efficiency frame/hybrid frame (hover first preamble and hover sequence)
    /// </summary>
    [pbr::OriginalName("GAIN_SET_0")] GainSet0 = 0,
    /// <summary>
    ///gain set 1: Max gain frame (hover)
    /// </summary>
    [pbr::OriginalName("GAIN_SET_1")] GainSet1 = 1,
    /// <summary>
    ///gain set 2: pressure frame (hover second preamble)
    /// </summary>
    [pbr::OriginalName("GAIN_SET_2")] GainSet2 = 2,
    /// <summary>
    ///upper limit for correctness checks
    /// </summary>
    [pbr::OriginalName("GAIN_SET_MAX_NUM")] GainSetMaxNum = 3,
    /// <summary>
    ///choose best gain set by heuristic
    /// </summary>
    [pbr::OriginalName("GAIN_SET_DONT_CARE")] GainSetDontCare = 4,
  }

  /// <summary>
  ///track type definitions:
  /// </summary>
  public enum TrackTypeProto {
    /// <summary>
    ///one touch point
    /// </summary>
    [pbr::OriginalName("eTRACK_TYPE_FINGER")] ETrackTypeFinger = 0,
    /// <summary>
    ///one touch point, photo, long & flat type
    /// </summary>
    [pbr::OriginalName("eTRACK_TYPE_PALM")] ETrackTypePalm = 1,
    /// <summary>
    ///more than one touch point in a long blob
    /// </summary>
    [pbr::OriginalName("eTRACK_TYPE_SMEAR")] ETrackTypeSmear = 2,
    /// <summary>
    ///two or more points
    /// </summary>
    [pbr::OriginalName("eTRACK_TYPE_BUNCH")] ETrackTypeBunch = 3,
    /// <summary>
    ///something is happening on screen but don't know exactly what.
    /// </summary>
    [pbr::OriginalName("eTRACK_TYPE_UNCERTAIN")] ETrackTypeUncertain = 4,
    /// <summary>
    ///palm got too close to the in range area; 10TI starts acting like forcing palm;
    ///but is not in palm cycle of touch track. this is an optional use in order to enhance
    ///10TI reaction talrancy (us of the information in 10TI)
    /// </summary>
    [pbr::OriginalName("eTRACK_TYPE_PALM_BY_PROXIMITY")] ETrackTypePalmByProximity = 5,
    /// <summary>
    ///flag for up limit check. Not a track!
    /// </summary>
    [pbr::OriginalName("eTRACK_TYPE_MAX_NUM")] ETrackTypeMaxNum = 6,
  }

  /// <summary>
  /// PenInRange is zero and is what an unset detection field reads as, not DetectionTrackingNone.
  /// </summary>
  public enum TouchDetectionTrackingEnum {
    /// <summary>
    ///detects none touch; only pen is in range
    /// </summary>
    [pbr::OriginalName("PEN_IN_RANGE")] PenInRange = 0,
    /// <summary>
    ///uncertain is unknown. no actions will be done
    /// </summary>
    [pbr::OriginalName("UNCERTAIN_CLEANER")] UncertainCleaner = 1,
    /// <summary>
    ///general type of a palm; similar to: decide on palm by size AND closed but not closed.
    ///Not touching palm_closed but detected as palm by size.
    ///includes palm_closed
    /// </summary>
    [pbr::OriginalName("GENERAL_TYPE_PALM")] GeneralTypePalm = 2,
    /// <summary>
    ///general type of a touch; similar to: decide on touch by point surface move etc.
    ///does not include palm_closed
    /// </summary>
    [pbr::OriginalName("GENERAL_TYPE_UNCERTAIN")] GeneralTypeUncertain = 3,
    /// <summary>
    ///no tracking (for OS mode)
    /// </summary>
    [pbr::OriginalName("DETECTION_TRACKING_NONE")] DetectionTrackingNone = 4,
  }

  /// <summary>
  /// MaxDirection is a bound like the other Max members, so range checks on a direction should
  /// treat it as outside the valid set.
  /// </summary>
  public enum ScreenLocationEnumProto {
    [pbr::OriginalName("NoneDirection")] NoneDirection = 0,
    [pbr::OriginalName("LeftScreen")] LeftScreen = 1,
    [pbr::OriginalName("RightScreen")] RightScreen = 2,
    /// <summary>
    /// Adding a direction means placing it before MaxDirection and moving the bound up, which
    /// changes the bound's number for older peers.
    /// </summary>
    [pbr::OriginalName("MaxDirection")] MaxDirection = 3,
  }

  /// <summary>
  ///windows definition. can change between implementation.
  /// </summary>
  public enum WindowTypeProto {
    /// <summary>
    ///only used for dual pen search
    /// </summary>
    [pbr::OriginalName("eDUAL_SEARCH_PEN_SEARCH")] EDualSearchPenSearch = 0,
    /// <summary>
    ///pen search stat affected
    /// </summary>
    [pbr::OriginalName("ePEN_SEARCH")] EPenSearch = 1,
    /// <summary>
    ///pen sync (no hovering, high freq, synchforlive)
    /// </summary>
    [pbr::OriginalName("ePEN_SYNC_BS1")] EPenSyncBs1 = 2,
    /// <summary>
    /// This window has no comment of its own; its meaning rests on the name only.
    /// </summary>
    [pbr::OriginalName("ePEN_SYNC_HOVER")] EPenSyncHover = 3,
    /// <summary>
    ///cleanup window for pen after sync done (used to be the phoenix window)
    /// </summary>
    [pbr::OriginalName("ePEN_UPLINK_CLEANUP")] EPenUplinkCleanup = 4,
    /// <summary>
    ///pen shswc substitute window
    /// </summary>
    [pbr::OriginalName("ePEN_SYNC_HF_WIDE")] EPenSyncHfWide = 5,
    /// <summary>
    /// The track windows from 6 to 11 are contiguous, so code that walks them as a range depends on
    /// no value being inserted between them.
    /// </summary>
    [pbr::OriginalName("ePEN_TRACK_BEACON")] EPenTrackBeacon = 6,
    [pbr::OriginalName("ePEN_TRACK_BEACON_PT")] EPenTrackBeaconPt = 7,
    [pbr::OriginalName("ePEN_TRACK_BEACON_HF")] EPenTrackBeaconHf = 8,
    [pbr::OriginalName("ePEN_TRACK_DIGITAL")] EPenTrackDigital = 9,
    [pbr::OriginalName("ePEN_TRACK_DIGITAL_HF")] EPenTrackDigitalHf = 10,
    [pbr::OriginalName("ePEN_TRACK_PRESSURE")] EPenTrackPressure = 11,
    /// <summary>
    ///noise sense
    /// </summary>
    [pbr::OriginalName("ePEN_NOISE_SENSE")] EPenNoiseSense = 12,
    /// <summary>
    ///touch track 1 usages
    /// </summary>
    [pbr::OriginalName("eTOUCH_TRACK_1")] ETouchTrack1 = 13,
    /// <summary>
    ///touch track 2 usages
    /// </summary>
    [pbr::OriginalName("eTOUCH_TRACK_2")] ETouchTrack2 = 14,
    /// <summary>
    ///touch track 3 usages
    /// </summary>
    [pbr::OriginalName("eTOUCH_TRACK_3")] ETouchTrack3 = 15,
    /// <summary>
    ///touch track 4 usages
    /// </summary>
    [pbr::OriginalName("eTOUCH_TRACK_4")] ETouchTrack4 = 16,
    /// <summary>
    ///touch track 5 usages
    /// </summary>
    [pbr::OriginalName("eTOUCH_TRACK_5")] ETouchTrack5 = 17,
    /// <summary>
    ///touch track 6 usages
    /// </summary>
    [pbr::OriginalName("eTOUCH_TRACK_6")] ETouchTrack6 = 18,
    /// <summary>
    ///touch track 7 usages
    /// </summary>
    [pbr::OriginalName("eTOUCH_TRACK_7")] ETouchTrack7 = 19,
    /// <summary>
    ///touch track 8 usages
    /// </summary>
    [pbr::OriginalName("eTOUCH_TRACK_8")] ETouchTrack8 = 20,
    /// <summary>
    ///touch track 9 usages
    /// </summary>
    [pbr::OriginalName("eTOUCH_TRACK_9")] ETouchTrack9 = 21,
    /// <summary>
    ///touch track 10 usages
    /// </summary>
    [pbr::OriginalName("eTOUCH_TRACK_10")] ETouchTrack10 = 22,
    /// <summary>
    ///noise sense
    /// </summary>
    [pbr::OriginalName("eNOISE_SENSE")] ENoiseSense = 23,
    /// <summary>
    ///band noise sense
    /// </summary>
    [pbr::OriginalName("eBAND_NOISE_SENSE")] EBandNoiseSense = 24,
    /// <summary>
    /// The pen uplink window sits at 25, apart from the other pen windows, so a range test over 0
    /// to 12 does not cover it.
    /// </summary>
    [pbr::OriginalName("ePEN_UPLINK")] EPenUplink = 25,
    /// <summary>
    ///production helper windows
    /// </summary>
    [pbr::OriginalName("ePRODUCTION_CHANNEL_LOAD")] EProductionChannelLoad = 26,
    /// <summary>
    /// The production windows are 26 and 27; EMaxDebugWindows at 41 stays the upper bound over all
    /// windows, debug ones included.
    /// </summary>
    [pbr::OriginalName("ePRODUCTION_MAP_SWEEP")] EProductionMapSweep = 27,
    /// <summary>
    ///window for TOE finger effect done in OS mode
    /// </summary>
    [pbr::OriginalName("eTOE_FINGER_EFFECT_REFERENCE")] EToeFingerEffectReference = 28,
    /// <summary>
    ///Self-Cap WOT in GTI-
    /// </summary>
    [pbr::OriginalName("eSELF_CAP_WAKE_ON_TOUCH")] ESelfCapWakeOnTouch = 29,
    /// <summary>
    ///for Pen SPI loopback debug
    /// </summary>
    [pbr::OriginalName("eDEBUG_LOOPBACK")] EDebugLoopback = 30,
    /// <summary>
    ///eDEBUG_31
    /// </summary>
    [pbr::OriginalName("eDEBUG_31")] EDebug31 = 31,
    /// <summary>
    ///eDEBUG_32
    /// </summary>
    [pbr::OriginalName("eDEBUG_32")] EDebug32 = 32,
    /// <summary>
    ///eDEBUG_33
    /// </summary>
    [pbr::OriginalName("eDEBUG_33")] EDebug33 = 33,
    /// <summary>
    ///eDEBUG_34
    /// </summary>
    [pbr::OriginalName("eDEBUG_34")] EDebug34 = 34,
    /// <summary>
    ///eDEBUG_35
    /// </summary>
    [pbr::OriginalName("eDEBUG_35")] EDebug35 = 35,
    /// <summary>
    ///eDEBUG_36
    /// </summary>
    [pbr::OriginalName("eDEBUG_36")] EDebug36 = 36,
    /// <summary>
    ///eDEBUG_37
    /// </summary>
    [pbr::OriginalName("eDEBUG_37")] EDebug37 = 37,
    /// <summary>
    ///eDEBUG_38
    /// </summary>
    [pbr::OriginalName("eDEBUG_38")] EDebug38 = 38,
    /// <summary>
    ///eDEBUG_39
    /// </summary>
    [pbr::OriginalName("eDEBUG_39")] EDebug39 = 39,
    /// <summary>
    ///eDEBUG_40
    /// </summary>
    [pbr::OriginalName("eDEBUG_40")] EDebug40 = 40,
    /// <summary>
    ///limit checking
    /// </summary>
    [pbr::OriginalName("eMAX_DEBUG_WINDOWS")] EMaxDebugWindows = 41,
  }

namespace WelviRel {
  /// <summary>
  /// Only 0 to 2 are real pen kinds; PenNoisyModeMax is the bound for checks and an unset field
  /// reads as PenNoisyModeNoNoisy.
  /// </summary>
  public enum PenTypesProto {
    /// <summary>
    ///pen is digital
    /// </summary>
    [pbr::OriginalName("PEN_NOISY_MODE_NO_NOISY")] PenNoisyModeNoNoisy = 0,
    /// <summary>
    ///pen is phoenix like or analog
    /// </summary>
    [pbr::OriginalName("PEN_NOISY_MODE_PHOENIX_LIKE")] PenNoisyModePhoenixLike = 1,
    /// <summary>
    ///no pen
    /// </summary>
    [pbr::OriginalName("PEN_NOISY_MODE_NO_PEN")] PenNoisyModeNoPen = 2,
    /// <summary>
    ///flag for upper bounds checks
    /// </summary>
    [pbr::OriginalName("PEN_NOISY_MODE_MAX")] PenNoisyModeMax = 3,
  }
}

  /// <summary>
  /// None is zero so a point left unset is neither A nor B.
  /// </summary>
  public enum PointNameProto {
    [pbr::OriginalName("NONE")] None = 0,
    [pbr::OriginalName("A")] A = 1,
    [pbr::OriginalName("B")] B = 2,
  }

  /// <summary>
  /// Log types
  /// </summary>
  public enum LogMessageTypeProto {
    /// <summary>
    /// The levels rise in severity from Trace (0) to Fatal (5), so a filter written as "at least
    /// Warn" compares the integers and relies on this order.
    /// </summary>
    [pbr::OriginalName("Trace")] Trace = 0,
    [pbr::OriginalName("Debug")] Debug = 1,
    [pbr::OriginalName("Info")] Info = 2,
    [pbr::OriginalName("Warn")] Warn = 3,
    [pbr::OriginalName("Error")] Error = 4,
    /// <summary>
    /// A new level added above Fatal would rank as the most severe under such a comparison.
    /// </summary>
    [pbr::OriginalName("Fatal")] Fatal = 5,
  }

  /// <summary>
  /// Soft is zero, so a close request that omits the type only disconnects and leaves the state
  /// machine where it was.
  /// </summary>
  public enum BellalorCloseTypeProto {
    /// <summary>
    ///does not reset the state machine to idle state, only disconnects the client
    /// </summary>
    [pbr::OriginalName("Soft")] Soft = 0,
    /// <summary>
    ///resets the state machine to idle state, and also disconnects the client if connected
    /// </summary>
    [pbr::OriginalName("Hard")] Hard = 1,
  }

  /// <summary>
  ///Aliases
  /// </summary>
  public enum eBellalorPayloadTypeProto {
    /// <summary>
    /// Bytearray is zero and is what an unset payload type decodes to.
    /// </summary>
    [pbr::OriginalName("BYTEARRAY")] Bytearray = 0,
    [pbr::OriginalName("STRING")] String = 1,
  }

namespace WelviRel {
  /// <summary>
  /// The letter in each original name matches the declaration order, A at 0 up to J at 9; keep the
  /// letters and numbers in step when adding a state.
  /// </summary>
  public enum SystemStateTypeProto {
    /// <summary>
    ///search for pen with no touch
    ///
    /// </summary>
    [pbr::OriginalName("A__SEARCH_PEN___SINGLE_TOUCH")] ASearchPenSingleTouch = 0,
    /// <summary>
    ///wait for pen with no touch
    ///
    /// </summary>
    [pbr::OriginalName("B__DETECT_SYNC_PEN___NO_TOUCH")] BDetectSyncPenNoTouch = 1,
    /// <summary>
    ///search for pen with touch
    ///
    /// </summary>
    [pbr::OriginalName("C__SEARCH_PEN___TRACK_TOUCH")] CSearchPenTrackTouch = 2,
    /// <summary>
    ///track pen with no touch
    ///
    /// </summary>
    [pbr::OriginalName("D__TRACK_PEN___SINGLE_TOUCH")] DTrackPenSingleTouch = 3,
    ///    TRACK PEN    |     TRACK TOUCH
    [pbr::OriginalName("E__TRACK_PEN___TRACK_TOUCH")] ETrackPenTrackTouch = 4,
    /// <summary>
    ///g_TL.Status onlyIDLE
    ///    IDLE         |      SEARCH PEN          |                 SINGLE TOUCH
    /// </summary>
    [pbr::OriginalName("F__IDLE__SEARCH_PEN__SINGLE_TOUCH")] FIdleSearchPenSingleTouch = 5,
    /// <summary>
    ///debug cycle
    /// </summary>
    [pbr::OriginalName("G__DEBUG_STATE")] GDebugState = 6,
    /// <summary>
    /// These three states carry no comment; their meaning rests on the names only.
    /// </summary>
    [pbr::OriginalName("H__PRODUCTION_MODE_STATE")] HProductionModeState = 7,
    [pbr::OriginalName("I__WAKE_ON_TOUCH_IDLE")] IWakeOnTouchIdle = 8,
    [pbr::OriginalName("J__WAKE_ON_TOUCH_TRACK_TOUCH")] JWakeOnTouchTrackTouch = 9,
  }
}

  /// <summary>
  /// MaxNum is a bound, not a blob kind, and Finger is what an unset blob field reads as.
  /// </summary>
  public enum eCLASSIFIER_BLOB_TYPE {
    /// <summary>
    ///big blob
    /// </summary>
    [pbr::OriginalName("eCLASSIFIER_BLOB_TYPE_FINGER")] Finger = 0,
    /// <summary>
    ///big blob
    /// </summary>
    [pbr::OriginalName("eCLASSIFIER_BLOB_TYPE_PALM")] Palm = 1,
    /// <summary>
    ///long
    /// </summary>
    [pbr::OriginalName("eCLASSIFIER_BLOB_TYPE_SMEAR")] Smear = 2,
    /// <summary>
    ///small blobs closely together
    /// </summary>
    [pbr::OriginalName("eCLASSIFIER_BLOB_TYPE_BUNCH")] Bunch = 3,
    /// <summary>
    ///flag for up limit validation. not a track type
    /// </summary>
    [pbr::OriginalName("eCLASSIFIER_BLOB_TYPE_MAX_NUM")] MaxNum = 4,
  }

  /// <summary>
  /// Connect is zero, so a remote message whose kind was left unset is read as a connect request.
  /// </summary>
  public enum RemoteMessagesEnum {
    [pbr::OriginalName("Connect")] Connect = 0,
    [pbr::OriginalName("Disconnect")] Disconnect = 1,
    /// <summary>
    /// Each request that follows is a fixed integer shared with the robot side; reordering this
    /// list changes which action the far end performs.
    /// </summary>
    [pbr::OriginalName("GetConnectedDutList")] GetConnectedDutList = 2,
    [pbr::OriginalName("SetCurrentDut")] SetCurrentDut = 3,
    [pbr::OriginalName("RunWithoutConnectToDut")] RunWithoutConnectToDut = 4,
    [pbr::OriginalName("GetRobotId")] GetRobotId = 5,
    [pbr::OriginalName("GetRobotVirtualPosition")] GetRobotVirtualPosition = 6,
    [pbr::OriginalName("GetRobotMmPosition")] GetRobotMmPosition = 7,
    [pbr::OriginalName("MoveRobotRelativeMm")] MoveRobotRelativeMm = 8,
    [pbr::OriginalName("MoveToPositionMm")] MoveToPositionMm = 9,
    [pbr::OriginalName("MoveToPositionVirtual")] MoveToPositionVirtual = 10,
    [pbr::OriginalName("MovePattern")] MovePattern = 11,
    [pbr::OriginalName("GoToHome")] GoToHome = 12,
    [pbr::OriginalName("Stop")] Stop = 13,
    [pbr::OriginalName("GetRobotState")] GetRobotState = 14,
    /// <summary>
    /// The IsSupport members come in pairs with the action that follows each of them, and that
    /// pairing holds only by their position in this list.
    /// </summary>
    [pbr::OriginalName("IsSupportToolHandler")] IsSupportToolHandler = 15,
    [pbr::OriginalName("ChangeTool")] ChangeTool = 16,
    [pbr::OriginalName("IsSupportEffectorHandler")] IsSupportEffectorHandler = 17,
    [pbr::OriginalName("ChangeEffector")] ChangeEffector = 18,
    [pbr::OriginalName("IsSupportSwipe")] IsSupportSwipe = 19,
    [pbr::OriginalName("Swipe")] Swipe = 20,
    [pbr::OriginalName("IsSupportTapper")] IsSupportTapper = 21,
    [pbr::OriginalName("Tap")] Tap = 22,
    [pbr::OriginalName("IsSupportTiltAndAzimuth")] IsSupportTiltAndAzimuth = 23,
    [pbr::OriginalName("MoveTiltAndAzimuth")] MoveTiltAndAzimuth = 24,
    [pbr::OriginalName("GetDutSize")] GetDutSize = 25,
    /// <summary>
    /// New remote requests go after SetRobotVelocity so the numbers already in use keep their
    /// meaning.
    /// </summary>
    [pbr::OriginalName("SetRobotVelocity")] SetRobotVelocity = 26,
  }

  /// <summary>
  /// Mm is zero, so a move that leaves the unit unset is taken in millimetres.
  /// </summary>
  public enum RemoteMovementEnum {
    [pbr::OriginalName("Mm")] Mm = 0,
    [pbr::OriginalName("Virtual")] Virtual = 1,
  }

  /// <summary>
  /// Dot is zero and is what an unset pattern type decodes to.
  /// </summary>
  public enum RemotePatternTypeEnum {
    [pbr::OriginalName("dot")] Dot = 0,
    [pbr::OriginalName("dash")] Dash = 1,
    [pbr::OriginalName("line")] Line = 2,
    [pbr::OriginalName("swipe")] Swipe = 3,
    [pbr::OriginalName("tap")] Tap = 4,
  }

  /// <summary>
  /// This enum has a single member, so every general command reads as SetParameters, including one
  /// that was never set.
  /// </summary>
  public enum RobotMoverGeneralCommandTypeProto {
    [pbr::OriginalName("SET_PARAMETERS")] SetParameters = 0,
  }

  /// <summary>
  /// DumpFrames is zero, so an unset record command reads as a dump rather than a start or stop.
  /// </summary>
  public enum RobotMoverRecordCommandTypeProto {
    [pbr::OriginalName("DUMP_FRAMES")] DumpFrames = 0,
    [pbr::OriginalName("START_RECORD")] StartRecord = 1,
    [pbr::OriginalName("STOP_RECORD")] StopRecord = 2,
  }

  /// <summary>
  /// MoveRelativeAnt is zero and is what an unset movement command decodes to, which makes a
  /// zero-filled message a relative move.
  /// </summary>
  public enum RobotMoverMovementCommandTypeProto {
    [pbr::OriginalName("MOVE_RELATIVE_ANT")] MoveRelativeAnt = 0,
    [pbr::OriginalName("MOVE_RELATIVE_MM")] MoveRelativeMm = 1,
    [pbr::OriginalName("MOVE_ABSOLUTE_MM")] MoveAbsoluteMm = 2,
    [pbr::OriginalName("MOVE_LINEAR_JUNCTIONS")] MoveLinearJunctions = 3,
    [pbr::OriginalName("MOVE_LINEAR_POINTS")] MoveLinearPoints = 4,
    [pbr::OriginalName("MOVE_LINEAR_A_B")] MoveLinearAB = 5,
    [pbr::OriginalName("SET_TILT")] SetTilt = 6,
    [pbr::OriginalName("SET_AZIMUTH")] SetAzimuth = 7,
    [pbr::OriginalName("RUN_PHYSICAL_ALIGNMENT")] RunPhysicalAlignment = 8,
    /// <summary>
    /// Connect and Disconnect sit between the move commands at 9 and 10, so a test such as "value
    /// up to MoveLinearAB means a move" must not be widened past 5 without allowing for them.
    /// </summary>
    [pbr::OriginalName("CONNECT")] Connect = 9,
    [pbr::OriginalName("DISCONNECT")] Disconnect = 10,
    /// <summary>
    /// MoveAbsoluteAnt was placed at 11, after Disconnect, so the ant and mm commands are not
    /// paired by adjacent numbers.
    /// </summary>
    [pbr::OriginalName("MOVE_ABSOLUTE_ANT")] MoveAbsoluteAnt = 11,
    [pbr::OriginalName("SET_SPIN")] SetSpin = 12,
  }

  /// <summary>
  /// Inactive is zero and is what an unset track status reads as.
  /// </summary>
  public enum TouchDetectionTrackStatusEnumProto {
    [pbr::OriginalName("eTOUCH_DETECTION_TRACK_STATUS_INACTIVE")] ETouchDetectionTrackStatusInactive = 0,
    [pbr::OriginalName("eTOUCH_DETECTION_TRACK_STATUS_ACTIVE")] ETouchDetectionTrackStatusActive = 1,
    /// <summary>
    /// Each suspension variant follows the plain state it qualifies, Active at 1 and then 2,
    /// Closing at 3 and then 4.
    /// </summary>
    [pbr::OriginalName("eTOUCH_DETECTION_TRACK_STATUS_ACTIVE_WITH_SUSPENSION")] ETouchDetectionTrackStatusActiveWithSuspension = 2,
    [pbr::OriginalName("eTOUCH_DETECTION_TRACK_STATUS_CLOSING")] ETouchDetectionTrackStatusClosing = 3,
    [pbr::OriginalName("eTOUCH_DETECTION_TRACK_STATUS_CLOSING_WITH_SUSPENSION")] ETouchDetectionTrackStatusClosingWithSuspension = 4,
  }

  /// <summary>
  ///robot commands
  /// </summary>
  public enum RobotMoverFWCommandTypeProto {
    /// <summary>
    ///-10TI-
    /// </summary>
    [pbr::OriginalName("SET_SYSTEM_STATE")] SetSystemState = 0,
    /// <summary>
    /// SetPenGain shares the group that starts at SetSystemState; the group markers in these
    /// comments mark only position in the list, not a separate number range.
    /// </summary>
    [pbr::OriginalName("SET_PEN_GAIN")] SetPenGain = 1,
    /// <summary>
    ///-GTI-
    /// </summary>
    [pbr::OriginalName("SET_BACKGROUND")] SetBackground = 2,
    /// <summary>
    /// SetTouchGain follows SetBackground in the same group; new commands go after SetBand so the
    /// numbers already in use keep their meaning.
    /// </summary>
    [pbr::OriginalName("SET_TOUCH_GAIN")] SetTouchGain = 3,
    /// <summary>
    ///-BP1-
    /// </summary>
    [pbr::OriginalName("SET_BAND")] SetBand = 4,
  }
  #endregion


#endregion Designer generated code
