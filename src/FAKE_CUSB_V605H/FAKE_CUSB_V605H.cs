/*
 * Declares, in the FAKE_CUSB_V605H namespace, two plain structs whose field names, types and order
 * match the attributed ColorSettings and MFDeviceInfo in CaptureManagerLib, but without GUID or
 * marshaling attributes. The CUSB_V605H namespace holds five enumerations. Nothing here holds
 * logic or state; the types only carry values. The two resolution enumerations attach a
 * System.ComponentModel.DescriptionAttribute text to each member. Code can read that text through
 * reflection to show a label, so each member's integer value and its text sit side by side.
 */
using FAKE_CUSB_V605H;

using System.Windows;

using CUSB_V605H;

namespace FAKE_CUSB_V605H
{
    #region ColorSettings structure
    /// <summary>
    /// Holds seven int fields in the same order as CaptureManagerLib.ColorSettings, with no
    /// StructLayout or MarshalAs attributes; a default instance has every field zero.
    /// </summary>
    public struct ColorSettings
    {
        public int nProperty;

        public int nMin;

        public int nMax;

        public int nSteppingDelta;

        public int nDefault;

        public int nFlags;

        public int nValue;
    }
    #endregion

    #region MFDeviceInfo structure
    /// <summary>
    /// Two string fields matching CaptureManagerLib.MFDeviceInfo by name and order but without BStr
    /// marshaling; a default instance has both strings null.
    /// </summary>
    public struct MFDeviceInfo
    {
        public string bstrFriendlyName;

        public string bstrDisplayName;
    }
    #endregion
}

namespace CUSB_V605H
{
    #region MIRROR_MODE enumeration
    /// <summary>
    /// Members count up implicitly from the explicit zero: NONE 0, HORIZONTAL 1, VERTICAL 2, BOTH
    /// 3. Inserting or reordering a member changes every later value wherever these are stored or
    /// passed as integers.
    /// </summary>
    public enum MIRROR_MODE
    {
        NONE = 0,

        HORIZONTAL,

        VERTICAL,

        BOTH
    }
    #endregion

    #region MessageButtonType enumeration
    /// <summary>
    /// None, OK, Cancel and OKCancel count up implicitly as 0 to 3, and YesNo is pinned at 4, the
    /// value it would get anyway. YesNoCancel jumps to 6, so 5 has no name; casting 5 to this type
    /// yields an unnamed value for which Enum.IsDefined returns false and ToString returns the
    /// digits.
    /// </summary>
    public enum MessageButtonType
    {
        None,

        OK,

        Cancel,

        OKCancel,

        YesNo = 4,

        /// <summary>
        /// Keep this value explicit, because without it the member would fall to 5.
        /// </summary>
        YesNoCancel = 6
    }
    #endregion

    #region PICTURE_MODE enumeration
    /// <summary>
    /// FULL is 0 and the rest count up, so PIP is 1 and POP 2; the trailing comma after POP adds no
    /// member.
    /// </summary>
    public enum PICTURE_MODE
    {
        FULL = 0,

        PIP,

        POP,
    }
    #endregion

    #region INPUT_RESOLUTION enumeration
    /// <summary>
    /// Values are implicit from 0 in declaration order, so the 120 members run from 0 to 119, with
    /// RESOLUTION_BYPASS at 118 and RESOLUTION_MAX at 119. The list is not strictly sorted within a
    /// size: the g variant of 1152x864@70 sits before the plain one. Inserting or removing any
    /// member shifts the number of every member after it.
    /// </summary>
    public enum INPUT_RESOLUTION
    {
        /// <summary>
        /// Each text except the two Unknown ones at the end is width x height, i or p, then @ and a
        /// rate, sometimes with a suffix that also appears in the member name; a reflective lookup
        /// returns this text, not the member name.
        /// </summary>
        [System.ComponentModel.Description("640x350p@85")]
        RESOLUTION_640X350P85 = 0,

        [System.ComponentModel.Description("640x480p@59")]
        RESOLUTION_640X480P59,

        [System.ComponentModel.Description("640x480p@72")]
        RESOLUTION_640X480P72,

        [System.ComponentModel.Description("640x480p@75")]
        RESOLUTION_640X480P75,

        [System.ComponentModel.Description("640x480p@85")]
        RESOLUTION_640X480P85,

        [System.ComponentModel.Description("720x400p@70")]
        RESOLUTION_720X400P70,

