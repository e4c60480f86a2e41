using System.Drawing;
using System.Windows.Forms;

namespace Gui
{
	/// <summary>
	/// Gives controls the theme's font family, named in theme-config under General/Config/Font.
	/// </summary>
	public class Fonts
	{
		public void SetFont(Control control, float size, FontStyle style)
		{
			FormConfiguration configFile = new FormConfiguration("theme-config");
			// A theme without a font keeps the control's own family.
			string family = configFile.GetSetting("General/Config/", "Font", control.Font.FontFamily.Name);
			control.Font = new Font(family, size, style);
		}
	}
}
