using System;
using System.Drawing;
using System.Windows.Forms;

namespace Equalizer
{
	/// <summary>
	/// The skinned equalizer window: the ten band sliders, and buttons that load or save a preset.
	/// </summary>
	public class EqualizerForm : System.Windows.Forms.Form
	{
		private Gui.FormSkin formSkin1;
		private EqualizerControl equalizerControl1;
		private System.Windows.Forms.Button cmdLoadPreset;
		private System.Windows.Forms.Button cmdSavePreset;

		public EqualizerForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Hands the new stream on to the sliders, which add their effects to it.
		/// </summary>
		public void Init(int stream, string file)
		{
			this.equalizerControl1.Init(stream, file);
		}

		private void CmdLoadPreset_Click(object sender, EventArgs e)
		{
			this.ShowPresets(PresetsForm.Preset.Load);
		}

		private void CmdSavePreset_Click(object sender, EventArgs e)
		{
			this.ShowPresets(PresetsForm.Preset.Save);
		}

		/// <summary>
		/// The presets window ends by hiding itself. It is not shown as a modal dialog, because
		/// Mono leaves the other windows disabled when a modal dialog ends that way.
		/// </summary>
		private void ShowPresets(PresetsForm.Preset action)
		{
			PresetsForm presetsForm = new PresetsForm(action, this.equalizerControl1.GetEqValues);
			presetsForm.VisibleChanged += new System.EventHandler(this.PresetsForm_VisibleChanged);
			presetsForm.Show(this);
		}

		private void PresetsForm_VisibleChanged(object sender, EventArgs e)
		{
			PresetsForm presetsForm = (PresetsForm)sender;
			if (!presetsForm.Visible)
			{
				// The chosen preset was read into PresetArray when it was clicked in the list.
				if (presetsForm.MustLoadPreset)
				{
					this.equalizerControl1.SetValues(presetsForm.PresetArray);
				}
				presetsForm.Dispose();
			}
		}

		/// <summary>
		/// The sliders save their positions when they are hidden. Windows tells them when their
		/// window closes; Mono does not, so they are hidden here.
		/// </summary>
		private void EqualizerForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.equalizerControl1.Hide();
		}

		private void InitializeComponent()
		{
			this.formSkin1 = new Gui.FormSkin();
			this.equalizerControl1 = new EqualizerControl();
			this.cmdLoadPreset = new System.Windows.Forms.Button();
			this.cmdSavePreset = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// equalizerControl1
			// 
			this.equalizerControl1.Location = new System.Drawing.Point(14, 28);
			this.equalizerControl1.Name = "equalizerControl1";
			// 
			// cmdLoadPreset
			// 
			this.cmdLoadPreset.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.cmdLoadPreset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdLoadPreset.ForeColor = System.Drawing.Color.White;
			this.cmdLoadPreset.Location = new System.Drawing.Point(240, 40);
			this.cmdLoadPreset.Name = "cmdLoadPreset";
			this.cmdLoadPreset.Size = new System.Drawing.Size(90, 23);
			this.cmdLoadPreset.Text = "Load preset";
			this.cmdLoadPreset.Click += new System.EventHandler(this.CmdLoadPreset_Click);
			// 
			// cmdSavePreset
			// 
			this.cmdSavePreset.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.cmdSavePreset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdSavePreset.ForeColor = System.Drawing.Color.White;
			this.cmdSavePreset.Location = new System.Drawing.Point(240, 72);
			this.cmdSavePreset.Name = "cmdSavePreset";
			this.cmdSavePreset.Size = new System.Drawing.Size(90, 23);
			this.cmdSavePreset.Text = "Save preset";
			this.cmdSavePreset.Click += new System.EventHandler(this.CmdSavePreset_Click);
			// 
			// EqualizerForm
			// 
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(347, 155);
			this.Controls.Add(this.cmdSavePreset);
			this.Controls.Add(this.cmdLoadPreset);
			this.Controls.Add(this.equalizerControl1);
			this.Controls.Add(this.formSkin1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "EqualizerForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Equalizer";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EqualizerForm_FormClosing);
			this.ResumeLayout(false);
		}
	}
}