        [System.ComponentModel.Description("720x400p@85")]
        RESOLUTION_720X400P85,

        [System.ComponentModel.Description("720x480i@59")]
        RESOLUTION_720X480I59,

        [System.ComponentModel.Description("720x480i@60")]
        RESOLUTION_720X480I60,

        [System.ComponentModel.Description("720x480p@59")]
        RESOLUTION_720X480P59,

        [System.ComponentModel.Description("720x480p@60")]
        RESOLUTION_720X480P60,

        [System.ComponentModel.Description("720x576i@50")]
        RESOLUTION_720X576I50,

        [System.ComponentModel.Description("720x576p@50")]
        RESOLUTION_720X576P50,

        [System.ComponentModel.Description("800x600p@56")]
        RESOLUTION_800X600P56,

        [System.ComponentModel.Description("800x600p@60")]
        RESOLUTION_800X600P60,

        [System.ComponentModel.Description("800x600p@72")]
        RESOLUTION_800X600P72,

        [System.ComponentModel.Description("800x600p@75")]
        RESOLUTION_800X600P75,

        [System.ComponentModel.Description("800x600p@85")]
        RESOLUTION_800X600P85,

        [System.ComponentModel.Description("848x480p@60")]
        RESOLUTION_848X480P60,

        [System.ComponentModel.Description("1024x768p@60")]
        RESOLUTION_1024X768P60,

        [System.ComponentModel.Description("1024x768p@70")]
        RESOLUTION_1024X768P70,

        [System.ComponentModel.Description("1024x768p@75")]
        RESOLUTION_1024X768P75,

        [System.ComponentModel.Description("1024x768p@85")]
        RESOLUTION_1024X768P85,

        /// <summary>
        /// Suffixed variants such as G, D3, PC, CVT, RB and Y are separate members with their own
        /// values, so two members can share a size and rate and differ only in the suffix of both
        /// name and text.
        /// </summary>
        [System.ComponentModel.Description("1152x864p@70g")]
        RESOLUTION_1152X864P70G,

        [System.ComponentModel.Description("1152x864p@70")]
        RESOLUTION_1152X864P70,

        [System.ComponentModel.Description("1152x864p@75")]
        RESOLUTION_1152X864P75,

        [System.ComponentModel.Description("1152x864p@85g")]
        RESOLUTION_1152X864P85G,

        [System.ComponentModel.Description("1152x864p@85")]
        RESOLUTION_1152X864P85,

        [System.ComponentModel.Description("1280x720p@23")]
        RESOLUTION_1280X720P23,

        [System.ComponentModel.Description("1280x720p@24")]
        RESOLUTION_1280X720P24,

        [System.ComponentModel.Description("1280x720p@25")]
        RESOLUTION_1280X720P25,

        [System.ComponentModel.Description("1280x720p@29")]
        RESOLUTION_1280X720P29,

        [System.ComponentModel.Description("1280x720p@30")]
        RESOLUTION_1280X720P30,

        [System.ComponentModel.Description("1280x720p@50")]
        RESOLUTION_1280X720P50,

        [System.ComponentModel.Description("1280x720p@50d3")]
        RESOLUTION_1280X720P50D3,

        [System.ComponentModel.Description("1280x720p@59")]
        RESOLUTION_1280X720P59,

        [System.ComponentModel.Description("1280x720p@59d3")]
        RESOLUTION_1280X720P59D3,

        [System.ComponentModel.Description("1280x720p@60")]
        RESOLUTION_1280X720P60,

        [System.ComponentModel.Description("1280x720p@60pc")]
        RESOLUTION_1280X720P60PC,

        [System.ComponentModel.Description("1280x720p@60d3")]
        RESOLUTION_1280X720P60D3,

        [System.ComponentModel.Description("1280x720p@60cvt")]
        RESOLUTION_1280X720P60CVT,

        [System.ComponentModel.Description("1280x768p@60rb")]
        RESOLUTION_1280X768P60RB,

        [System.ComponentModel.Description("1280x768p@60")]
        RESOLUTION_1280X768P60,

        [System.ComponentModel.Description("1280x768p@75")]
        RESOLUTION_1280X768P75,

        [System.ComponentModel.Description("1280x768p@85")]
        RESOLUTION_1280X768P85,

        [System.ComponentModel.Description("1280x800p@60rb")]
        RESOLUTION_1280X800P60RB,

        [System.ComponentModel.Description("1280x800p@60")]
        RESOLUTION_1280X800P60,

