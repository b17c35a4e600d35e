using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using ToolFrameworkPackage;

namespace WelroLia
{
    public partial class WebcamTest
    {
        /// <summary>
        /// This class contains all the localized content strings used by the <c>WebcamTest</c> tool
        /// </summary>
        public partial class LocalizedContent
        {
            #region Base LocalizedContent Class Members

            /// <summary>
            /// Gets the localized content for the <c>FrameSizeWidth</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>FrameSizeWidth</c> key
            /// </value>
            public string FrameSizeWidth => content[Localize.Language]["FrameSizeWidth"];

            /// <summary>
            /// Gets the localized content for the <c>FrameSizeHeight</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>FrameSizeHeight</c> key
            /// </value>
            public string FrameSizeHeight => content[Localize.Language]["FrameSizeHeight"];

            /// <summary>
            /// Gets the localized content for the <c>Instructions</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Instructions</c> key
            /// </value>
            public string Instructions => content[Localize.Language]["Instructions"];

            /// <summary>
            /// Gets the localized content for the <c>ToolName</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ToolName</c> key
            /// </value>
            public string ToolName => content[Localize.Language]["ToolName"];

            /// <summary>
            /// Gets the localized content for the <c>AverageFrameRate</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>AverageFrameRate</c> key
            /// </value>
            public string AverageFrameRate => content[Localize.Language]["AverageFrameRate"];

            /// <summary>
            /// Gets the localized content for the <c>BitCount</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>BitCount</c> key
            /// </value>
            public string BitCount => content[Localize.Language]["BitCount"];

            /// <summary>
            /// Gets the localized content for the <c>DeviceId</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>DeviceId</c> key
            /// </value>
            public string DeviceId => content[Localize.Language]["DeviceId"];

            /// <summary>
            /// Gets the localized content for the <c>Name</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Name</c> key
            /// </value>
            public string Name => content[Localize.Language]["Name"];

            /// <summary>
            /// Gets the localized content for the <c>Multimedia</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Multimedia</c> key
            /// </value>
            public string Multimedia => content[Localize.Language]["Multimedia"];

            /// <summary>
            /// Gets the localized content for the <c>controlflag</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>controlflag</c> key
            /// </value>
            public string controlflag => content[Localize.Language]["controlflag"];

            /// <summary>
            /// Gets the localized content for the <c>max</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>max</c> key
            /// </value>
            public string MaxValueLabel => content[Localize.Language]["max"];

            /// <summary>
            /// Gets the localized content for the <c>min</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>min</c> key
            /// </value>
            public string MinValueLabel => content[Localize.Language]["min"];

            /// <summary>
            /// Gets the localized content for the <c>Pan</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Pan</c> key
            /// </value>
            public string Pan => content[Localize.Language]["Pan"];

            /// <summary>
            /// Gets the localized content for the <c>stepping</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>stepping</c> key
            /// </value>
            public string stepping => content[Localize.Language]["stepping"];

            /// <summary>
            /// Gets the localized content for the <c>InUse</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>InUse</c> key
            /// </value>
            public string InUse => content[Localize.Language]["InUse"];

            /// <summary>
            /// Gets the localized content for the <c>VideoCapabilities</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>VideoCapabilities</c> key
            /// </value>
            public string VideoCapabilities => content[Localize.Language]["VideoCapabilities"];

            /// <summary>
            /// Gets the localized content for the <c>SuccessPath</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>SuccessPath</c> key
            /// </value>
            public string SuccessPath => content[Localize.Language]["SuccessPath"];

            /// <summary>
            /// Gets the localized content for the <c>CameraPanning</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>CameraPanning</c> key
            /// </value>
            public string CameraPanning => content[Localize.Language]["CameraPanning"];

            /// <summary>
            /// Gets the localized content for the <c>CameraProperties</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>CameraProperties</c> key
            /// </value>
            public string CameraProperties => content[Localize.Language]["CameraProperties"];

            /// <summary>
            /// Gets the localized content for the <c>CameraStepping</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>CameraStepping</c> key
            /// </value>
            public string CameraStepping => content[Localize.Language]["CameraStepping"];

