/*
 * Shows the files handed in through FileList next to an output folder. The folder defaults to the
 * user's Documents folder and is kept only as the label text that OutputPath returns. Each time
 * the step is shown, the rows are rebuilt with empty size and path cells, and the host fills them
 * one at a time through UpdateFileInfo.
 */
using ZENBERA.Tools.Preparation.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ZENBERA.Tools.Preparation.UserControls
{
    public partial class ucProcess : UserControl, Interfaces.IControl
    {
        public ucProcess()
        {
            InitializeComponent();

            lblProcessOutput.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        public bool BackEnable
        {
            get { return true; }
        }

        public bool NextEnable
        {
            get { return true; }
        }

        public bool ControlVisible
        {
            get { return Visible; }
            set { Visible = value; }
        }

        public List<string> FileList { get; set; }

        public string OutputPath
        {
            get { return lblProcessOutput.Text; }
        }

        /// <summary>
        /// index is the row position, which matches the file's position in FileList because rows
        /// are added in that order. The file at processedFile must exist, because FileInfo.Length
        /// throws when it does not.
        /// </summary>
        public void UpdateFileInfo(int index, string processedFile)
        {
            FileInfo fi = new FileInfo(processedFile);

            ListViewItem lvi = lvProcess.Items[index];
            lvi.SubItems[1].Text = Common.SizeSuffix(fi.Length);
            lvi.SubItems[2].Text = processedFile;
        }

        public event StateArgs.EventStateHandler btnNextStateChange;

        public event StateArgs.EventStateHandler btnBackStateChange;

        private void btnProcessChange_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowser = new FolderBrowserDialog();

            if (folderBrowser.ShowDialog() == DialogResult.OK)
            {
                lblProcessOutput.Text = folderBrowser.SelectedPath;
            }
        }

        /// <summary>
        /// Hooked to the list view's VisibleChanged but tests the control's own Visible, so it acts
        /// when the whole step comes into view. Clearing first drops the results of any earlier
        /// run.
        /// </summary>
        private void lvProcess_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                btnBackStateChange(sender, new StateArgs() { Enabled = true });
                btnNextStateChange(sender, new StateArgs() { Enabled = true });
                lvProcess.Items.Clear();

                if (FileList != null && FileList.Count > 0)
                {
                    foreach (string filename in FileList)
                    {
                        lvProcess.Items.Add(new ListViewItem(new string[] { Path.GetFileName(filename), "", "" }) { Tag = filename });
                    }
                }
            }
        }
    }
}
