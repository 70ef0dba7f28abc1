/*
 * Runs the wizard's file-selection step. Chosen files go into both the list view and FileList, and
 * each browse or reset raises btnNextStateChange so the host enables Next only while at least one
 * file is listed. The step also shows the recipient certificate read through Certificate, lets the
 * user refresh it, and reports the chosen mode as an integer code.
 */
using ZENBERA.Tools.Preparation.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ZENBERA.Tools.Preparation.UserControls
{
    public partial class ucFile : UserControl, Interfaces.IControl
    {
        public ucFile()
        {
            InitializeComponent();

            // Fills the subject and validity labels before the control is first shown.
            BOTCertificateDescription();
        }

        public bool BackEnable
        {
            // Back is never offered from this step; the visibility handler also sends a disabled
            // state.
            get { return false; }
        }

        public bool NextEnable
        {
            get { return CheckNextButton(); }
        }

        public bool ControlVisible
        {
            get { return Visible; }
            set { Visible = value; }
        }

        /// <summary>
        /// Holds full paths in the order they were added; it is null until the first browse or
        /// reset.
        /// </summary>
        public List<string> FileList { get; set; }

        public int EncryptType
        {
            get { return GetEncryptType(); }
        }

        private void btnBrowseFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog f = new OpenFileDialog();
            f.FileName = string.Empty;
            f.Filter = "All File|*.*|Xml(*.xml)|*.xml|Excel(*.xls, *.xlsx, *.xlsm, *.csv)|*.xls;*.xlsx;*.xlsm;*.csv|Text File(*.txt)|*.txt";
            f.Multiselect = true;
            if (f.ShowDialog() == DialogResult.OK)
            {
                // A null list and an empty list both start fresh: null?.Count gives null, null > 0
                // is false, and the negation is true. Otherwise new picks are appended, and a file
                // chosen twice is listed twice.
                if (!(FileList?.Count > 0))
                {
                    FileList = new List<string>();
                }

                foreach (string filename in f.FileNames)
                {
                    FileInfo fi = new FileInfo(filename);
                    // The Tag and the third column both keep the full path, and the size column
                    // shows Common.SizeSuffix of the byte length.
                    lvFile.Items.Add(new ListViewItem(new string[] { fi.Name, Common.SizeSuffix(fi.Length), fi.FullName }) { Tag = fi.FullName });
                    FileList.Add(fi.FullName);
                }
            }

            // Raised even when the dialog is cancelled, so the host re-reads the Next state after
            // every browse.
            btnNextStateChange(sender, new StateArgs() { Enabled = CheckNextButton() });
        }

        private void btnClearFile_Click(object sender, EventArgs e)
        {
            lvFile.Items.Clear();
            FileList = new List<string>();
            btnNextStateChange(sender, new StateArgs() { Enabled = CheckNextButton() });
        }

        private void ucFile_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // Re-sending both states on each show keeps the host's buttons in step when the
                // user returns to this step.
                btnBackStateChange(sender, new StateArgs() { Enabled = false });
                btnNextStateChange(sender, new StateArgs() { Enabled = CheckNextButton() });
            }
        }

        public event StateArgs.EventStateHandler btnNextStateChange;

        public event StateArgs.EventStateHandler btnBackStateChange;

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Refresh first, then re-read, so the labels show the new certificate before the
            // message appears.
            Certificate.UpdateBOTCertificate();
            BOTCertificateDescription();

            MessageBox.Show("Updated BOT Certificate");
        }

        private bool CheckNextButton()
        {
            return lvFile.Items.Count > 0;
        }

        private int GetEncryptType()
        {
            // The default of 9 goes with the Encrypt And Sign option, which the designer checks; 3
            // is returned only when Encrypt Without Sign is checked.
            int encryptType = 9;

            if (rdType3.Checked)
            {
                encryptType = 3;
            }

            return encryptType;
        }

        private void BOTCertificateDescription()
        {
            System.Security.Cryptography.X509Certificates.X509Certificate2 cert = Certificate.BOTCertificate();

            lblCerSubject.Text = cert.SubjectName.Name ?? "";
            // NotBefore and NotAfter are local times, shown as yyyy-MM-dd HH:mm:ss.
            lblCerValid.Text = "Valid From : " + cert.NotBefore.ToString("yyyy-MM-dd HH:mm:ss") + " \t\t Valid To : " + cert.NotAfter.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