            /// <summary>
            /// Gets the localized content for the <c>Continue</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Continue</c> key
            /// </value>
            public string Continue => content[Localize.Language]["Continue"];

            /// <summary>
            /// Gets the localized content for the <c>DetectedCapabilities</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>DetectedCapabilities</c> key
            /// </value>
            public string DetectedCapabilities => content[Localize.Language]["DetectedCapabilities"];

            /// <summary>
            /// Gets the localized content for the <c>DeviceIdentifier</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>DeviceIdentifier</c> key
            /// </value>
            public string DeviceIdentifier => content[Localize.Language]["DeviceIdentifier"];

            /// <summary>
            /// Gets the localized content for the <c>FailureDetails</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>FailureDetails</c> key
            /// </value>
            public string FailureDetails => content[Localize.Language]["FailureDetails"];

            /// <summary>
            /// Gets the localized content for the <c>FollowingInformation</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>FollowingInformation</c> key
            /// </value>
            public string FollowingInformation => content[Localize.Language]["FollowingInformation"];

            /// <summary>
            /// Gets the localized content for the <c>ForMoreInformation</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ForMoreInformation</c> key
            /// </value>
            public string ForMoreInformation => content[Localize.Language]["ForMoreInformation"];

            /// <summary>
            /// Gets the localized content for the <c>InformationUpdates</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>InformationUpdates</c> key
            /// </value>
            public string InformationUpdates => content[Localize.Language]["InformationUpdates"];

            /// <summary>
            /// Gets the localized content for the <c>Maximum</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Maximum</c> key
            /// </value>
            public string Maximum => content[Localize.Language]["Maximum"];

            /// <summary>
            /// Gets the localized content for the <c>Minimum</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Minimum</c> key
            /// </value>
            public string Minimum => content[Localize.Language]["Minimum"];

            /// <summary>
            /// Gets the localized content for the <c>MoreInfo</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>MoreInfo</c> key
            /// </value>
            public string MoreInfo => content[Localize.Language]["MoreInfo"];

            /// <summary>
            /// Gets the localized content for the <c>NotSure</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>NotSure</c> key
            /// </value>
            public string NotSure => content[Localize.Language]["NotSure"];

            /// <summary>
            /// Gets the localized content for the <c>Problem</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Problem</c> key
            /// </value>
            public string Problem => content[Localize.Language]["Problem"];

            /// <summary>
            /// Gets the localized content for the <c>Resolved</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Resolved</c> key
            /// </value>
            public string Resolved => content[Localize.Language]["Resolved"];

            /// <summary>
            /// Gets the localized content for the <c>RetrieveInfo</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>RetrieveInfo</c> key
            /// </value>
            public string RetrieveInfo => content[Localize.Language]["RetrieveInfo"];

            /// <summary>
            /// Gets the localized content for the <c>PassFailQuery</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>PassFailQuery</c> key
            /// </value>
            public string PassFailQuery => content[Localize.Language]["PassFailQuery"];

            /// <summary>
            /// Gets the localized content for the <c>SelectContact</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>SelectContact</c> key
            /// </value>
            public string SelectContact => content[Localize.Language]["SelectContact"];

            /// <summary>
            /// Gets the localized content for the <c>SelectHere</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>SelectHere</c> key
            /// </value>
            public string SelectHere => content[Localize.Language]["SelectHere"];

            /// <summary>
            /// Gets the localized content for the <c>SelectOk</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>SelectOk</c> key
            /// </value>
            public string SelectOk => content[Localize.Language]["SelectOk"];

            /// <summary>
            /// Gets the localized content for the <c>SelectTroubleshoot</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>SelectTroubleshoot</c> key
            /// </value>
            public string SelectTroubleshoot => content[Localize.Language]["SelectTroubleshoot"];

            /// <summary>
            /// Gets the localized content for the <c>SelectWebcamDevice</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>SelectWebcamDevice</c> key
            /// </value>
            public string SelectWebcamDevice => content[Localize.Language]["SelectWebcamDevice"];

            /// <summary>
            /// Gets the localized content for the <c>SendFeedback</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>SendFeedback</c> key
            /// </value>
            public string SendFeedback => content[Localize.Language]["SendFeedback"];

