namespace QuoteSys.Forms
{
    partial class AddProgramForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.mProgramTxt = new System.Windows.Forms.TextBox();
            this.mCancelBtn = new System.Windows.Forms.Button();
            this.mOkBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Program Name";
            // 
            // mProgramTxt
            // 
            this.mProgramTxt.Location = new System.Drawing.Point(15, 25);
            this.mProgramTxt.Name = "mProgramTxt";
            this.mProgramTxt.Size = new System.Drawing.Size(185, 20);
            this.mProgramTxt.TabIndex = 1;
            // 
            // mCancelBtn
            // 
            this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelBtn.Location = new System.Drawing.Point(125, 64);
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.mCancelBtn.TabIndex = 6;
            this.mCancelBtn.Text = "Cancel";
            this.mCancelBtn.UseVisualStyleBackColor = true;
            this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
            //
            // mOkBtn
            // 
            this.mOkBtn.Location = new System.Drawing.Point(44, 65);
            this.mOkBtn.Name = "mOkBtn";
            this.mOkBtn.Size = new System.Drawing.Size(75, 23);
            this.mOkBtn.TabIndex = 5;
            this.mOkBtn.Text = "&Ok";
            this.mOkBtn.UseVisualStyleBackColor = true;
            this.mOkBtn.Click += new System.EventHandler(this.mOkBtn_Click);
            // 
            // AddProgramForm
            // 
            this.AcceptButton = this.mOkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelBtn;
            this.ClientSize = new System.Drawing.Size(226, 99);
            this.Controls.Add(this.mCancelBtn);
            this.Controls.Add(this.mOkBtn);
            this.Controls.Add(this.mProgramTxt);
            this.Controls.Add(this.label1);
            this.Name = "AddProgram";
            this.Text = "Add Program";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox mProgramTxt;
        private System.Windows.Forms.Button mCancelBtn;
        private System.Windows.Forms.Button mOkBtn;
    }
}
