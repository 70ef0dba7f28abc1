/*
 * Lists signing certificates from Certificate.ListMyCertificates and lets the user pick one. The
 * Token and Valid Certificate boxes change which certificates are listed, and changing either one
 * reloads the list and disables Next, as nothing is selected then. Next is enabled only after a
 * click leaves a row selected; SignerCertificate then returns the certificate kept in that row's Tag.
 */
using ZENBERA.Tools.Preparation.Utility;
using System;
using System.Windows.Forms;

namespace ZENBERA.Tools.Preparation.UserControls
{
    public partial class ucSigner : UserControl, Interfaces.IControl
    {
        public ucSigner()
        {
            InitializeComponent();
            // These arguments match the designer defaults: Token unchecked and Valid Certificate
            // checked.
            LoadCertificates(false, true);
        }

        public bool BackEnable
        {
            get { return true; }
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

        public System.Security.Cryptography.X509Certificates.X509Certificate2 SignerCertificate
        {
            // Read this only when NextEnable is true: with nothing selected, SelectedItems[0]
            // throws ArgumentOutOfRangeException.
            get { return (System.Security.Cryptography.X509Certificates.X509Certificate2)lvSigner.SelectedItems[0].Tag; }
        }

        public event StateArgs.EventStateHandler btnBackStateChange;

        public event StateArgs.EventStateHandler btnNextStateChange;

        private void cbSignerToken_CheckedChanged(object sender, EventArgs e)
        {
            LoadCertificates(cbSignerToken.Checked, cbValidToken.Checked);
            btnNextStateChange?.Invoke(sender, new StateArgs() { Enabled = CheckNextButton() });
        }

        private void cbValidToken_CheckedChanged(object sender, EventArgs e)
        {
            LoadCertificates(cbSignerToken.Checked, cbValidToken.Checked);
            btnNextStateChange?.Invoke(sender, new StateArgs() { Enabled = CheckNextButton() });
        }

        private void lvSigner_Click(object sender, EventArgs e)
        {
            // Rechecks on each click so that Next follows the current selection.
            btnNextStateChange(sender, new StateArgs() { Enabled = CheckNextButton() });
        }

        private bool CheckNextButton()
        {
            try
            {
                if (lvSigner.Items.Count > 0)
                {
                    return lvSigner.SelectedItems.Count > 0;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        private void LoadCertificates(bool reqToken, bool validToken)
        {
            // Clearing also drops the selection, so after a reload no certificate is chosen.
            lvSigner.Items.Clear();

            foreach (System.Security.Cryptography.X509Certificates.X509Certificate2 cert in Certificate.ListMyCertificates(true, reqToken))
            {
                // The filter reads the check box itself and compares the local DateTime.Now with
                // the local NotBefore and NotAfter, both ends inclusive. A certificate that
                // expired one minute ago is hidden, and one whose validity starts this instant is
                // shown.
                if (cbValidToken.Checked)
                {
                    DateTime dt = DateTime.Now;

                    if (dt >= cert.NotBefore && dt <= cert.NotAfter)
                    {
                        AddCertificateToListView(cert);
                    }
                }
                else
                {
                    AddCertificateToListView(cert);
                }
            }
        }

        private void AddCertificateToListView(System.Security.Cryptography.X509Certificates.X509Certificate2 cer)
        {
            // The column order matches the designer: Valid From, Valid To, Version, Subject,
            // Issuer. The Tag keeps the certificate object for SignerCertificate.
            lvSigner.Items.Add(new ListViewItem(new string[] { cer.NotBefore.ToString("yyyy-MM-dd HH:mm:ss"),
                                                               cer.NotAfter.ToString("yyyy-MM-dd HH:mm:ss"),
                                                               cer.Version.ToString(),
                                                               cer.SubjectName.Name,
                                                               cer.IssuerName.Name }) { Tag = cer });
        }
    }
}
