/*
 * Draws a themed border around whichever form hosts this control, using eight stretched image
 * panels for the top bar, sides, bottom and four corners. The constructor reads the theme name
 * from settings and calls LoadSkin. The Load handler calls LoadSkin again once a parent form
 * exists, strips the form's own border, fills it, and attaches window helpers. LoadSkin also reads
 * size limits from the theme config and applies them according to the parent form's Name. Resize
 * then moves the right and bottom pieces to follow the control's size.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Blue.Windows;
using Common;
namespace Gui
{
	/// <summary>
	/// Skins Windows Form.
	/// </summary>
	public class FormSkin : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// panel1 docks to the top and holds the top bar with both top corners; the other five
		/// panels sit directly on this control.
		/// </summary>
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Panel rightPanel;
		private System.Windows.Forms.Panel leftPanel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel rightTopPanel;
		private System.Windows.Forms.Panel leftTopPanel;
		private System.Windows.Forms.Panel topPanel;
		private System.Windows.Forms.Panel rightBottomPanel;
		private System.Windows.Forms.Panel leftBottomPanel;
		/// <summary>
		/// Created only in the Load handler, so CanResizeForm reads false and ignores writes until
		/// then.
		/// </summary>
		private StickyWindow stickyWindow;
		/// <summary>
		/// These limits are filled by LoadSkin from the theme config, picked by the parent form's
		/// name; they stay zero for forms whose branch never runs.
		/// </summary>
		private int mainMinimumWidth;
		private int mainMinimumHeight;
		private int mainMaximumWidth;
		private int mainMaximumHeight;
		private int videoMinimumWidth;
		private int videoMinimumHeight;
		private int playlistMinimumWidth;
		private int playlistMinimumHeight;
		private int libraryMinimumWidth;
		private int libraryMinimumHeight;
		private int equalizerMinimumWidth;
		private int equalizerMinimumHeight;
		private int equalizerMaximumWidth;
		private int equalizerMaximumHeight;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.leftPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rightTopPanel = new System.Windows.Forms.Panel();
            this.leftTopPanel = new System.Windows.Forms.Panel();
            this.topPanel = new System.Windows.Forms.Panel();
            this.rightBottomPanel = new System.Windows.Forms.Panel();
            this.leftBottomPanel = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bottomPanel.Location = new System.Drawing.Point(100, 270);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(240, 13);
            this.bottomPanel.TabIndex = 1;
            // 
            // rightPanel
            // 
            this.rightPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rightPanel.Location = new System.Drawing.Point(430, 17);
            this.rightPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.Size = new System.Drawing.Size(11, 253);
            this.rightPanel.TabIndex = 2;
            // 
            // leftPanel
            // 
            this.leftPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.leftPanel.Location = new System.Drawing.Point(0, 17);
            this.leftPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new System.Drawing.Size(11, 253);
            this.leftPanel.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rightTopPanel);
            this.panel1.Controls.Add(this.leftTopPanel);
            this.panel1.Controls.Add(this.topPanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(440, 19);
            this.panel1.TabIndex = 7;
            // 
            // rightTopPanel
            // 
            this.rightTopPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightTopPanel.Location = new System.Drawing.Point(340, 0);
            this.rightTopPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.rightTopPanel.Name = "rightTopPanel";
            this.rightTopPanel.Size = new System.Drawing.Size(100, 19);
            this.rightTopPanel.TabIndex = 9;
            // 
            // leftTopPanel
            // 
            this.leftTopPanel.Location = new System.Drawing.Point(0, 0);
            this.leftTopPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.leftTopPanel.Name = "leftTopPanel";
            this.leftTopPanel.Size = new System.Drawing.Size(100, 19);
            this.leftTopPanel.TabIndex = 8;
            // 
            // topPanel
            // 
            this.topPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.topPanel.Location = new System.Drawing.Point(100, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(240, 19);
            this.topPanel.TabIndex = 7;
            // 
            // rightBottomPanel
            // 
            this.rightBottomPanel.Location = new System.Drawing.Point(340, 270);
            this.rightBottomPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.rightBottomPanel.Name = "rightBottomPanel";
            this.rightBottomPanel.Size = new System.Drawing.Size(100, 13);
            this.rightBottomPanel.TabIndex = 8;
            // 
            // leftBottomPanel
            // 
            this.leftBottomPanel.Location = new System.Drawing.Point(0, 270);
            this.leftBottomPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.leftBottomPanel.Name = "leftBottomPanel";
            this.leftBottomPanel.Size = new System.Drawing.Size(100, 13);
            this.leftBottomPanel.TabIndex = 9;
            // 
            // FormSkin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.leftBottomPanel);
            this.Controls.Add(this.rightBottomPanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.leftPanel);
            this.Controls.Add(this.rightPanel);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "FormSkin";
            this.Size = new System.Drawing.Size(440, 283);
            this.Load += new System.EventHandler(this.FormSkin_Load);
            this.Resize += new System.EventHandler(this.FormSkin_Resize);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormSkin_Paint);
            this.SizeChanged += new System.EventHandler(this.FormSkin_SizeChanged);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// System.Windows.Forms.Form constructor.
		/// </summary>
		public FormSkin()
		{
			// The empty catch hides any failure here, leaving the designer layout with no images
			// and no error shown.
			try
			{
			InitializeComponent();
			Settings settings = new Settings( "Settings" );
			// "Default" is passed as the fallback, and the result is kept in Interface.ThemeName
			// so the Load handler reapplies the same theme.
			Interface.ThemeName = settings.GetSetting( "Theme", "Default" );
			LoadSkin( Interface.ThemeName );
			}
			catch
			{
			}
		}

		#region Properties
		/// <summary>
		/// Returns or sets the minimum width of the main form.
		/// </summary>
		public int MainMinimumWidth
		{
			get{ return mainMinimumWidth; }
			set{ mainMinimumWidth = value; }
		}

		/// <summary>
		/// Returns or sets the minimum height of the main form.
		/// </summary>
		public int MainMinimumHeight
		{
			get{ return mainMinimumHeight; }
			set{ mainMinimumHeight = value; }
		}

		/// <summary>
		/// Returns or sets the maximum width of the main form.
		/// </summary>
		public int MainMaximumWidth
		{
			get{ return mainMaximumWidth; }
			set{ mainMaximumWidth = value; }
		}

		/// <summary>
		/// Returns or sets the maximum height of the main form.
		/// </summary>
		public int MainMaximumHeight
		{
			get{ return mainMaximumHeight; }
			set{ mainMaximumHeight = value; }
		}

		/// <summary>
		/// Returns or sets the minimum width of the video form.
		/// </summary>
		public int VideoMinimumWidth
		{
			get{ return videoMinimumWidth; }
			set{ videoMinimumWidth = value; }
		}

		/// <summary>
		/// Returns or sets the minimum height of the video form.
		/// </summary>
		public int VideoMinimumHeight
		{
			get{ return videoMinimumHeight; }
			set{ videoMinimumHeight = value; }
		}

		/// <summary>
		/// Returns or sets the minimum width of the playlist form.
		/// </summary>
		public int PlaylistMinimumWidth
		{
			get{ return playlistMinimumWidth; }
			set{ playlistMinimumWidth = value; }
		}

		/// <summary>
		/// Returns or sets the minimum height of the playlist form.
		/// </summary>
		public int PlaylistMinimumHeight
		{
			get{ return playlistMinimumHeight; }
			set{ playlistMinimumHeight = value; }
		}

		/// <summary>
		/// Returns or sets the minimum width of the media library form.
		/// </summary>
		public int LibraryMinimumWidth
		{
			get{ return libraryMinimumWidth; }
			set{ libraryMinimumWidth = value; }
		}

		/// <summary>
		/// Returns or sets the minimum height of the media library form.
		/// </summary>
		public int LibraryMinimumHeight
		{
			get{ return libraryMinimumHeight; }
			set{ libraryMinimumHeight = value; }
		}

		/// <summary>
		/// Returns or sets the minimum width of the equalizer form.
		/// </summary>
		public int EqualizerMinimumWidth
		{
			get{ return equalizerMinimumWidth; }
			set{ equalizerMinimumWidth = value; }
		}

		/// <summary>
		/// Returns or sets the minimum height of the equalizer form.
		/// </summary>
		public int EqualizerMinimumHeight
		{
			get{ return equalizerMinimumHeight; }
			set{ equalizerMinimumHeight = value; }
		}

		/// <summary>
		/// Returns or sets the maximum width of the equalizer form.
		/// </summary>
		public int EqualizerMaximumWidth
		{
			get{ return equalizerMaximumWidth; }
			set{ equalizerMaximumWidth = value; }
		}

		/// <summary>
		/// Returns or sets the maximum height of the equalizer form.
		/// </summary>
		public int EqualizerMaximumHeight
		{
			get{ return equalizerMaximumHeight; }
			set{ equalizerMaximumHeight = value; }
		}

		/// <summary>
		/// Returns or sets whether this form can be resizes.
		/// </summary>
		public bool CanResizeForm
		{
			get
			{
				// Before Load there is no StickyWindow, so the form reports itself as not
				// resizable.
				if ( stickyWindow == null )
					return( false );
				return( ( stickyWindow.Resizable ) );
			}
			set
			{
				// Writes made before Load are dropped, not saved for later.
				if ( stickyWindow != null )
					stickyWindow.Resizable = value;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Loads a specific skin.
		/// </summary>
		/// <param name="themeName">The theme's name</param>
		public void LoadSkin( string themeName )
		{
			try
			{
			// Each path is AppPath + "/Themes/" + theme + "/" + file; for theme "Default" this is
			// AppPath/Themes/Default/topbar.png. Any exception, such as a missing image, a config
			// read error or ParentForm being null, jumps to the empty catch and skips every later
			// step, including the size limits.
			topPanel.BackgroundImage = Image.FromFile( Common.Utils.AppPath + "/Themes/" + themeName + "/topbar.png" );
			leftTopPanel.BackgroundImage = Image.FromFile( Common.Utils.AppPath + "/Themes/" + themeName + "/topleft.png" );
			rightTopPanel.BackgroundImage = Image.FromFile( Common.Utils.AppPath + "/Themes/" + themeName + "/topright.png" );
			leftPanel.BackgroundImage = Image.FromFile( Common.Utils.AppPath + "/Themes/" + themeName + "/left.png" );
			rightPanel.BackgroundImage = Image.FromFile( Common.Utils.AppPath + "/Themes/" + themeName + "/right.png" );
			leftBottomPanel.BackgroundImage = Image.FromFile( Common.Utils.AppPath + "/Themes/" + themeName + "/bottom-left.png" );
			rightBottomPanel.BackgroundImage = Image.FromFile( Common.Utils.AppPath + "/Themes/" + themeName + "/bottom-right.png" );
			bottomPanel.BackgroundImage = Image.FromFile( Common.Utils.AppPath + "/Themes/" + themeName + "/bottom.png" );

			FormConfiguration configFile = new FormConfiguration( "theme-config" );
			// The background colour is looked up by colour name, with "Black" as the fallback.
			this.BackColor = Color.FromName( configFile.GetSetting( "General/Config/", "FormsBackground", "Black" ) );
			// Each branch handles one form name; a form with any other name keeps its own minimum
			// and maximum sizes.
			if ( this.ParentForm.Name == "Main" )
			{
				// With the defaults, the main form can be 347 to 800 wide, but its height is held
				// at exactly 155 because the minimum and maximum are equal.
				MainMinimumWidth = configFile.GetSetting( "Main", "WidthMin", 347 );
				MainMinimumHeight = configFile.GetSetting( "Main", "HeightMin", 155 );
				MainMaximumWidth = configFile.GetSetting( "Main", "WidthMax", 800 );
				MainMaximumHeight = configFile.GetSetting( "Main", "HeightMax", 155 );
				// The video limits are only stored on this control; no size is applied from them
				// here.
				VideoMinimumWidth = configFile.GetSetting( "Main", "VideoWidthMin", 400 );
				VideoMinimumHeight = configFile.GetSetting( "Main", "VideoHeightMin", 300 );
				this.ParentForm.MinimumSize = new Size( MainMinimumWidth, MainMinimumHeight );
				this.ParentForm.MaximumSize = new Size( MainMaximumWidth, MainMaximumHeight );
			}

			if ( this.ParentForm.Name == "Playlist" )
			{
				PlaylistMinimumWidth = configFile.GetSetting( "Playlist", "WidthMin", 200 );
				PlaylistMinimumHeight = configFile.GetSetting( "Playlist", "HeightMin", 100 );

				this.ParentForm.MinimumSize = new Size( PlaylistMinimumWidth, PlaylistMinimumHeight );
			}

			if ( this.ParentForm.Name == "EqualizerForm" )
			{
				EqualizerMinimumWidth = configFile.GetSetting( "Equalizer", "WidthMin", 347 );
				EqualizerMinimumHeight = configFile.GetSetting( "Equalizer", "HeightMin", 155 );
				EqualizerMaximumWidth = configFile.GetSetting( "Equalizer", "WidthMax", 800 );
				EqualizerMaximumHeight = configFile.GetSetting( "Equalizer", "HeightMax", 155 );

				this.ParentForm.MinimumSize = new Size( EqualizerMinimumWidth, EqualizerMinimumHeight );
				this.ParentForm.MaximumSize = new Size( EqualizerMaximumWidth, EqualizerMaximumHeight );
			}

			if ( this.ParentForm.Name == "MediaLibrary" )
			{
				LibraryMinimumWidth = configFile.GetSetting( "MediaLibrary", "WidthMin", 347 );
				LibraryMinimumHeight = configFile.GetSetting( "MediaLibrary", "HeightMin", 155 );

				this.ParentForm.MinimumSize = new Size( LibraryMinimumWidth, LibraryMinimumHeight );
			}

			configFile = null;
			// Bringing the parent forward runs only after every earlier step has succeeded.
			this.ParentForm.BringToFront();
			}
			catch
			{
			}
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// The constructor's call runs before the control has a parent form, so this second call is
		/// the one that can reach the size-limit branches.
		/// </summary>
		private void FormSkin_Load( object sender, System.EventArgs e )
		{
			LoadSkin( Interface.ThemeName );

			// Removing the system border first means the parent's Width and Height, copied next,
			// are the full area the skin must cover.
			this.ParentForm.FormBorderStyle = FormBorderStyle.None;
			this.Width = this.ParentForm.Width;
			this.Height = this.ParentForm.Height;
			this.Dock = DockStyle.Fill;
			// Disabled so the skin takes no input or focus away from the parent's other controls.
			this.Enabled = false;
			stickyWindow = new StickyWindow( this.ParentForm );
			// SmoothForm is called with 9 here and again on every size change.
			FormSmooth.SmoothForm( this.ParentForm, 9 );
			int height, width;
			height = Screen.PrimaryScreen.Bounds.Height;
			width = Screen.PrimaryScreen.Bounds.Width;
			// The edges are stretched to the full primary-screen size once, so Resize only has to
			// move them and never change their length.
			topPanel.Width = width;
			bottomPanel.Width = width;
			rightPanel.Height = height;
			leftPanel.Height = height;
		}

		private void FormSkin_Paint( object sender, System.Windows.Forms.PaintEventArgs e )
		{
			// Sending the skin to the back on every paint keeps the parent form's other controls
			// drawn on top of the border.
			this.SendToBack();
		}

		private void FormSkin_SizeChanged( object sender, System.EventArgs e )
		{
			FormSmooth.SmoothForm( this.ParentForm, 9 );
		}

		private void FormSkin_Resize( object sender, System.EventArgs e )
		{
			// The edge and corner offsets follow the control's size. For the 440×283 design size,
			// the right edge goes to x = 429 and the 13-pixel bottom row to y = 270.
			rightPanel.Left = this.Width - 11;
			leftBottomPanel.Top = this.Height - 13;
			rightBottomPanel.Top = this.Height - 13;
			// rightTopPanel is docked right within the 100-pixel-wide corner area, so its Left is
			// Width − 100; at 440 wide both right corners start at x = 340.
			rightBottomPanel.Left = rightTopPanel.Left;
			// bottomPanel keeps its designer Left of 100 and only follows the bottom row
			// vertically.
			bottomPanel.Top = leftBottomPanel.Top;
		}
		#endregion
	}
}
