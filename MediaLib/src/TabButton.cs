/*
 * A clickable tab made of an icon and a caption over a background image, with all images loaded
 * from the current theme's folder. The name passed to the constructor is the tab's identity. That
 * name decides which icon files IsSelected loads, and which MediaLibrary window a click asks
 * MediaLibrary.StaticVar to show. Clicks on the icon, on the caption or on the control's own
 * surface all end in the same method. The constructor sets only the normal background, so the icon
 * stays empty until IsSelected is first assigned.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using Gui;

namespace MediaLib
{
	public class TabButton : System.Windows.Forms.UserControl
	{
		#region Variables
			/// <summary> 
			/// Required designer variable.
			/// </summary>
			private System.ComponentModel.IContainer components;

			private System.Windows.Forms.PictureBox ButtonIcon;
			private System.Windows.Forms.Label ButtonCaption;

			/// <summary>
			/// Changed only through IsSelected, whose setter also swaps the images.
			/// </summary>
			private bool isSelected;
			/// <summary>
			/// Expected to be one of the five names tested in IsSelected and tabClick. Any other
			/// value gets no icon, and a click on it does nothing.
			/// </summary>
			private string tabName;
			private string tabCaption;
		#endregion

		#region Constructors/Destructors
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion


			#region Windows Form Designer generated code
			/// <summary>
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
			{
				this.ButtonIcon = new System.Windows.Forms.PictureBox();
				this.ButtonCaption = new System.Windows.Forms.Label();
				((System.ComponentModel.ISupportInitialize)(this.ButtonIcon)).BeginInit();
				this.SuspendLayout();
				// 
				// ButtonIcon
				// 
				this.ButtonIcon.Location = new System.Drawing.Point(5, 4);
				this.ButtonIcon.Name = "ButtonIcon";
				this.ButtonIcon.Size = new System.Drawing.Size(36, 26);
				this.ButtonIcon.TabIndex = 0;
				this.ButtonIcon.TabStop = false;
				this.ButtonIcon.Click += new System.EventHandler(this.ButtonIcon_Click);
				// 
				// ButtonCaption
				// 
				this.ButtonCaption.BackColor = System.Drawing.Color.Transparent;
				this.ButtonCaption.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.ButtonCaption.ForeColor = System.Drawing.Color.White;
				this.ButtonCaption.Location = new System.Drawing.Point(45, 3);
				this.ButtonCaption.Name = "ButtonCaption";
				this.ButtonCaption.Size = new System.Drawing.Size(79, 30);
				this.ButtonCaption.TabIndex = 1;
				this.ButtonCaption.Text = "Caption";
				this.ButtonCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				this.ButtonCaption.Click += new System.EventHandler(this.ButtonCaption_Click);
				// 
				// TabButton
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.Controls.Add(this.ButtonCaption);
				this.Controls.Add(this.ButtonIcon);
				this.Name = "TabButton";
				this.Size = new System.Drawing.Size(127, 36);
				this.Click += new System.EventHandler(this.TabButton_Click);
				((System.ComponentModel.ISupportInitialize)(this.ButtonIcon)).EndInit();
				this.ResumeLayout(false);

			}
			#endregion

			#region Accessors
			public bool IsSelected
			{
				get
				{
					return this.isSelected;
				}

				// Every set reloads the background and icon from the current theme folder, even
				// when the value has not changed, and releases the images they replace.
				// Image.FromFile throws FileNotFoundException if a theme lacks the file.
				set
				{
					this.isSelected = value;
					// The old images are kept here so they can be disposed after the new ones are
					// assigned.
					Image previousBackground = this.BackgroundImage;
					Image previousIcon = this.ButtonIcon.Image;
					
					if ( this.isSelected )
					{
						// Example: with ThemeName "Dark", this reads AppPath +
						// "Themes/Dark/ml-menu-selection.png". AppPath is joined without a
						// separator, so it must already end with one.
						this.BackgroundImage = Image.FromFile(Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/ml-menu-selection.png");
						// These checks are separate ifs, not else-ifs. Because the names differ,
						// at most one matches, and an unknown name leaves the previous icon in
						// place.
						if (this.TabName == "localMediaButton")
						{
							this.ButtonIcon.Image = Image.FromFile(Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/local-media-selected.png");
						}
						if (this.TabName == "playlistsButton")
						{
							this.ButtonIcon.Image = Image.FromFile(Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/playlists-selected.png");
						}
						if (this.TabName == "radioButton")
						{
							this.ButtonIcon.Image = Image.FromFile(Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/radio-selected.png");
						}
						if (this.TabName == "mostPlayedButton")
						{
							this.ButtonIcon.Image = Image.FromFile(Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/most-played-selected.png");
						}
						if (this.TabName == "sugestionsButton")
						{
							this.ButtonIcon.Image = Image.FromFile(Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/suggestions-selected.png");
						}
					} 
					else
					{
						this.BackgroundImage = Image.FromFile(Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/ml-menu-normal.png");
						if (this.TabName == "localMediaButton")
						{
							this.ButtonIcon.Image = Image.FromFile(Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/local-media.png");
						}
						if (this.TabName == "playlistsButton")
						{
							this.ButtonIcon.Image = Image.FromFile(Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/playlists.png");
						}
						if (this.TabName == "radioButton")
						{
							this.ButtonIcon.Image = Image.FromFile(Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/radio.png");
						}
						if (this.TabName == "mostPlayedButton")
						{
							this.ButtonIcon.Image = Image.FromFile(Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/most-played.png");
						}
						if (this.TabName == "sugestionsButton")
						{
							this.ButtonIcon.Image = Image.FromFile(Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/suggestions.png");
						}
					}
					if (previousBackground != null)
					{
						previousBackground.Dispose();
					}
					// The identity check keeps the icon alive when no name matched and it was not
					// replaced. The background is replaced in both branches, so it needs no such
					// check.
					if (previousIcon != null && previousIcon != this.ButtonIcon.Image)
					{
						previousIcon.Dispose();
					}
				}
			}

			public string TabName
			{
				get
				{
					return this.tabName;
				}

				set
				{
					this.tabName = value;
				}
			}
			public string TabCaption
			{
				get
				{
					return this.tabCaption;
				}

				set
				{
					this.tabCaption = value;
					// The label updates immediately. The getter returns the field, which is null
					// until first set, even though the label starts out showing "Caption".
					this.ButtonCaption.Text = this.tabCaption;
				}
			}
			#endregion

			public TabButton(string tabName)
			{
				InitializeComponent();
				this.TabName = tabName;
				// Assigned directly instead of through IsSelected, so no icon is loaded and
				// isSelected stays false.
				this.BackgroundImage = Image.FromFile(Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/ml-menu-normal.png");

				// Repeats the icon bounds already set in InitializeComponent, using the same
				// values.
				this.ButtonIcon.Left = 5;
				this.ButtonIcon.Top = 4;
				this.ButtonIcon.Width = 36;
				this.ButtonIcon.Height = 26;
			}


			/// <summary>
			/// Translates the tab name into a MediaLibrary.Window value. The tab does not change
			/// its own IsSelected here.
			/// </summary>
			private void tabClick()
			{
				if (this.TabName == "localMediaButton")
				{
					MediaLibrary.StaticVar.ShowWindow(MediaLibrary.Window.LocalMedia);
				}
				if (this.TabName == "playlistsButton")
				{
					MediaLibrary.StaticVar.ShowWindow(MediaLibrary.Window.Playlists);
				}
				if (this.TabName == "radioButton")
				{
					MediaLibrary.StaticVar.ShowWindow(MediaLibrary.Window.Radio);
				}
				if (this.TabName == "mostPlayedButton")
				{
					MediaLibrary.StaticVar.ShowWindow(MediaLibrary.Window.Top10);
				}
				if (this.TabName == "sugestionsButton")
				{
					MediaLibrary.StaticVar.ShowWindow(MediaLibrary.Window.Sugestions);
				}
			}

			private void ButtonCaption_Click(object sender, System.EventArgs e)
			{
				this.tabClick();
			}

			private void ButtonIcon_Click(object sender, System.EventArgs e)
			{
				this.tabClick();
			}

			private void TabButton_Click(object sender, System.EventArgs e)
			{
				this.tabClick();
			}
	}
}
