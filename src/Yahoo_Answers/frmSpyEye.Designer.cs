namespace Yahoo_Answers
{
    partial class frmSpyEye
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSpyEye));
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.btnEdit = new Elegant.Ui.Button();
            this.btnAdd = new Elegant.Ui.Button();
            this.btnDelete = new Elegant.Ui.Button();
            this.lblKeyword = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblStatusMessage = new System.Windows.Forms.Label();
            this.btnSaveKeyword = new Elegant.Ui.Button();
            this.lblSearchAfter = new System.Windows.Forms.Label();
            this.cmbSearchAfter = new System.Windows.Forms.ComboBox();
            this.btnSaveTimePeriod = new Elegant.Ui.Button();
            this.grpKeyword = new System.Windows.Forms.GroupBox();
            this.grpSearchAfter = new System.Windows.Forms.GroupBox();
            this.grpKeywords = new System.Windows.Forms.GroupBox();
            this.grdKeywords = new System.Windows.Forms.DataGridView();
            this.grpKeyword.SuspendLayout();
            this.grpSearchAfter.SuspendLayout();
            this.grpKeywords.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdKeywords)).BeginInit();
            this.SuspendLayout();
            // 
            // txtKeyword
            // 
            this.txtKeyword.Location = new System.Drawing.Point(123, 22);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(196, 21);
            this.txtKeyword.TabIndex = 0;
            // 
            // btnEdit
            // 
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Id = "342fccc4-156c-4d67-9196-1bb039722447";
            this.btnEdit.Location = new System.Drawing.Point(99, 20);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(67, 23);
            this.btnEdit.TabIndex = 29;
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Id = "b54b6b30-214b-4b2e-a4da-be944f76fb36";
            this.btnAdd.Location = new System.Drawing.Point(12, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(78, 23);
            this.btnAdd.TabIndex = 30;
            this.btnAdd.Text = "Add New";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Id = "1a8bc643-f56b-4e19-85ae-68b771087c3e";
            this.btnDelete.Location = new System.Drawing.Point(175, 20);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 23);
            this.btnDelete.TabIndex = 31;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblKeyword
            // 
            this.lblKeyword.AutoSize = true;
            this.lblKeyword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKeyword.Location = new System.Drawing.Point(6, 23);
            this.lblKeyword.Name = "lblKeyword";
            this.lblKeyword.Size = new System.Drawing.Size(78, 13);
            this.lblKeyword.TabIndex = 32;
            this.lblKeyword.Text = "Keyword(s):";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(269, 24);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(48, 13);
            this.lblStatus.TabIndex = 33;
            this.lblStatus.Text = "Status:";
            // 
            // lblStatusMessage
            // 
            this.lblStatusMessage.AutoSize = true;
            this.lblStatusMessage.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusMessage.Location = new System.Drawing.Point(315, 24);
            this.lblStatusMessage.Name = "lblStatusMessage";
            this.lblStatusMessage.Size = new System.Drawing.Size(22, 13);
            this.lblStatusMessage.TabIndex = 34;
            this.lblStatusMessage.Text = "---";
            // 
            // btnSaveKeyword
            // 
            this.btnSaveKeyword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveKeyword.Id = "cd65e38d-7db2-4c93-b64e-c8946e18559d";
            this.btnSaveKeyword.Location = new System.Drawing.Point(253, 46);
            this.btnSaveKeyword.Name = "btnSaveKeyword";
            this.btnSaveKeyword.Size = new System.Drawing.Size(66, 23);
            this.btnSaveKeyword.TabIndex = 35;
            this.btnSaveKeyword.Text = "Save";
            this.btnSaveKeyword.Click += new System.EventHandler(this.btnSaveKeyword_Click);
            // 
            // lblSearchAfter
            // 
            this.lblSearchAfter.AutoSize = true;
            this.lblSearchAfter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchAfter.Location = new System.Drawing.Point(6, 24);
            this.lblSearchAfter.Name = "lblSearchAfter";
            this.lblSearchAfter.Size = new System.Drawing.Size(85, 13);
            this.lblSearchAfter.TabIndex = 36;
            this.lblSearchAfter.Text = "Check every:";
            // 
            // cmbSearchAfter
            // 
            this.cmbSearchAfter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchAfter.FormattingEnabled = true;
            this.cmbSearchAfter.Items.AddRange(new object[] {
            "5 Minutes",
            "10 Minutes",
            "15 Minutes",
            "30 Minutes",
            "1 Hour",
            "6 Hours",
            "24 Hours"});
            this.cmbSearchAfter.Location = new System.Drawing.Point(122, 21);
            this.cmbSearchAfter.Name = "cmbSearchAfter";
            this.cmbSearchAfter.Size = new System.Drawing.Size(156, 21);
            this.cmbSearchAfter.TabIndex = 37;
            // 
            // btnSaveTimePeriod
            // 
            this.btnSaveTimePeriod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveTimePeriod.Id = "d19ae749-09e9-467a-8fdc-1387e4c8c2cd";
            this.btnSaveTimePeriod.Location = new System.Drawing.Point(212, 45);
            this.btnSaveTimePeriod.Name = "btnSaveTimePeriod";
            this.btnSaveTimePeriod.Size = new System.Drawing.Size(66, 23);
            this.btnSaveTimePeriod.TabIndex = 38;
            this.btnSaveTimePeriod.Text = "Save";
            this.btnSaveTimePeriod.Click += new System.EventHandler(this.btnSaveTimePeriod_Click);
            // 
            // grpKeyword
            // 
            this.grpKeyword.Controls.Add(this.lblKeyword);
            this.grpKeyword.Controls.Add(this.txtKeyword);
            this.grpKeyword.Controls.Add(this.btnSaveKeyword);
            this.grpKeyword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpKeyword.Location = new System.Drawing.Point(12, 61);
            this.grpKeyword.Name = "grpKeyword";
            this.grpKeyword.Size = new System.Drawing.Size(325, 79);
            this.grpKeyword.TabIndex = 39;
            this.grpKeyword.TabStop = false;
            this.grpKeyword.Text = "Keyword to Spy on";
            // 
            // grpSearchAfter
            // 
            this.grpSearchAfter.Controls.Add(this.lblSearchAfter);
            this.grpSearchAfter.Controls.Add(this.cmbSearchAfter);
            this.grpSearchAfter.Controls.Add(this.btnSaveTimePeriod);
            this.grpSearchAfter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSearchAfter.Location = new System.Drawing.Point(356, 61);
            this.grpSearchAfter.Name = "grpSearchAfter";
            this.grpSearchAfter.Size = new System.Drawing.Size(284, 79);
            this.grpSearchAfter.TabIndex = 40;
            this.grpSearchAfter.TabStop = false;
            this.grpSearchAfter.Text = "When to Spy";
            // 
            // grpKeywords
            // 
            this.grpKeywords.Controls.Add(this.grdKeywords);
            this.grpKeywords.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpKeywords.Location = new System.Drawing.Point(12, 159);
            this.grpKeywords.Name = "grpKeywords";
            this.grpKeywords.Size = new System.Drawing.Size(628, 437);
            this.grpKeywords.TabIndex = 41;
            this.grpKeywords.TabStop = false;
            this.grpKeywords.Text = "Keywords you are Spying on";
            // 
            // grdKeywords
            // 
            this.grdKeywords.AllowUserToAddRows = false;
            this.grdKeywords.AllowUserToDeleteRows = false;
            this.grdKeywords.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grdKeywords.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdKeywords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdKeywords.Location = new System.Drawing.Point(15, 20);
            this.grdKeywords.Name = "grdKeywords";
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.grdKeywords.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdKeywords.Size = new System.Drawing.Size(597, 396);
            this.grdKeywords.TabIndex = 2;
            // 
            // frmSpyEye
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(650, 608);
            this.Controls.Add(this.grpKeywords);
            this.Controls.Add(this.grpSearchAfter);
            this.Controls.Add(this.grpKeyword);
            this.Controls.Add(this.lblStatusMessage);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnEdit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSpyEye";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Automated Traffic Bot - Keyword Spy";
            this.Load += new System.EventHandler(this.frmSpyEye_Load);
            this.grpKeyword.ResumeLayout(false);
            this.grpKeyword.PerformLayout();
            this.grpSearchAfter.ResumeLayout(false);
            this.grpSearchAfter.PerformLayout();
            this.grpKeywords.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdKeywords)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtKeyword;
        private Elegant.Ui.Button btnEdit;
        private Elegant.Ui.Button btnAdd;
        private Elegant.Ui.Button btnDelete;
        private System.Windows.Forms.Label lblKeyword;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblStatusMessage;
        private Elegant.Ui.Button btnSaveKeyword;
        private System.Windows.Forms.Label lblSearchAfter;
        private System.Windows.Forms.ComboBox cmbSearchAfter;
        private Elegant.Ui.Button btnSaveTimePeriod;
        private System.Windows.Forms.GroupBox grpKeyword;
        private System.Windows.Forms.GroupBox grpSearchAfter;
        private System.Windows.Forms.GroupBox grpKeywords;
        private System.Windows.Forms.DataGridView grdKeywords;
    }
     
}
