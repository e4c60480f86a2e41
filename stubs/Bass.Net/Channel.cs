// Stand-in for the Bass.Net library (Un4seen.Bass), written for this project; there is no sound device.
// One open stream. With no device to play on, a playing channel's position follows the clock.
using System.Collections.Generic;
using System.Diagnostics;

namespace Un4seen.Bass
{
    /// <summary>A stream handle's state; every member is used under Bass's lock.</summary>
    internal sealed class Channel
    {
        public readonly string Path;      // the file name or the URL
        public readonly int Freq;
        public readonly int Chans;
        public readonly long Length;      // bytes of 16-bit output, -1 when unknown
        public readonly NetStream Net;    // null for a file
        public float Volume = 1f;
        public readonly Dictionary<int, BASS_DX8_PARAMEQ> Fx = new Dictionary<int, BASS_DX8_PARAMEQ>();
        public readonly Dictionary<int, DSPPROC> Dsp = new Dictionary<int, DSPPROC>();
        public readonly Dictionary<int, Sync> Syncs = new Dictionary<int, Sync>();

        private BASSActive state = BASSActive.BASS_ACTIVE_STOPPED;
        private long startPos;            // the position when the clock was last started or stopped
        private readonly Stopwatch clock = new Stopwatch();

        public Channel(string path, int freq, int chans, long length, NetStream net)
        {
            Path = path;
            Freq = freq;
            Chans = chans;
            Length = length;
            Net = net;
        }

        private int BlockAlign { get { return Chans * 2; } }

        public long Seconds2Bytes(double seconds) => (long)(seconds * Freq) * BlockAlign;

        public double Bytes2Seconds(long bytes) => (double)bytes / ((long)Freq * BlockAlign);

        public long Position { get { CheckEnd(); return Now(); } }

        public BASSActive State { get { CheckEnd(); return state; } }

        private long Now() => state == BASSActive.BASS_ACTIVE_PLAYING ? startPos + Seconds2Bytes(clock.Elapsed.TotalSeconds) : startPos;

        // A playing channel that has reached its length stops there.
        private void CheckEnd()
        {
            if (state == BASSActive.BASS_ACTIVE_PLAYING && Length >= 0 && Now() >= Length)
                Halt(BASSActive.BASS_ACTIVE_STOPPED, Length);
        }

        private void Halt(BASSActive newState, long position)
        {
            state = newState;
            startPos = position;
            clock.Reset();
        }

        /// <summary>Plays on from the current position, or from the start when asked to or when at the end.</summary>
        public void Play(bool restart)
        {
            long from = Position;
            if (restart || (Length >= 0 && from >= Length))
                from = 0;
            startPos = from;
            state = BASSActive.BASS_ACTIVE_PLAYING;
            clock.Restart();
        }

        public bool Pause()
        {
            if (State != BASSActive.BASS_ACTIVE_PLAYING)
                return false;
            Halt(BASSActive.BASS_ACTIVE_PAUSED, Now());
            return true;
        }

        public void Stop()
        {
            Halt(BASSActive.BASS_ACTIVE_STOPPED, Position);
        }

        /// <summary>Moves to a byte position within the length; an internet stream cannot seek.</summary>
        public bool Seek(long position)
        {
            if (Net != null || position < 0 || position > Length)
                return false;
            startPos = position - position % BlockAlign;
            if (state == BASSActive.BASS_ACTIVE_PLAYING)
                clock.Restart();
            return true;
        }

        /// <summary>Bytes of the download played so far, given the stream's byte rate.</summary>
        public long Consumed() => System.Math.Min(Net.Downloaded, (long)(Bytes2Seconds(Position) * Net.ByteRate));
    }

    internal sealed class Sync
    {
        public readonly BASSSync Type;
        public readonly SYNCPROC Proc;
        public readonly System.IntPtr User;

        public Sync(BASSSync type, SYNCPROC proc, System.IntPtr user)
        {
            Type = type;
            Proc = proc;
            User = user;
        }
    }
}
