/*
 * Tests for the wizard and its helpers. A static constructor imports Signer.pfx and
 * SignerExpired.pfx into the user's store once. The tests then drive frmMain and its steps by
 * finding controls by name and clicking them. They also check the signer list filters, serve the
 * BOT certificate from a local HTTP listener, run trace logging under a rewritten config in
 * separate app domains, and check size formatting.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZENBERA.Tools.Preparation;
using ZENBERA.Tools.Preparation.Logger;
using ZENBERA.Tools.Preparation.UserControls;
using ZENBERA.Tools.Preparation.Utility;

public class PreparationTests
{
    static PreparationTests()
    {
        // The stand-in signer certificates go into CurrentUser\My with their keys, as the README's start does.
        foreach (string pfx in new[] { "Signer.pfx", "SignerExpired.pfx" })
        {
            // UseShellExecute is false so certmgr runs directly. WaitForExit makes sure each
            // import has finished before any test reads the store.
            Process.Start(new ProcessStartInfo("certmgr", "-add -c -p \"\" My " + pfx) { UseShellExecute = false }).WaitForExit();
        }
    }

    static T Find<T>(Control parent, string name) where T : Control
    {
        // Searches all nested children and takes the first match. A missing name throws
        // IndexOutOfRangeException.
        return (T)parent.Controls.Find(name, true)[0];
    }

    static void Click(Control parent, string name)
    {
        // PerformClick does nothing when the button cannot be selected, for example when it is
        // disabled. That is why the tests assert Enabled before clicking.
        Find<Button>(parent, name).PerformClick();
    }

    [Fact]
    public void WizardSkipsSignerWithoutSign()
    {
        using (frmMain form = new frmMain())
        {
            form.Show();
            ucFile file = Find<ucFile>(form, "ucFile");
            Assert.False(Find<Button>(form, "btnNext").Enabled);

            // With a file listed and the list view then cleared through the step's own button,
            // Next must stay disabled.
            file.FileList = new List<string> { typeof(PreparationTests).Assembly.Location };
            Find<ListView>(file, "lvFile").Items.Add("x");
            Find<Button>(file, "btnClearFile").PerformClick();
            Assert.False(Find<Button>(form, "btnNext").Enabled);

            Find<ListView>(file, "lvFile").Items.Add("x");
            file.FileList = new List<string> { typeof(PreparationTests).Assembly.Location };
            file.Visible = false;
            file.Visible = true;
            // The step is hidden and shown again before the check, so Next is read after the step
            // becomes visible with a file and an item in place.
            Assert.True(Find<Button>(form, "btnNext").Enabled, "step 1");
            Click(form, "btnNext");
            // The signer step showing up means the default encrypt type is the signed one (IsSign
            // true).
            Assert.True(Find<ucSigner>(form, "ucSigner").Visible, "step 2");
            Assert.False(Find<Button>(form, "btnNext").Enabled);
            ListView signers = Find<ListView>(form, "lvSigner");
            Action pick = () =>
            {
                signers.Items[0].Selected = true;
                // Selecting an item in code does not raise Click, so the protected Control.OnClick
                // is invoked through reflection to raise the list's Click handler.
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(signers, new object[] { EventArgs.Empty });
            };
            pick();
            // Unchecking the valid-certificate box reloads the signer list and drops the
            // selection, so Next must go off. The box is then checked again and an item picked
            // again.
            Find<CheckBox>(form, "cbValidToken").Checked = false;
            Assert.False(Find<Button>(form, "btnNext").Enabled, "reloaded list has no selection");
            Find<CheckBox>(form, "cbValidToken").Checked = true;
            pick();
            Click(form, "btnNext");
            Assert.True(Find<ucProcess>(form, "ucProcess").Visible, "step 3");
            // The single row comes from ShowStep copying the file step's one-item list into the
            // process step.
            Assert.Single(Find<ListView>(form, "lvProcess").Items);
            // In a signed run, Back from process returns to the signer step, and a second Back
            // returns to the file step.
            Click(form, "btnBack");
            Assert.True(Find<ucSigner>(form, "ucSigner").Visible, "step 4");
            Click(form, "btnBack");

            // The type-3 button selects encryption without signing, so IsSign is false and Next
            // skips the signer step.
            Find<RadioButton>(file, "rdType3").Checked = true;
            Click(form, "btnNext");
            Assert.True(Find<ucProcess>(form, "ucProcess").Visible, "step 5");
            Assert.False(Find<ucSigner>(form, "ucSigner").Visible);
        }
    }

    [Fact]
    public void SignerListFollowsValidCertificateBox()
    {
        using (ucSigner signer = new ucSigner())
        {
            ListView list = Find<ListView>(signer, "lvSigner");
            // Column 3 of each row holds the certificate subject.
            Func<string[]> subjects = () => list.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text).ToArray();
            // By default only the valid signer is listed and the expired one is hidden. Unchecking
            // the box adds the expired one.
            Assert.Contains(subjects(), s => s.Contains("CN=Test Signer") && !s.Contains("Expired"));
            Assert.DoesNotContain(subjects(), s => s.Contains("Test Signer Expired"));
            Find<CheckBox>(signer, "cbValidToken").Checked = false;
            Assert.Contains(subjects(), s => s.Contains("Test Signer Expired"));
            // Token-only keeps certificates whose private key sits on a hardware device. The
            // imported pfx keys are expected not to, so the list is expected to be empty.
            Find<CheckBox>(signer, "cbSignerToken").Checked = true;
            Assert.Empty(subjects());
        }
    }

    [Fact]
    public void UpdateBOTCertificateReplacesTheLocalCopy()
    {
        string local = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BOT.cer");
        byte[] served = File.ReadAllBytes(local);
        // The local copy is overwritten with the signer certificate first, so a matching
        // thumbprint afterwards proves the download replaced the file.
        File.WriteAllBytes(local, new X509Certificate2("Signer.pfx", "").Export(X509ContentType.Cert));
        HttpListener listener = new HttpListener();
        // UpdateBOTCertificate downloads from the BOTCertificateUrl setting, so this test works
        // only when that setting points at this prefix.
        listener.Prefixes.Add("http://127.0.0.1:8765/");
        listener.Start();
        ThreadPool.QueueUserWorkItem(_ =>
        {
            // Answers exactly one request with the original BOT.cer bytes.
            HttpListenerContext context = listener.GetContext();
            context.Response.OutputStream.Write(served, 0, served.Length);
            context.Response.Close();
        });
        try
        {
            Certificate.UpdateBOTCertificate();
        }
        finally
        {
            // Stopped in finally so the port is freed even if the download throws.
            listener.Stop();
        }

        Assert.Equal(new X509Certificate2(served).Thumbprint, Certificate.BOTCertificate().Thumbprint);
    }

    [Fact]
    public void LogTraceFollowsLogEnable()
    {
        // The program reads App.config once at start, so each setting runs in its own domain.
        Assert.Contains("] on", TraceInDomain("true", "on"));
        Assert.Equal("", TraceInDomain("false", "off"));
    }

    static string TraceInDomain(string logEnable, string message)
    {
        string log = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
        string config = log + ".config";
        // Each Replace takes effect only if the config text matches exactly. Otherwise the setting
        // or the log path stays as it was.
        File.WriteAllText(config, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)
            .Replace("key=\"LogEnable\" value=\"true\"", "key=\"LogEnable\" value=\"" + logEnable + "\"")
            .Replace("logs/trace.log", log));
        // ApplicationBase is kept so the new domain loads the same assemblies. Only its config
        // file differs.
        AppDomain domain = AppDomain.CreateDomain(logEnable, null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
        domain.SetData("message", message);
        // DoCallBack needs a static method, so the message goes through domain data rather than a
        // captured variable.
        domain.DoCallBack(TraceCallBack.Write);
        AppDomain.Unload(domain);
        // With logging off no file is expected, so a missing file gives an empty result.
        return File.Exists(log) ? File.ReadAllText(log) : "";
    }

    static class TraceCallBack
    {
        public static void Write()
        {
            LogTrace.Write((string)AppDomain.CurrentDomain.GetData("message"));
        }
    }

    [Fact]
    public void SizeSuffixAcrossUnits()
    {
        // 1023 stays below 1024 and keeps the bytes unit. 2L << 30 is 2147483648, which is divided
        // by 1024 three times, through 2097152 and 2048 to 2, giving "2.0 GB".
        Assert.Equal("0.0 bytes", Common.SizeSuffix(0));
        Assert.Equal("1023.0 bytes", Common.SizeSuffix(1023));
        Assert.Equal("1.5 KB", Common.SizeSuffix(1536));
        Assert.Equal("1.0 MB", Common.SizeSuffix(1024 * 1024));
        Assert.Equal("2.0 GB", Common.SizeSuffix(2L << 30));
    }
}