            /// <summary>
            /// Gets the localized content for the <c>StartCapture</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>StartCapture</c> key
            /// </value>
            public string StartCapture => content[Localize.Language]["StartCapture"];

            /// <summary>
            /// Gets the localized content for the <c>StopCapture</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>StopCapture</c> key
            /// </value>
            public string StopCapture => content[Localize.Language]["StopCapture"];

            /// <summary>
            /// Gets the localized content for the <c>TakePicture</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>TakePicture</c> key
            /// </value>
            public string TakePicture => content[Localize.Language]["TakePicture"];

            /// <summary>
            /// Gets the localized content for the <c>TakeWebCamPicture</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>TakeWebCamPicture</c> key
            /// </value>
            public string TakeWebCamPicture => content[Localize.Language]["TakeWebCamPicture"];

            /// <summary>
            /// Gets the localized content for the <c>ThankYou</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ThankYou</c> key
            /// </value>
            public string ThankYou => content[Localize.Language]["ThankYou"];

            /// <summary>
            /// Gets the localized content for the <c>VerifyCamAccessible</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>VerifyCamAccessible</c> key
            /// </value>
            public string VerifyCamAccessible => content[Localize.Language]["VerifyCamAccessible"];

            /// <summary>
            /// Gets the localized content for the <c>VerifySelectedCam</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>VerifySelectedCam</c> key
            /// </value>
            public string VerifySelectedCam => content[Localize.Language]["VerifySelectedCam"];

            /// <summary>
            /// Gets the localized content for the <c>WebcamCameraTest</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>WebcamCameraTest</c> key
            /// </value>
            public string WebcamCameraTest => content[Localize.Language]["WebcamCameraTest"];

            /// <summary>
            /// Gets the localized content for the <c>WebcamEnabled</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>WebcamEnabled</c> key
            /// </value>
            public string WebcamEnabled => content[Localize.Language]["WebcamEnabled"];

            /// <summary>
            /// Gets the localized content for the <c>WebcamFunctioning</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>WebcamFunctioning</c> key
            /// </value>
            public string WebcamFunctioning => content[Localize.Language]["WebcamFunctioning"];

            /// <summary>
            /// Gets the localized content for the <c>WebcamFunctioningProperly</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>WebcamFunctioningProperly</c> key
            /// </value>
            public string WebcamFunctioningProperly => content[Localize.Language]["WebcamFunctioningProperly"];

            /// <summary>
            /// Gets the localized content for the <c>WebcamInUse</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>WebcamInUse</c> key
            /// </value>
            public string WebcamInUse => content[Localize.Language]["WebcamInUse"];

            /// <summary>
            /// Gets the localized content for the <c>WebcamNotInUse</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>WebcamNotInUse</c> key
            /// </value>
            public string WebcamNotInUse => content[Localize.Language]["WebcamNotInUse"];

            /// <summary>
            /// Gets the localized content for the <c>WebcamStateTest</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>WebcamStateTest</c> key
            /// </value>
            public string WebcamStateTest => content[Localize.Language]["WebcamStateTest"];

            /// <summary>
            /// Gets the localized content for the <c>Description</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Description</c> key
            /// </value>
            public string Description => content[Localize.Language]["Description"];

            /// <summary>
            /// Gets the localized content for the <c>WebcamTroubleshooting</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>WebcamTroubleshooting</c> key
            /// </value>
            public string WebcamTroubleshooting => content[Localize.Language]["WebcamTroubleshooting"];

            /// <summary>
            /// Gets the localized content for the <c>WebcamTst</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>WebcamTst</c> key
            /// </value>
            public string WebcamTst => content[Localize.Language]["WebcamTst"];

            /// <summary>
            /// Gets the localized content for the <c>WebcamVideoStreamTest</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>WebcamVideoStreamTest</c> key
            /// </value>
            public string WebcamVideoStreamTest => content[Localize.Language]["WebcamVideoStreamTest"];

            /// <summary>
            /// Gets the localized content for the <c>Next</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Next</c> key
            /// </value>
            public string Next => content[Localize.Language]["Next"];

