#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Enums
/// <summary>
/// The numbers are the wire values shared by camera and pen, so existing entries must keep their
/// values and new ones take unused numbers.
/// </summary>
public enum CamToPenMessageTypes {
  [pbr::OriginalName("GetScreenDimensions")] GetScreenDimensions = 0,
  [pbr::OriginalName("ScreenDimensions")] ScreenDimensions = 1,
  [pbr::OriginalName("StartListenCentroidPosition")] StartListenCentroidPosition = 2,
  [pbr::OriginalName("CentroidPosition")] CentroidPosition = 3,
  //from pen
  [pbr::OriginalName("PenDftCentroidData")] PenDftCentroidData = 4,
  // from pen to camera (from digitizer)
  [pbr::OriginalName("SetPenPosFromDigitizerForCamera")] SetPenPosFromDigitizerForCamera = 5,
  //for camera to pen pen camera image alignment
  [pbr::OriginalName("CameraPenPosition")] CameraPenPosition = 6,
  //for camera to pen pen camera image and dft
  [pbr::OriginalName("PenCameraAndDftAlignedData")] PenCameraAndDftAlignedData = 7,
  // time sync pen data
  /// <summary>
  ///from CS lib to pen code (not mobile app)
  /// </summary>
  [pbr::OriginalName("StartPenDataAnalysis")] StartPenDataAnalysis = 8,
  [pbr::OriginalName("CameraToPenProgress")] CameraToPenProgress = 9,
  /// <summary>
  /// MarkCell is the highest value, 10; a peer built without it still reads the raw number, but no
  /// named member matches it.
  /// </summary>
  [pbr::OriginalName("MarkCell")] MarkCell = 10,
}

/// <summary>
/// Error codes start at 0, so an unset error field decodes as CamToPenErrorCentroidPosition, not as
/// "no error".
/// </summary>
public enum CamToPenErrorMessageTypes {
  [pbr::OriginalName("CamToPenErrorCentroidPosition")] CamToPenErrorCentroidPosition = 0,
  [pbr::OriginalName("CamToPenErrorSyncPenDftCentroidPosition")] CamToPenErrorSyncPenDftCentroidPosition = 1,
  [pbr::OriginalName("CamToPenErrorCameraPenPosition")] CamToPenErrorCameraPenPosition = 2,
  [pbr::OriginalName("CamToPenErrorAlignCameraPenPosition")] CamToPenErrorAlignCameraPenPosition = 3,
  /// <summary>
  ///from CS lib to pen code(not mobile app)
  /// </summary>
  [pbr::OriginalName("CamToPenErrorAnalyzerAndConverter")] CamToPenErrorAnalyzerAndConverter = 4,
}

#endregion

#endregion Designer generated code