        [System.ComponentModel.Description("1280x800p@75")]
        RESOLUTION_1280X800P75,

        [System.ComponentModel.Description("1280x800p@85")]
        RESOLUTION_1280X800P85,

        [System.ComponentModel.Description("1280x960p@60")]
        RESOLUTION_1280X960P60,

        [System.ComponentModel.Description("1280x960p@85")]
        RESOLUTION_1280X960P85,

        [System.ComponentModel.Description("1280x1024p@60")]
        RESOLUTION_1280X1024P60,

        [System.ComponentModel.Description("1280x1024p@60cvt")]
        RESOLUTION_1280X1024P60CVT,

        [System.ComponentModel.Description("1280x1024p@75")]
        RESOLUTION_1280X1024P75,

        [System.ComponentModel.Description("1280x1024p@85")]
        RESOLUTION_1280X1024P85,

        [System.ComponentModel.Description("1360x768p@60")]
        RESOLUTION_1360X768P60,

        [System.ComponentModel.Description("1366x768p@60rb")]
        RESOLUTION_1366X768P60RB,

        [System.ComponentModel.Description("1366x768p@60")]
        RESOLUTION_1366X768P60,

        [System.ComponentModel.Description("1400x1050p@60rb")]
        RESOLUTION_1400X1050P60RB,

        [System.ComponentModel.Description("1400x1050p@60")]
        RESOLUTION_1400X1050P60,

        [System.ComponentModel.Description("1440x900p@60rb")]
        RESOLUTION_1440X900P60RB,

        [System.ComponentModel.Description("1440x900p@60")]
        RESOLUTION_1440X900P60,

        [System.ComponentModel.Description("1440x900p@75")]
        RESOLUTION_1440X900P75,

        [System.ComponentModel.Description("1600x900p@60rb")]
        RESOLUTION_1600X900P60RB,

        [System.ComponentModel.Description("1600x1200p@50")]
        RESOLUTION_1600X1200P50,

        [System.ComponentModel.Description("1600x1200p@60")]
        RESOLUTION_1600X1200P60,

        [System.ComponentModel.Description("1600x1200p@65")]
        RESOLUTION_1600X1200P65,

        [System.ComponentModel.Description("1600x1200p@70")]
        RESOLUTION_1600X1200P70,

        [System.ComponentModel.Description("1600x1200p@75")]
        RESOLUTION_1600X1200P75,

        [System.ComponentModel.Description("1600x1200p@85")]
        RESOLUTION_1600X1200P85,

        [System.ComponentModel.Description("1680x1050p@60rb")]
        RESOLUTION_1680X1050P60RB,

        [System.ComponentModel.Description("1680x1050p@60")]
        RESOLUTION_1680X1050P60,

        [System.ComponentModel.Description("1920x1080p@23")]
        RESOLUTION_1920X1080P23,

        [System.ComponentModel.Description("1920x1080p@24")]
        RESOLUTION_1920X1080P24,

        [System.ComponentModel.Description("1920x1080p@24d3")]
        RESOLUTION_1920X1080P24D3,

        [System.ComponentModel.Description("1920x1080p@25")]
        RESOLUTION_1920X1080P25,

        [System.ComponentModel.Description("1920x1080p@29")]
        RESOLUTION_1920X1080P29,

        [System.ComponentModel.Description("1920x1080p@30")]
        RESOLUTION_1920X1080P30,

        [System.ComponentModel.Description("1920x1080i@50")]
        RESOLUTION_1920X1080I50,

        [System.ComponentModel.Description("1920x1080p@50")]
        RESOLUTION_1920X1080P50,

        [System.ComponentModel.Description("1920x1080i@59")]
        RESOLUTION_1920X1080I59,

        [System.ComponentModel.Description("1920x1080i@60")]
        RESOLUTION_1920X1080I60,

        [System.ComponentModel.Description("1920x1080p@59")]
        RESOLUTION_1920X1080P59,

        [System.ComponentModel.Description("1920x1080p@60")]
        RESOLUTION_1920X1080P60,

        [System.ComponentModel.Description("1920x1080p@60pc")]
        RESOLUTION_1920X1080P60PC,

        [System.ComponentModel.Description("1920x1080p@60cvt")]
        RESOLUTION_1920X1080P60CVT,

        [System.ComponentModel.Description("1920x1200p@60rb")]
        RESOLUTION_1920X1200P60RB,