            /// <summary>
            /// Gets the localized content for the <c>String1</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>String1</c> key
            /// </value>
            public string String1 => content[Localize.Language]["String1"];

            /// <summary>
            /// Gets the localized content for the <c>String2</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>String2</c> key
            /// </value>
            public string String2 => content[Localize.Language]["String2"];

            /// <summary>
            /// Gets the localized content for the <c>String3</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>String3</c> key
            /// </value>
            public string String3 => content[Localize.Language]["String3"];

            /// <summary>
            /// Gets the localized content for the <c>String4</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>String4</c> key
            /// </value>
            public string String4 => content[Localize.Language]["String4"];

            /// <summary>
            /// Gets the localized content for the <c>String5</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>String5</c> key
            /// </value>
            public string String5 => content[Localize.Language]["String5"];

            /// <summary>
            /// Gets the localized content for the <c>String6</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>String6</c> key
            /// </value>
            public string String6 => content[Localize.Language]["String6"];

            /// <summary>
            /// Gets the localized content for the <c>String7</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>String7</c> key
            /// </value>
            public string String7 => content[Localize.Language]["String7"];

            /// <summary>
            /// Gets the localized content for the <c>Description1</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Description1</c> key
            /// </value>
            public string Description1 => content[Localize.Language]["Description1"];

            /// <summary>
            /// Gets the localized content for the <c>Present</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Present</c> key
            /// </value>
            public string Present => content[Localize.Language]["Present"];

            /// <summary>
            /// Gets the localized content for the <c>Status</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Status</c> key
            /// </value>
            public string Status => content[Localize.Language]["Status"];

            /// <summary>
            /// Gets the localized content for the <c>No</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>No</c> key
            /// </value>
            public string No => content[Localize.Language]["No"];

            /// <summary>
            /// Gets the localized content for the <c>NotFound</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>NotFound</c> key
            /// </value>
            public string NotFound => content[Localize.Language]["NotFound"];

            /// <summary>
            /// Gets the localized content for the <c>Unknown</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Unknown</c> key
            /// </value>
            public string Unknown => content[Localize.Language]["Unknown"];

            /// <summary>
            /// Gets the localized content for the <c>Yes</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Yes</c> key
            /// </value>
            public string Yes => content[Localize.Language]["Yes"];

            /// <summary>
            /// Gets the localized content for the <c>CameraIsInstalled</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>CameraIsInstalled</c> key
            /// </value>
            public string CameraIsInstalled => content[Localize.Language]["CameraIsInstalled"];

            /// <summary>
            /// Gets the localized content for the <c>Disabled</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Disabled</c> key
            /// </value>
            public string Disabled => content[Localize.Language]["Disabled"];

            /// <summary>
            /// Gets the localized content for the <c>Enabled</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Enabled</c> key
            /// </value>
            public string Enabled => content[Localize.Language]["Enabled"];

