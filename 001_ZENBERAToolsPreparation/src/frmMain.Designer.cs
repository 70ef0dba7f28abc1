namespace ZENBERA.Tools.Preparation
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ucFile = new ZENBERA.Tools.Preparation.UserControls.ucFile();
            this.ucSigner = new ZENBERA.Tools.Preparation.UserControls.ucSigner();
            this.ucProcess = new ZENBERA.Tools.Preparation.UserControls.ucProcess();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ucFile
            // 
            this.ucFile.Location = new System.Drawing.Point(12, 12);
            this.ucFile.Name = "ucFile";
            this.ucFile.btnNextStateChange += new ZENBERA.Tools.Preparation.Utility.StateArgs.EventStateHandler(this.step_btnNextStateChange);
            this.ucFile.btnBackStateChange += new ZENBERA.Tools.Preparation.Utility.StateArgs.EventStateHandler(this.step_btnBackStateChange);
            // 
            // ucSigner
            // 
            this.ucSigner.Location = new System.Drawing.Point(12, 12);
            this.ucSigner.Name = "ucSigner";
            this.ucSigner.btnNextStateChange += new ZENBERA.Tools.Preparation.Utility.StateArgs.EventStateHandler(this.step_btnNextStateChange);
            this.ucSigner.btnBackStateChange += new ZENBERA.Tools.Preparation.Utility.StateArgs.EventStateHandler(this.step_btnBackStateChange);
            // 
            // ucProcess
            // 
            this.ucProcess.Location = new System.Drawing.Point(12, 12);
            this.ucProcess.Name = "ucProcess";
            this.ucProcess.btnNextStateChange += new ZENBERA.Tools.Preparation.Utility.StateArgs.EventStateHandler(this.step_btnNextStateChange);
            this.ucProcess.btnBackStateChange += new ZENBERA.Tools.Preparation.Utility.StateArgs.EventStateHandler(this.step_btnBackStateChange);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(616, 345);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(697, 345);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 380);
            this.Controls.Add(this.ucFile);
            this.Controls.Add(this.ucSigner);
            this.Controls.Add(this.ucProcess);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Text = "Preparation";
            this.ResumeLayout(false);
        }

        #endregion

        private ZENBERA.Tools.Preparation.UserControls.ucFile ucFile;
        private ZENBERA.Tools.Preparation.UserControls.ucSigner ucSigner;
        private ZENBERA.Tools.Preparation.UserControls.ucProcess ucProcess;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
    }
}