        [System.ComponentModel.Description("2048x1080p@23")]
        RESOLUTION_2048X1080P23,

        [System.ComponentModel.Description("2048x1080p@24")]
        RESOLUTION_2048X1080P24,

        [System.ComponentModel.Description("2048x1080p@25")]
        RESOLUTION_2048X1080P25,

        [System.ComponentModel.Description("2048x1080p@29")]
        RESOLUTION_2048X1080P29,

        [System.ComponentModel.Description("2048x1080p@30")]
        RESOLUTION_2048X1080P30,

        [System.ComponentModel.Description("2048x1080p@50")]
        RESOLUTION_2048X1080P50,

        [System.ComponentModel.Description("2048x1080p@59")]
        RESOLUTION_2048X1080P59,

        [System.ComponentModel.Description("2048x1080p@60")]
        RESOLUTION_2048X1080P60,

        [System.ComponentModel.Description("2560x1600p@60rb")]
        RESOLUTION_2560X1600P60RB,

        [System.ComponentModel.Description("3840x2160p@23")]
        RESOLUTION_3840X2160P23,

        [System.ComponentModel.Description("3840x2160p@24")]
        RESOLUTION_3840X2160P24,

        [System.ComponentModel.Description("3840x2160p@25")]
        RESOLUTION_3840X2160P25,

        [System.ComponentModel.Description("3840x2160p@29")]
        RESOLUTION_3840X2160P29,

        [System.ComponentModel.Description("3840x2160p@30")]
        RESOLUTION_3840X2160P30,

        [System.ComponentModel.Description("3840x2160p@50")]
        RESOLUTION_3840X2160P50,

        [System.ComponentModel.Description("3840x2160p@59")]
        RESOLUTION_3840X2160P59,

        [System.ComponentModel.Description("3840x2160p@60")]
        RESOLUTION_3840X2160P60,

        [System.ComponentModel.Description("3840x2160p@50y")]
        RESOLUTION_3840X2160P50Y,

        [System.ComponentModel.Description("3840x2160p@59y")]
        RESOLUTION_3840X2160P59Y,

        [System.ComponentModel.Description("3840x2160p@60y")]
        RESOLUTION_3840X2160P60Y,

        [System.ComponentModel.Description("4096x2160p@23")]
        RESOLUTION_4096X2160P23,

        [System.ComponentModel.Description("4096x2160p@24")]
        RESOLUTION_4096X2160P24,

        [System.ComponentModel.Description("4096x2160p@25")]
        RESOLUTION_4096X2160P25,

        [System.ComponentModel.Description("4096x2160p@29")]
        RESOLUTION_4096X2160P29,

        [System.ComponentModel.Description("4096x2160p@30")]
        RESOLUTION_4096X2160P30,

        [System.ComponentModel.Description("4096x2160p@50")]
        RESOLUTION_4096X2160P50,

        [System.ComponentModel.Description("4096x2160p@59")]
        RESOLUTION_4096X2160P59,

        [System.ComponentModel.Description("4096x2160p@60")]
        RESOLUTION_4096X2160P60,

        [System.ComponentModel.Description("4096x2160p@50y")]
        RESOLUTION_4096X2160P50Y,

        [System.ComponentModel.Description("4096x2160p@59y")]
        RESOLUTION_4096X2160P59Y,

        [System.ComponentModel.Description("4096x2160p@60y")]
        RESOLUTION_4096X2160P60Y,

        /// <summary>
        /// This member and RESOLUTION_MAX carry the same Description text, so mapping a text back
        /// to a member cannot tell them apart; a search in value order stops at RESOLUTION_BYPASS
        /// first.
        /// </summary>
        [System.ComponentModel.Description("Unknown")]
        RESOLUTION_BYPASS,

        /// <summary>
        /// Its value 119 equals the number of members before it, so a loop from 0 while below it
        /// visits each other member once.
        /// </summary>
        [System.ComponentModel.Description("Unknown")]
        RESOLUTION_MAX
    }
    #endregion

    #region OUTPUT_RESOLUTION enumeration
    /// <summary>
    /// ERROR is 0, 480p_30Hz 2 and 480p_60Hz 3, then 576p_25Hz 5 through 720p_24Hz 11, then 14 to
    /// 31, and MAX 34. The numbers 1, 4, 12, 13, 32 and 33 have no member, so an integer from
    /// elsewhere may convert to an unnamed value that Enum.IsDefined rejects.
    /// </summary>
    public enum OUTPUT_RESOLUTION
    {
        [System.ComponentModel.Description("Unknown")]
        RESOLUTION_ERROR = 0,

