// Stand-in for the DirectShowLib library, written for this project. It declares only the types and
// members VideoFrame calls, as plain interfaces: nothing here creates or activates a filter graph
// (COM does not exist under Mono, so VideoFrame.Play ends in its catch). Each method returns an
// HRESULT, as DirectShow's do.
using System;

namespace DirectShowLib
{
    /// <summary>
    /// Class ids of the DirectShow objects VideoFrame creates.
    /// </summary>
    public static class Clsid
    {
        public static readonly Guid FilterGraph = new Guid("e436ebb3-524f-11ce-9f53-0020af0ba770");
    }

    /// <summary>
    /// OLE Automation boolean: true is -1.
    /// </summary>
    public enum OABool
    {
        False = 0,
        True = -1
    }

    /// <summary>
    /// Window style bits for the video window.
    /// </summary>
    [Flags]
    public enum WindowStyle
    {
        Child = 0x40000000
    }

    public interface IGraphBuilder
    {
        int RenderFile(string file, string playList);
    }

    public interface IBasicAudio
    {
        /// <summary>
        /// The volume in hundredths of a decibel, from -10000 (silent) to 0 (full).
        /// </summary>
        int put_Volume(int volume);
    }

    public interface IBasicVideo2
    {
        int get_SourceHeight(out int sourceHeight);
        int get_SourceWidth(out int sourceWidth);
        int get_BitRate(out int bitRate);
        int get_AvgTimePerFrame(out double avgTimePerFrame);
    }

    public interface IVideoWindow
    {
        int put_Owner(IntPtr owner);
        int put_WindowStyle(WindowStyle windowStyle);
        int SetWindowForeground(OABool focus);
        int SetWindowPosition(int left, int top, int width, int height);
        int put_Caption(string caption);
        int get_FullScreenMode(out OABool fullScreenMode);
        int put_FullScreenMode(OABool fullScreenMode);
        int put_MessageDrain(IntPtr drain);
        int put_Visible(OABool visible);
    }

    public interface IMediaEvent
    {
    }

    public interface IMediaEventEx : IMediaEvent
    {
        int SetNotifyWindow(IntPtr hwnd, int msg, IntPtr instanceData);
    }

    public interface IMediaPosition
    {
        /// <summary>
        /// The length in seconds.
        /// </summary>
        int get_Duration(out double length);
        int put_CurrentPosition(double position);
        int get_CurrentPosition(out double position);
    }

    public interface IMediaControl
    {
        int Run();
        int Stop();
        int Pause();
    }
}