            /// <summary>
            /// Gets the localized content for the <c>SuggestionEnableCamera</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>SuggestionEnableCamera</c> key
            /// </value>
            public string SuggestionEnableCamera => content[Localize.Language]["SuggestionEnableCamera"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode00</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode00</c> key
            /// </value>
            public string ConfigManagerErrorCode00 => content[Localize.Language]["ConfigManagerErrorCode00"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode01</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode01</c> key
            /// </value>
            public string ConfigManagerErrorCode01 => content[Localize.Language]["ConfigManagerErrorCode01"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode02</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode02</c> key
            /// </value>
            public string ConfigManagerErrorCode02 => content[Localize.Language]["ConfigManagerErrorCode02"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode03</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode03</c> key
            /// </value>
            public string ConfigManagerErrorCode03 => content[Localize.Language]["ConfigManagerErrorCode03"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode04</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode04</c> key
            /// </value>
            public string ConfigManagerErrorCode04 => content[Localize.Language]["ConfigManagerErrorCode04"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode05</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode05</c> key
            /// </value>
            public string ConfigManagerErrorCode05 => content[Localize.Language]["ConfigManagerErrorCode05"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode06</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode06</c> key
            /// </value>
            public string ConfigManagerErrorCode06 => content[Localize.Language]["ConfigManagerErrorCode06"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode07</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode07</c> key
            /// </value>
            public string ConfigManagerErrorCode07 => content[Localize.Language]["ConfigManagerErrorCode07"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode08</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode08</c> key
            /// </value>
            public string ConfigManagerErrorCode08 => content[Localize.Language]["ConfigManagerErrorCode08"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode09</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode09</c> key
            /// </value>
            public string ConfigManagerErrorCode09 => content[Localize.Language]["ConfigManagerErrorCode09"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode10</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode10</c> key
            /// </value>
            public string ConfigManagerErrorCode10 => content[Localize.Language]["ConfigManagerErrorCode10"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode11</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode11</c> key
            /// </value>
            public string ConfigManagerErrorCode11 => content[Localize.Language]["ConfigManagerErrorCode11"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode12</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode12</c> key
            /// </value>
            public string ConfigManagerErrorCode12 => content[Localize.Language]["ConfigManagerErrorCode12"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode13</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode13</c> key
            /// </value>
            public string ConfigManagerErrorCode13 => content[Localize.Language]["ConfigManagerErrorCode13"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode14</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode14</c> key
            /// </value>
            public string ConfigManagerErrorCode14 => content[Localize.Language]["ConfigManagerErrorCode14"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode15</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode15</c> key
            /// </value>
            public string ConfigManagerErrorCode15 => content[Localize.Language]["ConfigManagerErrorCode15"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode16</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode16</c> key
            /// </value>
            public string ConfigManagerErrorCode16 => content[Localize.Language]["ConfigManagerErrorCode16"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode17</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode17</c> key
            /// </value>
            public string ConfigManagerErrorCode17 => content[Localize.Language]["ConfigManagerErrorCode17"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode18</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode18</c> key
            /// </value>
            public string ConfigManagerErrorCode18 => content[Localize.Language]["ConfigManagerErrorCode18"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode19</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode19</c> key
            /// </value>
            public string ConfigManagerErrorCode19 => content[Localize.Language]["ConfigManagerErrorCode19"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode20</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode20</c> key
            /// </value>
            public string ConfigManagerErrorCode20 => content[Localize.Language]["ConfigManagerErrorCode20"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode21</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode21</c> key
            /// </value>
            public string ConfigManagerErrorCode21 => content[Localize.Language]["ConfigManagerErrorCode21"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode22</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode22</c> key
            /// </value>
            public string ConfigManagerErrorCode22 => content[Localize.Language]["ConfigManagerErrorCode22"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode23</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode23</c> key
            /// </value>
            public string ConfigManagerErrorCode23 => content[Localize.Language]["ConfigManagerErrorCode23"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode24</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode24</c> key
            /// </value>
            public string ConfigManagerErrorCode24 => content[Localize.Language]["ConfigManagerErrorCode24"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode25</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode25</c> key
            /// </value>
            public string ConfigManagerErrorCode25 => content[Localize.Language]["ConfigManagerErrorCode25"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode26</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode26</c> key
            /// </value>
            public string ConfigManagerErrorCode26 => content[Localize.Language]["ConfigManagerErrorCode26"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode27</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode27</c> key
            /// </value>
            public string ConfigManagerErrorCode27 => content[Localize.Language]["ConfigManagerErrorCode27"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode28</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode28</c> key
            /// </value>
            public string ConfigManagerErrorCode28 => content[Localize.Language]["ConfigManagerErrorCode28"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode29</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode29</c> key
            /// </value>
            public string ConfigManagerErrorCode29 => content[Localize.Language]["ConfigManagerErrorCode29"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode30</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode30</c> key
            /// </value>
            public string ConfigManagerErrorCode30 => content[Localize.Language]["ConfigManagerErrorCode30"];

            /// <summary>
            /// Gets the localized content for the <c>ConfigManagerErrorCode31</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>ConfigManagerErrorCode31</c> key
            /// </value>
            public string ConfigManagerErrorCode31 => content[Localize.Language]["ConfigManagerErrorCode31"];

            /// <summary>
            /// Gets the localized content for the <c>NotInUse</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>NotInUse</c> key
            /// </value>
            public string NotInUse => content[Localize.Language]["NotInUse"];

            /// <summary>
            /// Gets the localized content for the <c>NotPresent</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>NotPresent</c> key
            /// </value>
            public string NotPresent => content[Localize.Language]["NotPresent"];

            /// <summary>
            /// Gets the localized content for the <c>Action</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Action</c> key
            /// </value>
            public string Action => content[Localize.Language]["Action"];

            /// <summary>
            /// Gets the localized content for the <c>Enable</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Enable</c> key
            /// </value>
            public string Enable => content[Localize.Language]["Enable"];

            /// <summary>
            /// Gets the localized content for the <c>Start</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Start</c> key
            /// </value>
            public string Start => content[Localize.Language]["Start"];

            /// <summary>
            /// Gets the localized content for the <c>Cancel</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Cancel</c> key
            /// </value>
            public string Cancel => content[Localize.Language]["Cancel"];

            /// <summary>
            /// Gets the localized content for the <c>IsCameraWorking</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>IsCameraWorking</c> key
            /// </value>
            public string IsCameraWorking => content[Localize.Language]["IsCameraWorking"];

            /// <summary>
            /// Gets the localized content for the <c>Flip</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>Flip</c> key
            /// </value>
            public string Flip => content[Localize.Language]["Flip"];

            /// <summary>
            /// Gets the localized content for the <c>FlipImage</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>FlipImage</c> key
            /// </value>
            public string FlipImage => content[Localize.Language]["FlipImage"];

            /// <summary>
            /// Gets the localized content for the <c>EnableDevice</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>EnableDevice</c> key
            /// </value>
            public string EnableDevice => content[Localize.Language]["EnableDevice"];

            /// <summary>
            /// Gets the localized content for the <c>StartCamera</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>StartCamera</c> key
            /// </value>
            public string StartCamera => content[Localize.Language]["StartCamera"];

            /// <summary>
            /// Gets the localized content for the <c>CameraInstructions</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>CameraInstructions</c> key
            /// </value>
            public string CameraInstructions => content[Localize.Language]["CameraInstructions"];

            /// <summary>
            /// Gets the localized content for the <c>RestartComputer</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>RestartComputer</c> key
            /// </value>
            public string RestartComputer => content[Localize.Language]["RestartComputer"];

            /// <summary>
            /// Gets the localized content for the <c>WebcamUpdateDriver</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>WebcamUpdateDriver</c> key
            /// </value>
            public string WebcamUpdateDriver => content[Localize.Language]["WebcamUpdateDriver"];

            /// <summary>
            /// Gets the localized content for the <c>CameraServicesDisabledInfoText</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>CameraServicesDisabledInfoText</c> key
            /// </value>
            public string CameraServicesDisabledInfoText => content[Localize.Language]["CameraServicesDisabledInfoText"];

            /// <summary>
            /// Gets the localized content for the <c>CameraServicesOpenInfoLink</c> key in the current language
            /// </summary>
            /// <value>
            /// The localized content for the <c>CameraServicesOpenInfoLink</c> key
            /// </value>
            public string CameraServicesOpenInfoLink => content[Localize.Language]["CameraServicesOpenInfoLink"];

            #endregion

            /// <summary>
            /// A default localization context for the <c>LocalizedContent</c> class
            /// </summary>
            /// <seealso cref="ToolFrameworkPackage.ILocalizeContext" />
            private class DefaultLocalizeContext : ILocalizeContext
            {
                /// <inheritdoc />
                public bool IsRTL => false;

                /// <inheritdoc />
                public string Language { get; set; } = "EN";

                /// <summary>
                /// The default context never raises LanguageChanged, so subscribers to it are never
                /// notified and the language stays whatever Language was last set to.
                /// </summary>
                event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    // Subscribing is accepted and discarded, so no handler is stored and nothing
                    // is kept alive by this context.
                    add { }
                    // Unsubscribing does nothing because no handler was ever stored.
                    remove { }
                }
            }
        }
    }
}
