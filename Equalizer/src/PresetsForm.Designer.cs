namespace Equalizer
{
    partial class PresetsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Touch the container only on an explicit Dispose, not from the finalizer; it stays
            // null unless some designer component needs it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both cases so the form's handle and child controls are released.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PresetsList = new System.Windows.Forms.ListBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.tabPreset = new System.Windows.Forms.TabControl();
            this.LoadPreset = new System.Windows.Forms.TabPage();
            this.DeletePreset = new System.Windows.Forms.Button();
            this.SavePreset = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.PresetName = new System.Windows.Forms.TextBox();
            this.tabPreset.SuspendLayout();
            this.LoadPreset.SuspendLayout();
            this.SavePreset.SuspendLayout();
            this.SuspendLayout();
            // 
            // PresetsList
            // 
            this.PresetsList.FormattingEnabled = true;
            this.PresetsList.Location = new System.Drawing.Point(9, 6);
            this.PresetsList.Name = "PresetsList";
            this.PresetsList.Size = new System.Drawing.Size(216, 225);
            this.PresetsList.TabIndex = 0;
            this.PresetsList.DoubleClick += new System.EventHandler(this.PresetsList_DoubleClick);
            this.PresetsList.Click += new System.EventHandler(this.PresetsList_Click);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(197, 280);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(73, 24);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(276, 280);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(73, 24);
            this.ButtonCancel.TabIndex = 3;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // tabPreset
            // 
            this.tabPreset.Controls.Add(this.LoadPreset);
            this.tabPreset.Controls.Add(this.SavePreset);
            this.tabPreset.Location = new System.Drawing.Point(12, 9);
            this.tabPreset.Name = "tabPreset";
            this.tabPreset.SelectedIndex = 0;
            this.tabPreset.Size = new System.Drawing.Size(347, 265);
            this.tabPreset.TabIndex = 6;
            // 
            // LoadPreset
            // 
            this.LoadPreset.Controls.Add(this.DeletePreset);
            this.LoadPreset.Controls.Add(this.PresetsList);
            this.LoadPreset.Location = new System.Drawing.Point(4, 22);
            this.LoadPreset.Name = "LoadPreset";
            this.LoadPreset.Padding = new System.Windows.Forms.Padding(3);
            this.LoadPreset.Size = new System.Drawing.Size(339, 239);
            this.LoadPreset.TabIndex = 0;
            this.LoadPreset.Text = "Load preset";
            this.LoadPreset.UseVisualStyleBackColor = true;
            // 
            // DeletePreset
            // 
            this.DeletePreset.Location = new System.Drawing.Point(231, 6);
            this.DeletePreset.Name = "DeletePreset";
            this.DeletePreset.Size = new System.Drawing.Size(102, 22);
            this.DeletePreset.TabIndex = 1;
            this.DeletePreset.Text = "Delete selected";
            this.DeletePreset.UseVisualStyleBackColor = true;
            this.DeletePreset.Click += new System.EventHandler(this.DeletePreset_Click);
            // 
            // SavePreset
            // 
            this.SavePreset.Controls.Add(this.label2);
            this.SavePreset.Controls.Add(this.label1);
            this.SavePreset.Controls.Add(this.PresetName);
            this.SavePreset.Location = new System.Drawing.Point(4, 22);
            this.SavePreset.Name = "SavePreset";
            this.SavePreset.Padding = new System.Windows.Forms.Padding(3);
            this.SavePreset.Size = new System.Drawing.Size(339, 239);
            this.SavePreset.TabIndex = 1;
            this.SavePreset.Text = "Save current preset";
            this.SavePreset.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(327, 31);
            this.label2.TabIndex = 2;
            this.label2.Text = "Note: Your current equalizer values will be saved. To replace a preset, just ente" +
    "r his name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(246, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Enter here a name for the preset you want to save:";
            // 
            // PresetName
            // 
            this.PresetName.Location = new System.Drawing.Point(6, 39);
            this.PresetName.Name = "PresetName";
            this.PresetName.Size = new System.Drawing.Size(327, 20);
            this.PresetName.TabIndex = 0;
            // 
            // PresetsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(367, 312);
            this.Controls.Add(this.tabPreset);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PresetsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Load / save presets";
            this.Load += new System.EventHandler(this.PresetsForm_Load);
            this.tabPreset.ResumeLayout(false);
            this.LoadPreset.ResumeLayout(false);
            this.SavePreset.ResumeLayout(false);
            this.SavePreset.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Each item's text is the preset name passed to load and delete.
        /// </summary>
        private System.Windows.Forms.ListBox PresetsList;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.TabControl tabPreset;
        private System.Windows.Forms.TabPage LoadPreset;
        private System.Windows.Forms.TabPage SavePreset;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox PresetName;
        private System.Windows.Forms.Button DeletePreset;
        private System.Windows.Forms.Label label2;
    }
}
