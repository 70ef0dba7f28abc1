/*
 * The wizard: shows one step at a time (file, signer, process), keeps Back and Next in step with
 * what each step sends, and on the last step encrypts every listed file into the output folder.
 */
using DAEncryptionLib;
using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using ZENBERA.Tools.Preparation.Interfaces;
using ZENBERA.Tools.Preparation.Logger;
using ZENBERA.Tools.Preparation.Utility;

namespace ZENBERA.Tools.Preparation
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// The step shown now. Next and Back compare it by reference to decide where to go, and
        /// ShowStep is the only place that sets it.
        /// </summary>
        private IControl current;

        /// <summary>
        /// Starts on the file step. ShowStep runs after InitializeComponent because it needs the
        /// step controls and buttons to exist.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            ShowStep(ucFile);
        }

        private bool IsSign
        {
            // Encrypt And Sign (9) needs a signer; Encrypt Without Sign (3) does not.
            get { return ucFile.EncryptType == 9; }
        }

        /// <summary>
        /// Shows only the given step and loads Back and Next from that step's own flags. Steps can
        /// change the buttons later through their state events.
        /// </summary>
        private void ShowStep(IControl step)
        {
            current = step;
            // The list is copied again on each step change, so the process step always shows the
            // latest file selection, even after going back and editing it.
            ucProcess.FileList = ucFile.FileList;
            foreach (IControl control in new IControl[] { ucFile, ucSigner, ucProcess })
            {
                control.ControlVisible = control == step;
            }

            btnBack.Enabled = step.BackEnable;
            btnNext.Enabled = step.NextEnable;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // From the file step, a signed run goes to the signer step and an unsigned run goes
            // straight to process. On the process step, Next does not move on; it runs the
            // encryption.
            if (current == ucFile)
                ShowStep(IsSign ? (IControl)ucSigner : ucProcess);
            else if (current == ucSigner)
                ShowStep(ucProcess);
            else
                ProcessFiles();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Back goes to the signer step only from process in a signed run. Every other case
            // returns to the file step, including Back pressed on the signer step.
            if (current == ucProcess && IsSign)
                ShowStep(ucSigner);
            else
                ShowStep(ucFile);
        }

        /// <summary>
        /// Events from any step set the button directly and override the value ShowStep loaded.
        /// </summary>
        private void step_btnNextStateChange(object sender, StateArgs e)
        {
            btnNext.Enabled = e.Enabled;
        }

        private void step_btnBackStateChange(object sender, StateArgs e)
        {
            btnBack.Enabled = e.Enabled;
        }

        private void ProcessFiles()
        {
            try
            {
                // IsSign is read once, so the whole batch runs in one mode. The signer stays null
                // for unsigned runs.
                bool isSign = IsSign;
                X509Certificate2 signer = isSign ? ucSigner.SignerCertificate : null;
                LogTrace.Write("Files", ucProcess.FileList);
                for (int i = 0; i < ucProcess.FileList.Count; i++)
                {
                    // Row i of the process list gets the output path that the library returns for
                    // file i. The BOT certificate is loaded from disk again for each file.
                    string result = DAEncryption.EncryptionProcessWrapper(ucProcess.FileList[i], ucProcess.OutputPath, signer, Certificate.BOTCertificate(), isSign);
                    ucProcess.UpdateFileInfo(i, result);
                    LogTrace.Write("Output", result);
                }

                MessageBox.Show("Process completed");
            }
            catch (Exception ex)
            {
                // The first failure ends the loop. Outputs written for earlier files stay on disk,
                // and no completion message is shown.
                LogError.Write(ex);
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
