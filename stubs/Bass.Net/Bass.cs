// Stand-in for the Bass.Net library (Un4seen.Bass), written for this project; there is no sound device.
// The Bass calls the player makes. Handles are counted up from a non-zero start; an unknown handle
// gives false, 0 or -1, as the real library answers.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Un4seen.Bass
{
    public static class Bass
    {
        // Internet streams are taken to decode to CD-rate stereo: nothing in an HTTP reply says more.
        private const int NetFreq = 44100;
        private const int NetChans = 2;

        private static readonly object gate = new object();
        private static readonly Dictionary<int, Channel> channels = new Dictionary<int, Channel>();
        private static readonly Dictionary<BASSConfig, int> config = new Dictionary<BASSConfig, int>();
        private static readonly Dictionary<BASSConfig, IntPtr> configPtr = new Dictionary<BASSConfig, IntPtr>();
        private static int lastHandle = 0x10000;

        // --- set-up -------------------------------------------------------------------------

        /// <summary>There is no device to open; the engine is always ready.</summary>
        public static bool BASS_Init(int device, int freq, BASSInit flags, IntPtr win) => true;

        /// <summary>Frees every channel.</summary>
        public static bool BASS_Free()
        {
            List<Channel> all;
            lock (gate)
            {
                all = new List<Channel>(channels.Values);
                channels.Clear();
            }
            all.ForEach(Close);
            return true;
        }

        public static bool BASS_SetConfig(BASSConfig option, int newValue)
        {
            lock (gate)
                config[option] = newValue;
            return true;
        }

        public static bool BASS_SetConfigPtr(BASSConfig option, IntPtr newValue)
        {
            lock (gate)
                configPtr[option] = newValue;
            return true;
        }

        /// <summary>No plugins are available: always 0.</summary>
        public static int BASS_PluginLoad(string file) => 0;

        /// <summary>There is no recording device: always false.</summary>
        public static bool BASS_RecordInit(int device) => false;

        /// <summary>There is no recording device: always 0.</summary>
        public static int BASS_RecordStart(int freq, int chans, BASSFlag flags, RECORDPROC proc, IntPtr user) => 0;

        // --- streams ------------------------------------------------------------------------

        /// <summary>Opens a file, reading its rate, channels and duration with TagLibSharp; 0 when it
        /// cannot be read.</summary>
        public static int BASS_StreamCreateFile(string file, long offset, long length, BASSFlag flags)
        {
            int freq, chans;
            TimeSpan duration;
            try
            {
                using (TagLib.File f = TagLib.File.Create(file))
                {
                    freq = f.Properties.AudioSampleRate;
                    chans = f.Properties.AudioChannels;
                    duration = f.Properties.Duration;
                }
            }
            catch (Exception)
            {
                return 0;
            }
            if (freq <= 0 || chans <= 0)
                return 0;
            long frames = (long)Math.Round(duration.TotalSeconds * freq);
            return Register(new Channel(file, freq, chans, frames * chans * 2, null));
        }

        /// <summary>Opens an internet stream with an HTTP GET; 0 when it cannot connect or the reply
        /// is not 2xx. With BASS_STREAM_STATUS each reply header line goes to proc before it returns.</summary>
        public static int BASS_StreamCreateURL(string url, int offset, BASSFlag flags, DOWNLOADPROC proc, IntPtr user)
        {
            IntPtr agentPtr;
            string agent = null;
            lock (gate)
                if (configPtr.TryGetValue(BASSConfig.BASS_CONFIG_NET_AGENT, out agentPtr) && agentPtr != IntPtr.Zero)
                    agent = Marshal.PtrToStringAnsi(agentPtr);
            NetStream net = NetStream.Open(url, offset, agent);
            if (net == null)
                return 0;
            try
            {
                if ((flags & BASSFlag.BASS_STREAM_STATUS) != 0 && proc != null)
                    foreach (string line in net.HttpTags)
                    {
                        IntPtr text = Marshal.StringToHGlobalAnsi(line);
                        try { proc(text, 0, user); }
                        finally { Marshal.FreeHGlobal(text); }
                    }
            }
            catch
            {
                net.Close();
                throw;
            }
            int handle = Register(new Channel(url, NetFreq, NetChans, -1, net));
            net.Start(() => FireSyncs(handle, BASSSync.BASS_SYNC_META));
            return handle;
        }

        public static bool BASS_StreamFree(int handle)
        {
            Channel c = On(handle, null, found => { channels.Remove(handle); return found; });
            if (c == null)
                return false;
            Close(c);
            return true;
        }

        /// <summary>File positions of an internet stream's download (CURRENT: what the clock has
        /// played of it); -1 for anything else.</summary>
        public static long BASS_StreamGetFilePosition(int handle, BASSStreamFilePosition mode)
        {
            return On(handle, -1L, c =>
                c.Net == null ? -1 :
                mode == BASSStreamFilePosition.BASS_FILEPOS_END ? c.Net.ContentLength :
                mode == BASSStreamFilePosition.BASS_FILEPOS_DOWNLOAD ? c.Net.Downloaded :
                mode == BASSStreamFilePosition.BASS_FILEPOS_CURRENT ? c.Consumed() : -1);
        }

        // --- channels -----------------------------------------------------------------------

        public static bool BASS_ChannelGetInfo(int handle, BASS_CHANNELINFO info)
        {
            return info != null && On(handle, false, c =>
            {
                info.freq = c.Freq;
                info.chans = c.Chans;
                info.ctype = BASSChannelType.BASS_CTYPE_STREAM;
                return true;
            });
        }

        public static BASS_CHANNELINFO BASS_ChannelGetInfo(int handle)
        {
            BASS_CHANNELINFO info = new BASS_CHANNELINFO();
            return BASS_ChannelGetInfo(handle, info) ? info : null;
        }

        public static bool BASS_ChannelPlay(int handle, bool restart)
        {
            return On(handle, false, c => { c.Play(restart); return true; });
        }

        public static bool BASS_ChannelPause(int handle) => On(handle, false, c => c.Pause());

        public static bool BASS_ChannelStop(int handle)
        {
            return On(handle, false, c => { c.Stop(); return true; });
        }

        public static BASSActive BASS_ChannelIsActive(int handle) => On(handle, BASSActive.BASS_ACTIVE_STOPPED, c => c.State);

        public static long BASS_ChannelGetPosition(int handle) => On(handle, -1L, c => c.Position);

        public static bool BASS_ChannelSetPosition(int handle, long pos, BASSMode mode) => On(handle, false, c => c.Seek(pos));

        public static long BASS_ChannelGetLength(int handle) => On(handle, -1L, c => c.Length);

        public static long BASS_ChannelSeconds2Bytes(int handle, double pos) => On(handle, -1L, c => c.Seconds2Bytes(pos));

        public static double BASS_ChannelBytes2Seconds(int handle, long pos) => On(handle, -1.0, c => c.Bytes2Seconds(pos));

        public static bool BASS_ChannelSetAttribute(int handle, BASSAttribute attrib, float value)
        {
            return On(handle, false, c => { c.Volume = value; return true; });
        }

        public static bool BASS_ChannelGetAttribute(int handle, BASSAttribute attrib, ref float value)
        {
            float volume = On(handle, float.NaN, c => c.Volume);
            if (float.IsNaN(volume))
                return false;
            value = volume;
            return true;
        }

        // --- effects, DSP and syncs ---------------------------------------------------------

        public static int BASS_ChannelSetFX(int handle, BASSFXType type, int priority)
        {
            return On(handle, 0, c => { int fx = ++lastHandle; c.Fx[fx] = new BASS_DX8_PARAMEQ(); return fx; });
        }

        /// <summary>Keeps a copy of the BASS_DX8_PARAMEQ given.</summary>
        public static bool BASS_FXSetParameters(int handle, object par)
        {
            lock (gate)
                return Copy(par as BASS_DX8_PARAMEQ, FindFx(handle));
        }

        /// <summary>Copies the kept parameters into the BASS_DX8_PARAMEQ given.</summary>
        public static bool BASS_FXGetParameters(int handle, object par)
        {
            lock (gate)
                return Copy(FindFx(handle), par as BASS_DX8_PARAMEQ);
        }

        /// <summary>Keeps the callback; with no output there is no sample data to hand it.</summary>
        public static int BASS_ChannelSetDSP(int handle, DSPPROC proc, IntPtr user, int priority)
        {
            return On(handle, 0, c => { int dsp = ++lastHandle; c.Dsp[dsp] = proc; return dsp; });
        }

        /// <summary>BASS_SYNC_META syncs fire, from the download thread, when an internet stream's
        /// metadata changes.</summary>
        public static int BASS_ChannelSetSync(int handle, BASSSync type, long param, SYNCPROC proc, IntPtr user)
        {
            return On(handle, 0, c => { int sync = ++lastHandle; c.Syncs[sync] = new Sync(type, proc, user); return sync; });
        }

        // --- tags ---------------------------------------------------------------------------

        /// <summary>For BASS_TAG_META, the current metadata as ANSI text; IntPtr.Zero when none.</summary>
        public static IntPtr BASS_ChannelGetTags(int handle, BASSTag tags) => On(handle, IntPtr.Zero, c => c.Net == null ? IntPtr.Zero : c.Net.MetaPointer);

        public static string[] BASS_ChannelGetTagsHTTP(int handle) => On(handle, null, c => c.Net == null ? null : (string[])c.Net.HttpTags.Clone());

        public static string[] BASS_ChannelGetTagsICY(int handle) => On(handle, null, c => c.Net == null || c.Net.IcyTags == null ? null : (string[])c.Net.IcyTags.Clone());

        public static string[] BASS_ChannelGetTagsMETA(int handle) => On(handle, null, c => c.Net == null || c.Net.Meta == null ? null : new string[] { c.Net.Meta });

        /// <summary>Nothing here decodes Ogg, so there are never Ogg comments.</summary>
        public static string[] BASS_ChannelGetTagsOGG(int handle) => null;

        // --- inside the assembly ------------------------------------------------------------

        internal static Channel Find(int handle) => On(handle, null, c => c);

        /// <summary>The file and the current byte position of a channel; false for an unknown handle.</summary>
        internal static bool Playhead(int handle, out string path, out long position)
        {
            Channel c = null;
            position = On(handle, -1L, found => { c = found; return found.Position; });
            path = c == null ? null : c.Path;
            return c != null;
        }

        // Runs action on the channel under the lock; unknown when there is no such channel.
        private static T On<T>(int handle, T unknown, Func<Channel, T> action)
        {
            lock (gate)
            {
                Channel c;
                return channels.TryGetValue(handle, out c) ? action(c) : unknown;
            }
        }

        private static int Register(Channel c)
        {
            lock (gate)
            {
                int handle = ++lastHandle;
                channels[handle] = c;
                return handle;
            }
        }

        private static void Close(Channel c)
        {
            if (c.Net != null)
                c.Net.Close();
        }

        private static BASS_DX8_PARAMEQ FindFx(int handle)
        {
            BASS_DX8_PARAMEQ fx;
            foreach (Channel c in channels.Values)
                if (c.Fx.TryGetValue(handle, out fx))
                    return fx;
            return null;
        }

        private static bool Copy(BASS_DX8_PARAMEQ from, BASS_DX8_PARAMEQ to)
        {
            if (from == null || to == null)
                return false;
            to.fCenter = from.fCenter;
            to.fBandwidth = from.fBandwidth;
            to.fGain = from.fGain;
            return true;
        }

        // Calls a channel's syncs of one type, outside the lock.
        private static void FireSyncs(int handle, BASSSync type)
        {
            List<KeyValuePair<int, Sync>> due = On(handle, null, c => new List<KeyValuePair<int, Sync>>(c.Syncs));
            if (due != null)
                foreach (KeyValuePair<int, Sync> s in due)
                    if (s.Value.Type == type)
                        s.Value.Proc(s.Key, handle, 0, s.Value.User);
        }
    }
}
