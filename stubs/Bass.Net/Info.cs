// Stand-in for the Bass.Net library (Un4seen.Bass), written for this project; there is no sound device.
// The information and parameter classes handed to and from the Bass calls.
namespace Un4seen.Bass
{
    /// <summary>A channel's format as Bass.BASS_ChannelGetInfo reports it; output is always 16-bit.</summary>
    public class BASS_CHANNELINFO
    {
        public int freq;
        public int chans;
        public BASSChannelType ctype;

        public bool Is8bit { get { return false; } }

        public bool Is32bit { get { return false; } }
    }

    /// <summary>Parameters of a parametric equaliser band (BASS_FX_DX8_PARAMEQ).</summary>
    public class BASS_DX8_PARAMEQ
    {
        public float fCenter;
        public float fBandwidth;
        public float fGain;
    }
}
