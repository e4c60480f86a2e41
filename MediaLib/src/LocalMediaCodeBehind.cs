/*
 * Keeps a local media catalogue in a one-table DataSet that is loaded from an XML file under the
 * application path when the object is built. GetFolders walks a folder tree depth-first, adds one
 * row for each file whose extension passes the filter, then rewrites the whole XML file.
 * FillDataView binds a grid to that same table.
 */
using System.Xml;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace MediaLib
{
    public class LocalMediaCodeBehind 
    {
        #region Constants

        private const string LocalMediaPath = "User\\LocalMedia.xml";

        #endregion

        #region Private Members

        private DataSet ds;

        #endregion

        public LocalMediaCodeBehind()
        {
            try
            {
                ds = null;

                ds = new DataSet();
                ds.Tables.Add().Namespace = "LocalMedia";
                ds.Tables[0].Columns.Add().Namespace = "File";
                ds.Tables[0].Columns.Add().Namespace = "Folder";
                ds.Tables[0].Columns.Add().Namespace = "Size";
                ds.Tables[0].Columns.Add().Namespace = "Path";

                // Column 2 holds the size, typed as long like FileInfo.Length, so a file of 2 GB or
                // more fits.
                ds.Tables[0].Columns[2].DataType = typeof(long);

                // Any failure here, such as the file not existing yet, is swallowed, leaving the
                // empty four-column table in place.
                ds.ReadXml(Common.Utils.AppPath + LocalMediaPath);
            }
            catch
            {
            }
        }

        public void FillDataView(DataGridView dataView)
        {
            dataView.DataSource = ds.Tables[0];
        }

        public void GetFolders(string folderPath)
        {
            // Rows are only appended, so scanning the same folder twice stores its files twice.
            GetFilesRecursively(folderPath);
            SaveData();
        }

        private void GetFilesRecursively(string folderPath)
        {
            try
            {
                // For a folder that does not exist this throws, and the catch below ends the call
                // with nothing added.
                string[] dirs = Directory.GetDirectories(folderPath);
                string[] files;

                DirectoryInfo d = new DirectoryInfo(folderPath);
                if (d.Exists)
                {
                    files = Directory.GetFiles(folderPath);

                    foreach (string file in files)
                    {
                        FileInfo fileInfo = new FileInfo(file);

                        // get file ext
                        string fileExt = fileInfo.Extension;

                        // is the file legit?
                        if (Common.Utils.FilterExt(fileExt))
                        {
                            // insert the file in the local db
                            ds.Tables[0].Rows.Add(fileInfo.Name, fileInfo.Directory.Name, fileInfo.Length, folderPath + "\\" + fileInfo.Name);
                        }
                    }

                    foreach (string dir in dirs)
                    {
                        // Each subfolder runs in its own call with its own catch, so one
                        // unreadable subfolder does not stop its siblings.
                        GetFilesRecursively(dir);
                    }

                    // update the dir
                    folderPath = d.FullName;
                }
            }
            catch
            {
            }
        }

        private void SaveData()
        {
            XmlWriterSettings save = new XmlWriterSettings();
            save.Indent = true;
            save.NewLineOnAttributes = true;

            // Creating the writer overwrites the file; an exception here is not caught and reaches
            // the caller of GetFolders.
            XmlWriter writer= XmlWriter.Create(Common.Utils.AppPath + LocalMediaPath, save);

            ds.WriteXml(writer);

            writer.Close();

            save = null;
            writer = null;
        }
    }
}
