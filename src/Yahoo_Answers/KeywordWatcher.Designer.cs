namespace Yahoo_Answers
{
    partial class KeywordWatcher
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
            this.lblSearchAfter = new System.Windows.Forms.Label();
            this.lblSearchAfterValue = new System.Windows.Forms.Label();
            this.lblStatusMessage = new System.Windows.Forms.Label();
            this.grpKeywords = new System.Windows.Forms.GroupBox();
            this.lstKeywords = new System.Windows.Forms.ListBox();
            this.grpKeywords.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSearchAfter
            // 
            this.lblSearchAfter.AutoSize = true;
            this.lblSearchAfter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchAfter.Location = new System.Drawing.Point(12, 15);
            this.lblSearchAfter.Name = "lblSearchAfter";
            this.lblSearchAfter.Size = new System.Drawing.Size(85, 13);
            this.lblSearchAfter.TabIndex = 0;
            this.lblSearchAfter.Text = "Check every:";
            // 
            // lblSearchAfterValue
            // 
            this.lblSearchAfterValue.AutoSize = true;
            this.lblSearchAfterValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchAfterValue.Location = new System.Drawing.Point(103, 15);
            this.lblSearchAfterValue.Name = "lblSearchAfterValue";
            this.lblSearchAfterValue.Size = new System.Drawing.Size(22, 13);
            this.lblSearchAfterValue.TabIndex = 1;
            this.lblSearchAfterValue.Text = "---";
            // 
            // lblStatusMessage
            // 
            this.lblStatusMessage.AutoSize = true;
            this.lblStatusMessage.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusMessage.Location = new System.Drawing.Point(12, 340);
            this.lblStatusMessage.Name = "lblStatusMessage";
            this.lblStatusMessage.Size = new System.Drawing.Size(0, 13);
            this.lblStatusMessage.TabIndex = 2;
            // 
            // grpKeywords
            // 
            this.grpKeywords.Controls.Add(this.lstKeywords);
            this.grpKeywords.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpKeywords.Location = new System.Drawing.Point(12, 40);
            this.grpKeywords.Name = "grpKeywords";
            this.grpKeywords.Size = new System.Drawing.Size(300, 290);
            this.grpKeywords.TabIndex = 3;
            this.grpKeywords.TabStop = false;
            this.grpKeywords.Text = "Keywords being watched";
            // 
            // lstKeywords
            // 
            this.lstKeywords.FormattingEnabled = true;
            this.lstKeywords.Location = new System.Drawing.Point(15, 20);
            this.lstKeywords.Name = "lstKeywords";
            this.lstKeywords.Size = new System.Drawing.Size(270, 251);
            this.lstKeywords.TabIndex = 0;
            // 
            // KeywordWatcher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(324, 362);
            this.Controls.Add(this.grpKeywords);
            this.Controls.Add(this.lblStatusMessage);
            this.Controls.Add(this.lblSearchAfterValue);
            this.Controls.Add(this.lblSearchAfter);
            this.Name = "KeywordWatcher";
            this.Text = "Automated Traffic Bot - Keyword Watcher";
            this.Load += new System.EventHandler(this.KeywordWatcher_Load);
            this.grpKeywords.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSearchAfter;
        private System.Windows.Forms.Label lblSearchAfterValue;
        private System.Windows.Forms.Label lblStatusMessage;
        private System.Windows.Forms.GroupBox grpKeywords;
        private System.Windows.Forms.ListBox lstKeywords;
    }
}
