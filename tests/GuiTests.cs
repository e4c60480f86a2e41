using System.Windows.Forms;
using Gui;
using MetalPlayer.Forms.Controls.Buttons;
using Xunit;

namespace Tests
{
	public class GuiTests : TestBase
	{
		[Fact]
		public void ButtonAndSkinOnMainTakeTheirSizeFromTheTheme()
		{
			Form form = new Form();
			form.Name = "Main";
			FormSkin skin = new FormSkin();
			PlayButton button = new PlayButton();
			button.Width = 1;
			form.Controls.Add(button);
			form.Controls.Add(skin);
			form.Show();
			Application.DoEvents();

			Assert.Equal("Default", Interface.ThemeName);
			Assert.NotNull(button.BackgroundImage);
			Assert.Equal(28, button.Width);
			Assert.Equal(1024, skin.MainMaximumWidth);
			Assert.Equal(1024, form.MaximumSize.Width);
			Assert.Equal(347, form.MinimumSize.Width);
			Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
			Assert.NotNull(form.Region);
			form.Dispose();
		}
	}
}
