namespace ZENBERA.Tools.Preparation.UserControls
{
    partial class ucProcess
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
            this.gbProcess = new System.Windows.Forms.GroupBox();
            this.btnProcessChange = new System.Windows.Forms.Button();
            this.lblProcessOutputDetail = new System.Windows.Forms.Label();
            this.lvProcess = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lblProcessOutput = new System.Windows.Forms.Label();
            this.gbProcess.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbProcess
            // 
            this.gbProcess.Controls.Add(this.lblProcessOutput);
            this.gbProcess.Controls.Add(this.lvProcess);
            this.gbProcess.Controls.Add(this.lblProcessOutputDetail);
            this.gbProcess.Controls.Add(this.btnProcessChange);
            this.gbProcess.Location = new System.Drawing.Point(3, 3);
            this.gbProcess.Name = "gbProcess";
            this.gbProcess.Size = new System.Drawing.Size(765, 321);
            this.gbProcess.TabIndex = 0;
            this.gbProcess.TabStop = false;
            this.gbProcess.Text = "Process file";
            // 
            // btnProcessChange
            // 
            this.btnProcessChange.Location = new System.Drawing.Point(6, 292);
            this.btnProcessChange.Name = "btnProcessChange";
            this.btnProcessChange.Size = new System.Drawing.Size(75, 23);
            this.btnProcessChange.TabIndex = 0;
            this.btnProcessChange.Text = "Change";
            this.btnProcessChange.UseVisualStyleBackColor = true;
            this.btnProcessChange.Click += new System.EventHandler(this.btnProcessChange_Click);
            // 
            // lblProcessOutputDetail
            // 
            this.lblProcessOutputDetail.AutoSize = true;
            this.lblProcessOutputDetail.Location = new System.Drawing.Point(87, 297);
            this.lblProcessOutputDetail.Name = "lblProcessOutputDetail";
            this.lblProcessOutputDetail.Size = new System.Drawing.Size(80, 13);
            this.lblProcessOutputDetail.TabIndex = 1;
            this.lblProcessOutputDetail.Text = "Output Folder : ";
            // 
            // lvProcess
            // 
            this.lvProcess.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvProcess.FullRowSelect = true;
            this.lvProcess.HideSelection = false;
            this.lvProcess.Location = new System.Drawing.Point(6, 19);
            this.lvProcess.Name = "lvProcess";
            this.lvProcess.Size = new System.Drawing.Size(753, 267);
            this.lvProcess.TabIndex = 2;
            this.lvProcess.UseCompatibleStateImageBehavior = false;
            this.lvProcess.View = System.Windows.Forms.View.Details;
            this.lvProcess.VisibleChanged += new System.EventHandler(this.lvProcess_VisibleChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "File Name";
            this.columnHeader1.Width = 300;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Output Size";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Output Path";
            this.columnHeader3.Width = 300;
            // 
            // lblProcessOutput
            // 
            this.lblProcessOutput.AutoSize = true;
            this.lblProcessOutput.Location = new System.Drawing.Point(173, 297);
            this.lblProcessOutput.Name = "lblProcessOutput";
            this.lblProcessOutput.Size = new System.Drawing.Size(29, 13);
            this.lblProcessOutput.TabIndex = 3;
            this.lblProcessOutput.Text = "Path";
            // 
            // ucProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbProcess);
            this.Name = "ucProcess";
            this.Size = new System.Drawing.Size(771, 327);
            this.gbProcess.ResumeLayout(false);
            this.gbProcess.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbProcess;
        private System.Windows.Forms.Button btnProcessChange;
        private System.Windows.Forms.ListView lvProcess;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label lblProcessOutputDetail;
        private System.Windows.Forms.Label lblProcessOutput;
    }
}