        /// <summary>
        /// The member name gives only the line count and rate, while the Description adds the
        /// width, so the shown label differs from the name.
        /// </summary>
        [System.ComponentModel.Description("720x480p@30")]
        RESOLUTION_480p_30Hz = 2,

        /// <summary>
        /// Implicit, one more than the 2 above, so 3.
        /// </summary>
        [System.ComponentModel.Description("720x480p@60")]
        RESOLUTION_480p_60Hz,

        /// <summary>
        /// The explicit 5 skips 4; the members after it count up implicitly to 11 for
        /// RESOLUTION_720p_24Hz.
        /// </summary>
        [System.ComponentModel.Description("720x576p@25")]
        RESOLUTION_576p_25Hz = 5,

        [System.ComponentModel.Description("720x576p@50")]
        RESOLUTION_576p_50Hz,

        [System.ComponentModel.Description("1280x720p@60")]
        RESOLUTION_720p_60Hz,

        [System.ComponentModel.Description("1280x720p@50")]
        RESOLUTION_720p_50Hz,

        [System.ComponentModel.Description("1280x720p@30")]
        RESOLUTION_720p_30Hz,

        [System.ComponentModel.Description("1280x720p@25")]
        RESOLUTION_720p_25Hz,

        [System.ComponentModel.Description("1280x720p@24")]
        RESOLUTION_720p_24Hz,

        /// <summary>
        /// From here each member is pinned explicitly, 14 to 31, so reordering these lines leaves
        /// their values unchanged, unlike the implicit run above.
        /// </summary>
        [System.ComponentModel.Description("1920x1080p@25")]
        RESOLUTION_1080p_25Hz = 14,

        [System.ComponentModel.Description("1920x1080p@30")]
        RESOLUTION_1080p_30Hz = 15,

        [System.ComponentModel.Description("1920x1080p@60")]
        RESOLUTION_1080p_60Hz = 16,

        /// <summary>
        /// Numeric order is not rate order: 60Hz is 16, 50Hz 17 and 24Hz 18, so comparing two
        /// values does not compare their rates.
        /// </summary>
        [System.ComponentModel.Description("1920x1080p@50")]
        RESOLUTION_1080p_50Hz = 17,

        [System.ComponentModel.Description("1920x1080p@24")]
        RESOLUTION_1080p_24Hz = 18,

        /// <summary>
        /// These members name only width and height, while each Description fixes the rate at 60.
        /// </summary>
        [System.ComponentModel.Description("640x480p@60")]
        RESOLUTION_640_480 = 19,

        [System.ComponentModel.Description("800x600p@60")]
        RESOLUTION_800_600 = 20,

        [System.ComponentModel.Description("1024x768p@60")]
        RESOLUTION_1024_768 = 21,

        [System.ComponentModel.Description("1152x864p@60")]
        RESOLUTION_1152_864 = 22,

        [System.ComponentModel.Description("1280x768p@60")]
        RESOLUTION_1280_768 = 23,

        [System.ComponentModel.Description("1280x800p@60")]
        RESOLUTION_1280_800 = 24,

        [System.ComponentModel.Description("1280x960p@60")]
        RESOLUTION_1280_960 = 25,

        [System.ComponentModel.Description("1280x1024p@60")]
        RESOLUTION_1280_1024 = 26,

        [System.ComponentModel.Description("1360x768p@60")]
        RESOLUTION_1360_768 = 27,

        [System.ComponentModel.Description("1440x900p@60")]
        RESOLUTION_1440_900 = 28,

        [System.ComponentModel.Description("1600x900p@60")]
        RESOLUTION_1600_900 = 29,

        [System.ComponentModel.Description("1680x1050p@60")]
        RESOLUTION_1680_1050 = 30,

        [System.ComponentModel.Description("1600x1200p@60")]
        RESOLUTION_1600_1200 = 31,

        /// <summary>
        /// 34 leaves 32 and 33 unnamed, so MAX is not one more than the largest real value, and
        /// using it as a count or bound would cover those gaps too. It shares the text Unknown with
        /// RESOLUTION_ERROR.
        /// </summary>
        [System.ComponentModel.Description("Unknown")]
        RESOLUTION_MAX = 34,
    }
    #endregion
}
