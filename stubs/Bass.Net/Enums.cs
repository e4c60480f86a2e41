// Stand-in for the Bass.Net library (Un4seen.Bass), written for this project; there is no sound device.
// Enumerations and callback delegates. The numeric values are this stand-in's own.
using System;

namespace Un4seen.Bass
{
    public enum BASSInit
    {
        BASS_DEVICE_DEFAULT = 0
    }

    [Flags]
    public enum BASSFlag
    {
        BASS_DEFAULT = 0,
        BASS_STREAM_STATUS = 0x800000,
        BASS_RECORD_PAUSE = 0x8000
    }

    public enum BASSAttribute
    {
        BASS_ATTRIB_VOL = 2
    }

    public enum BASSMode
    {
        BASS_POS_BYTES = 0
    }

    public enum BASSConfig
    {
        BASS_CONFIG_NET_PREBUF = 15,
        BASS_CONFIG_NET_AGENT = 16,
        BASS_CONFIG_NET_PLAYLIST = 21,
        BASS_CONFIG_WMA_PREBUF = 0x10101
    }

    public enum BASSChannelType
    {
        BASS_CTYPE_STREAM = 0x10000,
        BASS_CTYPE_STREAM_WMA = 0x10300
    }

    public enum BASSStreamFilePosition
    {
        BASS_FILEPOS_CURRENT = 0,
        BASS_FILEPOS_DOWNLOAD = 1,
        BASS_FILEPOS_END = 2,
        BASS_FILEPOS_WMA_BUFFER = 1000
    }

    public enum BASSSync
    {
        BASS_SYNC_META = 4,
        BASS_SYNC_WMA_CHANGE = 0x10100
    }

    public enum BASSTag
    {
        BASS_TAG_META = 5
    }

    /// <summary>
    /// Bass.Net also defines BASS_ACTIVE_STALLED (2), among other states; this stub lists only the
    /// stopped, playing and paused states its channels take, so code that checks for a stall never
    /// sees one.
    /// </summary>
    public enum BASSActive
    {
        BASS_ACTIVE_STOPPED = 0,
        BASS_ACTIVE_PLAYING = 1,
        BASS_ACTIVE_PAUSED = 3
    }

    public enum BASSFXType
    {
        BASS_FX_DX8_PARAMEQ = 7
    }

    public delegate void DOWNLOADPROC(IntPtr buffer, int length, IntPtr user);

    public delegate void SYNCPROC(int handle, int channel, int data, IntPtr user);

    public delegate bool RECORDPROC(int handle, IntPtr buffer, int length, IntPtr user);

    public delegate void DSPPROC(int handle, int channel, IntPtr buffer, int length, IntPtr user);
}
