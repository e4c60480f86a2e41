/*
 * Keeps a list of named radio station URLs in a one-table DataSet loaded from an XML file when the
 * object is built. Each add or remove changes the table and then rewrites the whole file, and
 * FillDataView binds a grid to that same table.
 */
using System.Xml;
using System.Windows.Forms;
using System.Data;

namespace MediaLib
{
    public class RadioCodeBehind
    {
        #region Constants

        private const string LocalRadioPath = "User\\Radio.xml";

        #endregion

        #region Private Members

        private DataSet ds;

        #endregion

        #region Constructor

        public RadioCodeBehind()
        {
            try
            {
                ds = null;
                ds = new DataSet();

                ds.Tables.Add().Namespace = "RadioList";
                ds.Tables[0].Columns.Add().Namespace = "Name";
                ds.Tables[0].Columns.Add().Namespace = "URL";

                // A missing or unreadable file is swallowed, leaving an empty two-column table.
                ds.ReadXml(Common.Utils.AppPath + LocalRadioPath);
            }

            catch
            {
            }
        }

        #endregion

        #region Public Methods

        public void FillDataView(DataGridView dataView)
        {
            dataView.DataSource = ds.Tables[0];
        }
        
        public void AddRadioStation(string stationName, string url)
        {
            ds.Tables[0].Rows.Add(stationName, url);
            SaveData();
        }

        public void RemoveRadioStation(int index)
        {
            // An index outside the table throws before anything is saved.
            ds.Tables[0].Rows[index].Delete();
            SaveData();
        }

        #endregion

        #region Private Methods

        private void SaveData()
        {
            XmlWriterSettings save = new XmlWriterSettings();
            save.Indent = true;
            save.NewLineOnAttributes = true;

            // Overwrites the file with the current table; errors here are not caught and reach the
            // caller.
            XmlWriter writer = XmlWriter.Create(Common.Utils.AppPath + LocalRadioPath, save);

            ds.WriteXml(writer);

            writer.Close();

            save = null;
            writer = null;
        }
    }
    #endregion
}
