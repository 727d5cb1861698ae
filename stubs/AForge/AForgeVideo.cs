/*
 * Stand-in for the camera library AForge.Video / AForge.Video.DirectShow, which NuGet does not serve.
 * It offers one camera, with only the members the program calls. Once started, the camera draws its
 * own pictures (a moving bar and the time) and hands each one to NewFrame from its own thread, as a
 * capture device does, until it is told to stop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;

namespace AForge.Video
{
    public class NewFrameEventArgs : EventArgs
    {
        public NewFrameEventArgs(Bitmap frame) { Frame = frame; }
        public Bitmap Frame { get; }
    }

    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);
}

namespace AForge.Video.DirectShow
{
    using AForge.Video;

    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        public FilterInfo(string name, string moniker) { Name = name; MonikerString = moniker; }
        public string Name { get; }
        public string MonikerString { get; }
    }

    /// <summary>The devices of a category: here the one stand-in camera for video input.</summary>
    public class FilterInfoCollection : List<FilterInfo>
    {
        public FilterInfoCollection(Guid category)
        {
            if (category == FilterCategory.VideoInputDevice)
                Add(new FilterInfo("Stand-in camera", "@device:standin:camera0"));
        }
    }

    public class VideoCaptureDevice
    {
        private Thread _thread;
        private volatile bool _stop;

        public VideoCaptureDevice(string moniker) { Source = moniker; }

        public string Source { get; }
        public event NewFrameEventHandler NewFrame;
        public bool IsRunning => _thread != null && _thread.IsAlive;

        public void Start()
        {
            if (IsRunning) return;
            _stop = false;
            _thread = new Thread(Run) { IsBackground = true };
            _thread.Start();
        }

        public void SignalToStop() => _stop = true;

        public void WaitForStop()
        {
            _thread?.Join();
            _thread = null;
        }

        private void Run()
        {
            for (int n = 0; !_stop; n++)
            {
                using (var frame = new Bitmap(320, 240))
                {
                    using (var g = Graphics.FromImage(frame))
                    {
                        g.Clear(Color.DimGray);
                        g.FillRectangle(Brushes.Orange, (n * 8) % 320, 0, 40, 240);
                        g.DrawString(DateTime.Now.ToString("HH:mm:ss.fff"), SystemFonts.DefaultFont, Brushes.White, 10, 10);
                    }
                    NewFrame?.Invoke(this, new NewFrameEventArgs(frame));
                }
                Thread.Sleep(40);
            }
        }
    }
}
