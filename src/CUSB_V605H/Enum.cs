/*
 * Enums shared across the app; the HDCP and audio enums carry Description attributes holding their
 * display text, while the others are plain named values.
 */
using System.ComponentModel;

namespace CUSB_V605H
{
    public enum DIRECTION               { UP, DOWN, LEFT, RIGHT };
    public enum COLOR_PROPERTY          { BRIGHTNESS, CONTRAST, HUE, SATURATION, SHARPNESS }


    /// <summary>
    /// MainViewModel.BoardType folds these IDs into two families, CYPUK_604 and BRITERO_605, and
    /// UNKNOWN (255) makes IsSupportedDevice false.
    /// </summary>
    public enum BOARD_ID                { BRITERO_604 = 0, VIDBOX_K1 = 1, BRITERO_605 = 2, CYPUK_604=3, BRITERO_8330=4, CYPUK_605=5, UNKNOWN = 255 };

    public enum HDCP_TYPE               { [Description("Off")] HDCP_OFF, [Description("1.4")]HDCP_1_4, [Description("2.2")] HDCP_2_2, [Description("Unknown")] HDCP_UNKNOWN };
    /// <summary>
    /// Values are explicit and not contiguous, so a raw number casts to a named member only for 1,
    /// 3, 8 or 9.
    /// </summary>
    public enum AUDIO_FORMAT            { [Description("NPCM")] FORMAT_NPCM =1, [Description("HBR")]FORMAT_HBR=3, [Description("LPCM")] FORMAT_LPCM=8, [Description("Unknown")] FORMAT_UNKNOWN=9};
    /// <summary>
    /// Members run in order from 0 to 8, so a raw rate code from 0 to 8 maps straight to a member.
    /// </summary>
    public enum AUDIO_SAMPLE_RATE       { [Description("32K")] SAMPLING_32K=0, [Description("44.1K")]SAMPLING_44_1K=1, [Description("48K")]SAMPLING_48K=2, [Description("88.2K")]SAMPLING_88_2K=3, [Description("96K")]SAMPLING_96K=4, [Description("176K")]SAMPLING_176_4K=5, [Description("192K")]SAMPLING_192K=6, [Description("768K")]SAMPLING_768K=7, [Description("Unknown")] SAMPLING_UNKNOWN=8};

    // Audio ///////////////////////////////////////////
    public enum AUDIO_TYPE              { [Description("Mixer")] MIXER, [Description("Line-In")]LINE_IN, [Description("HDMI")]HDMI, [Description("Unknown")] UNKNOWN };
    public enum AUDIO_SOURCE            { FOLLOW_VIDEO, SOURCE_1, SOURCE_2 };
}
