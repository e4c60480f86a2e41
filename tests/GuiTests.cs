/*
 * Shows buttons and skins on real forms and checks that their images, sizes and the form's limits,
 * border and region come from the active theme, and that a button keeps an image when its theme
 * folder lacks its hover image. Interface.ThemeName is static, so a test that changes it puts
 * Default back.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Common;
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
			// A width of 1 makes sure the 28 asserted below is set by the theme.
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

		[Fact]
		public void AButtonWhoseThemeLacksItsHoverImageKeepsItsOwn()
		{
			// The Plain theme gets only close-button.png, so the hover image the button asks for
			// on mouse enter is absent.
			Directory.CreateDirectory(Utils.AppPath + "Themes/Plain");
			File.Copy(Utils.AppPath + "Themes/Default/close-button.png", Utils.AppPath + "Themes/Plain/close-button.png", true);
			Interface.ThemeName = "Plain";
			try
			{
				Form form = new Form();
				CloseButton button = new CloseButton();
				form.Controls.Add(button);
				form.Show();
				Fire(button, "OnMouseEnter", EventArgs.Empty);
				Fire(button, "OnMouseLeave", EventArgs.Empty);
				Assert.NotEqual(0, button.BackgroundImage.Width);
				form.Dispose();
			}
			finally
			{
				// Other tests assert the Default theme, so it is restored and the Plain folder
				// removed even when an assertion fails.
				Interface.ThemeName = "Default";
				Directory.Delete(Utils.AppPath + "Themes/Plain", true);
			}
		}
	}
}
