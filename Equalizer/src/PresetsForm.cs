using System;
using System.Linq;
using System.Windows.Forms;

namespace Equalizer
{
    public partial class PresetsForm : Form
    {
        #region "Constructor"
        //Constructor
        public PresetsForm(Preset action, int[] eqArray)
        {
            InitializeComponent();
            this.PresetArray = new int[10];
            this.PresetArray = eqArray;

            //Show page 1 if LOAD, or page 2 if SAVE
            if (action == Preset.Load)
                tabPreset.SelectTab(0);
            else
                tabPreset.SelectTab(1);
        }
        #endregion

        #region "VARIABLES - PROPERTIES"
        //DECLARE VARIABLES
        private int[] presetArray;
        public int[] PresetArray
        {
            get { return presetArray; }
            set { presetArray = value; }
        }

        private bool mustLoadPreset;
        public bool MustLoadPreset
        {
            get { return mustLoadPreset; }
            set { mustLoadPreset = value; }
        }

        //Preset functions
        private Presets PresetsClass;

        //Dialog mode
        public enum Preset
        {
            Load = 0,
            Save = 1,
        }

        #endregion "VARIABLES - PROPERTIES"

        #region "Events"
        //When the form appear
        private void PresetsForm_Load(object sender, EventArgs e)
        {
            //Get the presets
            PresetsClass = new Presets();
            PresetsClass.GetPresets(PresetsList);
        }

        //Function for OK
        private void OKPressed()
        {
            if (tabPreset.SelectedIndex == 0)
            {
                //Load a preset
                MustLoadPreset = true;
                this.Visible = false;
            }
            
            if (tabPreset.SelectedIndex == 1)
            {
                //Save a preset
                if (PresetName.Text != string.Empty)
                {
                    //Replace spaces with dashes in the name
                    string PresetNameModified = PresetName.Text;
                    if (PresetNameModified.Contains(" "))
                        PresetName.Text = PresetNameModified.Replace(" ", "-");

                    //Save the preset
                    PresetsClass.SavePreset(PresetArray, PresetName.Text);
                }

                this.Visible = false;
            }
        }
        
        //Buttons
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            PresetArray = null;
            this.Close();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            OKPressed();
        }

        //LOAD PRESET
        private void PresetsList_Click(object sender, EventArgs e)
        {
            //If a preset is really selected, aplly to the equalizer
            if (PresetsList.SelectedIndex != -1)
            {
                PresetsClass.LoadPreset(PresetArray, PresetsList.Items[PresetsList.SelectedIndex].ToString());
            }
        }

        //DELETE PRESET
        private void DeletePreset_Click(object sender, EventArgs e)
        {
            //If a preset is really selected, delete
            if (PresetsList.SelectedIndex != -1)
            {
                PresetsClass.DeletePreset(PresetsList.Items[PresetsList.SelectedIndex].ToString());
                
                //Clear & reload Presets
                PresetsList.Items.Clear();
                PresetsClass.GetPresets(PresetsList);
            }
        }

        //Double click - Works like OK button
        private void PresetsList_DoubleClick(object sender, EventArgs e)
        {
            OKPressed();
        }
        
        #endregion "Events"
    }
}
