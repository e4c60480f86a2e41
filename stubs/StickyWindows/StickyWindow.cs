// Stand-in for the StickyWindows library (Blue.Windows), written for this project. It holds only
// the members this repository's code uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Blue.Windows
{
    /// <summary>
    /// Makes a form stick to the edges of its screen's working area when moved near them, and lets
    /// a borderless form be resized by dragging its lower-right corner.
    /// </summary>
    public class StickyWindow
    {
        /// <summary>
        /// An edge this close, in pixels, pulls the window onto it.
        /// </summary>
        private const int StickGap = 10;

        /// <summary>
        /// The side, in pixels, of the square in the lower-right corner that resizes the window.
        /// </summary>
        private const int GripSize = 16;

        private readonly Form form;
        private bool resizing;
        private Point resizeStart;
        private Size sizeAtStart;

        public StickyWindow(Form form)
        {
            this.form = form;
            Resizable = true;
            form.LocationChanged += Form_LocationChanged;
            form.MouseDown += Form_MouseDown;
            form.MouseMove += Form_MouseMove;
            form.MouseUp += Form_MouseUp;
        }

        /// <summary>
        /// Whether dragging the lower-right corner resizes the window. True by default.
        /// </summary>
        public bool Resizable { get; set; }

        /// <summary>
        /// The pointer in the form's client coordinates. Presses on the skin reach the form in the
        /// coordinates of the control under the pointer, so they are taken from the screen.
        /// </summary>
        private Point Pointer
        {
            get { return form.PointToClient(Control.MousePosition); }
        }

        private bool InGrip(Point point)
        {
            Size client = form.ClientSize;
            return point.X >= client.Width - GripSize && point.Y >= client.Height - GripSize;
        }

        private void Form_LocationChanged(object sender, EventArgs e)
        {
            if (form.WindowState != FormWindowState.Normal)
                return;
            Rectangle bounds = form.Bounds;
            Rectangle area = Screen.FromRectangle(bounds).WorkingArea;
            int x = bounds.X;
            int y = bounds.Y;
            if (Math.Abs(bounds.Left - area.Left) <= StickGap)
                x = area.Left;
            else if (Math.Abs(bounds.Right - area.Right) <= StickGap)
                x = area.Right - bounds.Width;
            if (Math.Abs(bounds.Top - area.Top) <= StickGap)
                y = area.Top;
            else if (Math.Abs(bounds.Bottom - area.Bottom) <= StickGap)
                y = area.Bottom - bounds.Height;
            // Setting the snapped place raises this handler again, which then finds nothing to do.
            if (x != bounds.X || y != bounds.Y)
                form.Location = new Point(x, y);
        }

        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            if (Resizable && e.Button == MouseButtons.Left && InGrip(Pointer))
            {
                resizing = true;
                resizeStart = Pointer;
                sizeAtStart = form.Size;
                form.Capture = true;
            }
        }

        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            if (resizing)
            {
                // The top-left corner stays put, so client coordinates measure the drag. The form
                // keeps the size within its MinimumSize and MaximumSize.
                Point pointer = Pointer;
                form.Size = new Size(sizeAtStart.Width + pointer.X - resizeStart.X, sizeAtStart.Height + pointer.Y - resizeStart.Y);
            }
            else
            {
                form.Cursor = Resizable && InGrip(Pointer) ? Cursors.SizeNWSE : Cursors.Default;
            }
        }

        private void Form_MouseUp(object sender, MouseEventArgs e)
        {
            if (resizing)
            {
                resizing = false;
                form.Capture = false;
            }
        }
    }
}
