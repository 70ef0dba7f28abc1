namespace ZENBERA.Tools.Preparation.UserControls
{
    partial class ucSigner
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
            this.gbSigner = new System.Windows.Forms.GroupBox();
            this.cbSignerToken = new System.Windows.Forms.CheckBox();
            this.lvSigner = new System.Windows.Forms.ListView();
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cbValidToken = new System.Windows.Forms.CheckBox();
            this.gbSigner.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSigner
            // 
            this.gbSigner.Controls.Add(this.cbValidToken);
            this.gbSigner.Controls.Add(this.cbSignerToken);
            this.gbSigner.Controls.Add(this.lvSigner);
            this.gbSigner.Location = new System.Drawing.Point(3, 3);
            this.gbSigner.Name = "gbSigner";
            this.gbSigner.Size = new System.Drawing.Size(765, 321);
            this.gbSigner.TabIndex = 0;
            this.gbSigner.TabStop = false;
            this.gbSigner.Text = "Select signer certificate";
            // 
            // cbSignerToken
            // 
            this.cbSignerToken.AutoSize = true;
            this.cbSignerToken.Location = new System.Drawing.Point(6, 298);
            this.cbSignerToken.Name = "cbSignerToken";
            this.cbSignerToken.Size = new System.Drawing.Size(57, 17);
            this.cbSignerToken.TabIndex = 1;
            this.cbSignerToken.Text = "Token";
            this.cbSignerToken.UseVisualStyleBackColor = true;
            this.cbSignerToken.CheckedChanged += new System.EventHandler(this.cbSignerToken_CheckedChanged);
            // 
            // lvSigner
            // 
            this.lvSigner.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader1,
            this.columnHeader5});
            this.lvSigner.FullRowSelect = true;
            this.lvSigner.HideSelection = false;
            this.lvSigner.Location = new System.Drawing.Point(6, 19);
            this.lvSigner.Name = "lvSigner";
            this.lvSigner.Size = new System.Drawing.Size(753, 273);
            this.lvSigner.TabIndex = 0;
            this.lvSigner.UseCompatibleStateImageBehavior = false;
            this.lvSigner.View = System.Windows.Forms.View.Details;
            this.lvSigner.Click += new System.EventHandler(this.lvSigner_Click);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Valid From";
            this.columnHeader2.Width = 120;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Valid To";
            this.columnHeader3.Width = 120;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Version";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 50;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Subject";
            this.columnHeader1.Width = 300;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Issuer";
            this.columnHeader5.Width = 300;
            // 
            // cbValidToken
            // 
            this.cbValidToken.AutoSize = true;
            this.cbValidToken.Checked = true;
            this.cbValidToken.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbValidToken.Location = new System.Drawing.Point(69, 298);
            this.cbValidToken.Name = "cbValidToken";
            this.cbValidToken.Size = new System.Drawing.Size(99, 17);
            this.cbValidToken.TabIndex = 2;
            this.cbValidToken.Text = "Valid Certificate";
            this.cbValidToken.UseVisualStyleBackColor = true;
            this.cbValidToken.CheckedChanged += new System.EventHandler(this.cbValidToken_CheckedChanged);
            // 
            // ucSigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbSigner);
            this.Name = "ucSigner";
            this.Size = new System.Drawing.Size(771, 327);
            this.gbSigner.ResumeLayout(false);
            this.gbSigner.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbSigner;
        private System.Windows.Forms.CheckBox cbSignerToken;
        private System.Windows.Forms.ListView lvSigner;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.CheckBox cbValidToken;
    }
}
