using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Gui
{
	/// <summary>
	/// Rounds the corners of a borderless window. A skin not yet on a window has none to round.
	/// </summary>
	public static class FormSmooth
	{
		public static void SmoothForm(Form form, int radius)
		{
			if (form == null)
			{
				return;
			}
			int diameter = radius * 2;
			GraphicsPath path = new GraphicsPath();
			path.AddArc(0, 0, diameter, diameter, 180, 90);
			path.AddArc(form.Width - diameter, 0, diameter, diameter, 270, 90);
			path.AddArc(form.Width - diameter, form.Height - diameter, diameter, diameter, 0, 90);
			path.AddArc(0, form.Height - diameter, diameter, diameter, 90, 90);
			path.CloseFigure();
			form.Region = new Region(path);
		}
	}
}
