/*
 * Drives the player's borderless main window. The constructor builds the controls and then the
 * code-behind. Load restores saved state, starts BASS, opens the equalizer, playlist and media
 * library windows around this one, installs a message filter, opens any command-line file and
 * starts a 500 ms timer that hands each tick to the code-behind. Closing stops the timer and
 * removes the filter before CloseMetal. StaticVar lets other windows reach this form and its
 * code-behind.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Equalizer;
using Gui;
using IntelligentPlayback;
using MediaLib;
using MetalFwk;
using MetalPlayer.Forms;
using Un4seen.Bass;

namespace MetalPlayer
{
	/// <summary>
	/// The main window: the audio and video panels, the menu, and the timer that drives playback.
	/// It starts the player's other windows and closes them with it.
	/// </summary>
	public class Main : System.Windows.Forms.Form
	{
		#region Variables
		/// <summary>
		/// Set before InitializeComponent, so code run while the controls or the code-behind are
		/// built can already reach this window.
		/// </summary>
		private static Main staticVar;
		internal MainCodeBehind codeBehind;
		internal TheBrain TheBrain;
		internal EqualizerForm Eq;
		internal Playlist formList;
		/// <summary>
		/// Added in Load and removed in FormClosed, so it is active only while the window runs.
		/// </summary>
		private MessageFilter messageFilter = new MessageFilter();

		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.MenuStrip menuStrip1;
		internal Gui.FormSkin formSkin1;
		internal MainAudioPanel objAudioPanel;
		internal MainVideoPanel objVideoPanel;
		internal RadioFrame RadioControl;
		private MetalPlayer.Forms.Controls.Buttons.CloseButton closeButton1;
		private System.Windows.Forms.Timer metalTimer;
		private System.Windows.Forms.ToolStripMenuItem fileMenu;
		private System.Windows.Forms.ToolStripMenuItem openFileMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openUrlMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fileInfoMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewMenu;
		private System.Windows.Forms.ToolStripMenuItem playlistMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mediaLibraryMenuItem;
		private System.Windows.Forms.ToolStripMenuItem equalizerMenuItem;
		private System.Windows.Forms.ToolStripMenuItem queueMenuItem;
		private System.Windows.Forms.ToolStripMenuItem settingsMenuItem;
		#endregion

		#region Constructor
		public Main()
		{
			staticVar = this;
			InitializeComponent();
			// Created after InitializeComponent, so the code-behind finds every control already in
			// place.
			this.codeBehind = new MainCodeBehind();
		}
		#endregion

		#region Properties
		public static Main StaticVar
		{
			get { return staticVar; }
			set { staticVar = value; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Shows the "Audio" or the "Video" panel.
		/// </summary>
		public void SwitchTo(string mode)
		{
			// Any other string hides both panels.
			this.objAudioPanel.Visible = (mode == "Audio");
			this.objVideoPanel.Visible = (mode == "Video");
		}

		public void TogglePlaylist()
		{
			ToggleWindow(this.formList);
		}

		public void ToggleMediaLibrary()
		{
			ToggleWindow(MediaLibrary.StaticVar);
		}

		private static void ToggleWindow(Form window)
		{
			if (window.Visible)
			{
				window.Hide();
			}
			else
			{
				window.Show();
			}
		}

		/// <summary>
		/// A maximum of (0, 0) means none. Windows keeps the minimum size then; Mono clears it.
		/// </summary>
		public new Size MaximumSize
		{
			get { return base.MaximumSize; }
			set
			{
				Size minimum = this.MinimumSize;
				base.MaximumSize = value;
				this.MinimumSize = minimum;
			}
		}

		/// <summary>
		/// Keeps the window within its minimum and maximum size, as Windows does for every form;
		/// under Mono it is left to a window manager, and there may be none.
		/// </summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			// Min 300x100, max (400, 0) and a request of 500x80 give 400x100: a zero maximum
			// height sets no limit.
			width = Math.Max(width, this.MinimumSize.Width);
			height = Math.Max(height, this.MinimumSize.Height);
			if (this.MaximumSize.Width > 0)
			{
				width = Math.Min(width, this.MaximumSize.Width);
			}
			if (this.MaximumSize.Height > 0)
			{
				height = Math.Min(height, this.MaximumSize.Height);
			}
			base.SetBoundsCore(x, y, width, height, specified);
		}

		/// <summary>
		/// A press on the window's own surface drags it, as on a title bar.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// The base call comes first, so m.Result holds the hit that Windows computed. Only a
			// hit on the form's own client area becomes a caption hit, so a press there starts a
			// window drag.
			base.WndProc(ref m);

			if (m.Msg == Common.Native.Msg.WM_NCHITTEST && m.Result.ToInt32() == Common.Native.HitTest.HTCLIENT)
			{
				m.Result = (IntPtr)Common.Native.HitTest.HTCAPTION;
			}
		}
		#endregion

		#region Events
		private void Main_Load(object sender, EventArgs e)
		{
			// Theme, saved bounds and the queue; the bounds come after the panels have laid themselves
			// out, so a saved width moves their right-hand controls.
			this.codeBehind.LoadMetal();
			// Uses the default device (-1) at 44100 Hz, before TheBrain and the other windows are
			// created.
			Bass.BASS_Init(-1, 44100, BASSInit.BASS_DEVICE_DEFAULT, IntPtr.Zero);
			this.TheBrain = new TheBrain();

			// The radio control's callbacks Invoke on it, so it needs a handle though it is hidden.
			IntPtr radioHandle = this.RadioControl.Handle;

			this.Eq = new EqualizerForm();
			// With the main window at (100, 100) and 347 wide, the equalizer goes to (447, 100)
			// and the playlist to (100, 255). The media library sits right of the playlist, at the
			// same top.
			this.Eq.Location = new Point(this.Right, this.Top);
			this.formList = new Playlist();
			this.formList.Location = new Point(this.Left, this.Bottom);
			new MediaLibrary();
			MediaLibrary.StaticVar.Location = new Point(this.formList.Right, this.Bottom);

			// Only a saved 1 shows a window; any other value leaves it hidden.
			if (this.codeBehind.PlVisible == 1)
			{
				this.formList.Show();
			}
			if (this.codeBehind.MlVisible == 1)
			{
				MediaLibrary.StaticVar.Show();
			}
			if (this.codeBehind.EqVisible == 1)
			{
				this.Eq.Show();
			}

			Application.AddMessageFilter(this.messageFilter);

			if (Global.ShellFile != null)
			{
				MetalControl.Open(Global.ShellFile);
			}

			// Started last, so the first tick, 500 ms later, finds every window above in place.
			this.metalTimer.Start();
		}

		private void MetalTimer_Tick(object sender, EventArgs e)
		{
			this.codeBehind.MetalTimer();
		}

		private void Main_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Both go before CloseMetal, so neither the timer nor the filter reaches the
			// code-behind after it has closed.
			this.metalTimer.Stop();
			Application.RemoveMessageFilter(this.messageFilter);
			this.codeBehind.CloseMetal();
		}

		private void Main_Resize(object sender, EventArgs e)
		{
			// Setting ClientSize in InitializeComponent raises Resize before the constructor has
			// created codeBehind.
			if (this.codeBehind != null)
			{
				// The setting is read only when minimised, not on every resize while dragging.
				this.codeBehind.TitleInTaskbar(this.WindowState == FormWindowState.Minimized && new Common.Settings("Settings").GetSetting("TitleInTaskbar", true));
			}
		}

		private void CloseButton1_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void OpenFileMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFile = new OpenFileDialog();
			openFile.Filter = "Media files (*.*)|*.*";
			// Cancelling leaves the current playback running; only a chosen file stops it.
			if (openFile.ShowDialog() == DialogResult.OK)
			{
				MetalControl.Stop();
				MetalControl.Open(openFile.FileName);
			}
			openFile.Dispose();
		}

		private void OpenUrlMenuItem_Click(object sender, EventArgs e)
		{
			new PlayUrl().Show();
		}

		private void FileInfoMenuItem_Click(object sender, EventArgs e)
		{
			new MetalFwk.FileInfo().Show();
		}

		private void ExitMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void PlaylistMenuItem_Click(object sender, EventArgs e)
		{
			this.TogglePlaylist();
		}

		private void MediaLibraryMenuItem_Click(object sender, EventArgs e)
		{
			this.ToggleMediaLibrary();
		}

		private void EqualizerMenuItem_Click(object sender, EventArgs e)
		{
			ToggleWindow(this.Eq);
		}

		private void QueueMenuItem_Click(object sender, EventArgs e)
		{
			this.codeBehind.queue.ShowQueueForm();
		}

		private void SettingsMenuItem_Click(object sender, EventArgs e)
		{
			new Forms.Settings("General").Show();
		}
		#endregion

		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The audio and video panels share one place and size, and only audio starts visible. The
		/// close button and menu are added first, so they lie above the panels. The skin is added
		/// last and lies behind every other control.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.openFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openUrlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.playlistMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mediaLibraryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.equalizerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.queueMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeButton1 = new MetalPlayer.Forms.Controls.Buttons.CloseButton();
			this.objAudioPanel = new MetalPlayer.Forms.MainAudioPanel();
			this.objVideoPanel = new MetalPlayer.Forms.MainVideoPanel();
			this.RadioControl = new MetalFwk.RadioFrame();
			this.formSkin1 = new Gui.FormSkin();
			this.metalTimer = new System.Windows.Forms.Timer(this.components);
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.BackColor = System.Drawing.Color.Black;
			this.menuStrip1.ForeColor = System.Drawing.Color.White;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileMenu,
			this.viewMenu,
			this.settingsMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(4, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(280, 20);
			this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.menuStrip1.Padding = new System.Windows.Forms.Padding(0);
			// 
			// fileMenu
			// 
			this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openFileMenuItem,
			this.openUrlMenuItem,
			this.fileInfoMenuItem,
			this.exitMenuItem});
			this.fileMenu.Text = "File";
			this.openFileMenuItem.Text = "Open file...";
			this.openFileMenuItem.Click += new System.EventHandler(this.OpenFileMenuItem_Click);
			this.openUrlMenuItem.Text = "Open address...";
			this.openUrlMenuItem.Click += new System.EventHandler(this.OpenUrlMenuItem_Click);
			this.fileInfoMenuItem.Text = "File information";
			this.fileInfoMenuItem.Click += new System.EventHandler(this.FileInfoMenuItem_Click);
			this.exitMenuItem.Text = "Exit";
			this.exitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
			// 
			// viewMenu
			// 
			this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.playlistMenuItem,
			this.mediaLibraryMenuItem,
			this.equalizerMenuItem,
			this.queueMenuItem});
			this.viewMenu.Text = "View";
			this.playlistMenuItem.Text = "Playlist";
			this.playlistMenuItem.Click += new System.EventHandler(this.PlaylistMenuItem_Click);
			this.mediaLibraryMenuItem.Text = "Media library";
			this.mediaLibraryMenuItem.Click += new System.EventHandler(this.MediaLibraryMenuItem_Click);
			this.equalizerMenuItem.Text = "Equalizer";
			this.equalizerMenuItem.Click += new System.EventHandler(this.EqualizerMenuItem_Click);
			this.queueMenuItem.Text = "Queue";
			this.queueMenuItem.Click += new System.EventHandler(this.QueueMenuItem_Click);
			// 
			// settingsMenuItem
			// 
			this.settingsMenuItem.Text = "Settings";
			this.settingsMenuItem.Click += new System.EventHandler(this.SettingsMenuItem_Click);
			// 
			// closeButton1
			// 
			this.closeButton1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.closeButton1.Location = new System.Drawing.Point(296, 2);
			this.closeButton1.Name = "closeButton1";
			this.closeButton1.Click += new System.EventHandler(this.CloseButton1_Click);
			// 
			// objAudioPanel
			// 
			this.objAudioPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.objAudioPanel.Location = new System.Drawing.Point(4, 20);
			this.objAudioPanel.Name = "objAudioPanel";
			this.objAudioPanel.Size = new System.Drawing.Size(335, 133);
			// 
			// objVideoPanel
			// 
			this.objVideoPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.objVideoPanel.Location = new System.Drawing.Point(4, 20);
			this.objVideoPanel.Name = "objVideoPanel";
			this.objVideoPanel.Size = new System.Drawing.Size(335, 133);
			this.objVideoPanel.Visible = false;
			// 
			// RadioControl
			// 
			this.RadioControl.Name = "RadioControl";
			this.RadioControl.Visible = false;
			// 
			// metalTimer
			// 
			this.metalTimer.Interval = 500;
			this.metalTimer.Tick += new System.EventHandler(this.MetalTimer_Tick);
			// 
			// Main
			// 
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(347, 155);
			this.Controls.Add(this.closeButton1);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.objAudioPanel);
			this.Controls.Add(this.objVideoPanel);
			this.Controls.Add(this.RadioControl);
			this.Controls.Add(this.formSkin1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Main";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Metal Player";
			this.Load += new System.EventHandler(this.Main_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
			this.Resize += new System.EventHandler(this.Main_Resize);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
