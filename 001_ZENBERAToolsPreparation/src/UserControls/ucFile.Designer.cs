namespace ZENBERA.Tools.Preparation.UserControls
{
    partial class ucFile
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbFile = new System.Windows.Forms.GroupBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.rdType3 = new System.Windows.Forms.RadioButton();
            this.rdType9 = new System.Windows.Forms.RadioButton();
            this.btnClearFile = new System.Windows.Forms.Button();
            this.btnBrowseFile = new System.Windows.Forms.Button();
            this.lvFile = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.gbType = new System.Windows.Forms.GroupBox();
            this.gbBOTCertificate = new System.Windows.Forms.GroupBox();
            this.lblCerValid = new System.Windows.Forms.Label();
            this.lblCerSubject = new System.Windows.Forms.Label();
            this.gbFile.SuspendLayout();
            this.gbType.SuspendLayout();
            this.gbBOTCertificate.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbFile
            // 
            this.gbFile.Controls.Add(this.gbBOTCertificate);
            this.gbFile.Controls.Add(this.gbType);
            this.gbFile.Controls.Add(this.btnClearFile);
            this.gbFile.Controls.Add(this.btnBrowseFile);
            this.gbFile.Controls.Add(this.lvFile);
            this.gbFile.Location = new System.Drawing.Point(3, 3);
            this.gbFile.Name = "gbFile";
            this.gbFile.Size = new System.Drawing.Size(765, 321);
            this.gbFile.TabIndex = 0;
            this.gbFile.TabStop = false;
            this.gbFile.Text = "Select file to process";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(510, 36);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 7;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // rdType3
            // 
            this.rdType3.AutoSize = true;
            this.rdType3.Location = new System.Drawing.Point(6, 42);
            this.rdType3.Name = "rdType3";
            this.rdType3.Size = new System.Drawing.Size(125, 17);
            this.rdType3.TabIndex = 4;
            this.rdType3.TabStop = true;
            this.rdType3.Text = "Encrypt Without Sign";
            this.rdType3.UseVisualStyleBackColor = true;
            // 
            // rdType9
            // 
            this.rdType9.AutoSize = true;
            this.rdType9.Checked = true;
            this.rdType9.Location = new System.Drawing.Point(6, 19);
            this.rdType9.Name = "rdType9";
            this.rdType9.Size = new System.Drawing.Size(107, 17);
            this.rdType9.TabIndex = 3;
            this.rdType9.TabStop = true;
            this.rdType9.Text = "Encrypt And Sign";
            this.rdType9.UseVisualStyleBackColor = true;
            // 
            // btnClearFile
            // 
            this.btnClearFile.Location = new System.Drawing.Point(87, 292);
            this.btnClearFile.Name = "btnClearFile";
            this.btnClearFile.Size = new System.Drawing.Size(75, 23);
            this.btnClearFile.TabIndex = 2;
            this.btnClearFile.Text = "Reset";
            this.btnClearFile.UseVisualStyleBackColor = true;
            this.btnClearFile.Click += new System.EventHandler(this.btnClearFile_Click);
            // 
            // btnBrowseFile
            // 
            this.btnBrowseFile.Location = new System.Drawing.Point(6, 292);
            this.btnBrowseFile.Name = "btnBrowseFile";
            this.btnBrowseFile.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseFile.TabIndex = 1;
            this.btnBrowseFile.Text = "Browse";
            this.btnBrowseFile.UseVisualStyleBackColor = true;
            this.btnBrowseFile.Click += new System.EventHandler(this.btnBrowseFile_Click);
            // 
            // lvFile
            // 
            this.lvFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvFile.FullRowSelect = true;
            this.lvFile.HideSelection = false;
            this.lvFile.Location = new System.Drawing.Point(6, 90);
            this.lvFile.Name = "lvFile";
            this.lvFile.Size = new System.Drawing.Size(753, 196);
            this.lvFile.TabIndex = 0;
            this.lvFile.UseCompatibleStateImageBehavior = false;
            this.lvFile.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "File Name";
            this.columnHeader1.Width = 300;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "File Size";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Path";
            this.columnHeader3.Width = 300;
            // 
            // gbType
            // 
            this.gbType.Controls.Add(this.rdType9);
            this.gbType.Controls.Add(this.rdType3);
            this.gbType.Location = new System.Drawing.Point(6, 19);
            this.gbType.Name = "gbType";
            this.gbType.Size = new System.Drawing.Size(156, 65);
            this.gbType.TabIndex = 8;
            this.gbType.TabStop = false;
            this.gbType.Text = "Type";
            // 
            // gbBOTCertificate
            // 
            this.gbBOTCertificate.Controls.Add(this.lblCerValid);
            this.gbBOTCertificate.Controls.Add(this.lblCerSubject);
            this.gbBOTCertificate.Controls.Add(this.btnUpdate);
            this.gbBOTCertificate.Location = new System.Drawing.Point(168, 19);
            this.gbBOTCertificate.Name = "gbBOTCertificate";
            this.gbBOTCertificate.Size = new System.Drawing.Size(591, 65);
            this.gbBOTCertificate.TabIndex = 9;
            this.gbBOTCertificate.TabStop = false;
            this.gbBOTCertificate.Text = "BOT Certificate";
            // 
            // lblCerValid
            // 
            this.lblCerValid.AutoSize = true;
            this.lblCerValid.Location = new System.Drawing.Point(6, 44);
            this.lblCerValid.Name = "lblCerValid";
            this.lblCerValid.Size = new System.Drawing.Size(56, 13);
            this.lblCerValid.TabIndex = 9;
            this.lblCerValid.Text = "Valid From";
            // 
            // lblCerSubject
            // 
            this.lblCerSubject.AutoSize = true;
            this.lblCerSubject.Location = new System.Drawing.Point(6, 21);
            this.lblCerSubject.Name = "lblCerSubject";
            this.lblCerSubject.Size = new System.Drawing.Size(43, 13);
            this.lblCerSubject.TabIndex = 8;
            this.lblCerSubject.Text = "Subject";
            // 
            // ucFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbFile);
            this.Name = "ucFile";
            this.Size = new System.Drawing.Size(771, 327);
            this.VisibleChanged += new System.EventHandler(this.ucFile_VisibleChanged);
            this.gbFile.ResumeLayout(false);
            this.gbType.ResumeLayout(false);
            this.gbType.PerformLayout();
            this.gbBOTCertificate.ResumeLayout(false);
            this.gbBOTCertificate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbFile;
        private System.Windows.Forms.Button btnBrowseFile;
        private System.Windows.Forms.ListView lvFile;
        public System.Windows.Forms.ColumnHeader columnHeader1;
        public System.Windows.Forms.ColumnHeader columnHeader2;
        public System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button btnClearFile;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.RadioButton rdType3;
        private System.Windows.Forms.RadioButton rdType9;
        private System.Windows.Forms.GroupBox gbBOTCertificate;
        private System.Windows.Forms.GroupBox gbType;
        private System.Windows.Forms.Label lblCerValid;
        private System.Windows.Forms.Label lblCerSubject;
    }
}
