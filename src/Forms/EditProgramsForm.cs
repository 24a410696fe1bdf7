/*
 * Lets the user edit a list of program names in a modal dialog. The list starts with each program
 * type from DatabaseManager except one named (NONE); new names come from AddProgramForm, and
 * Delete removes the selected entry. Nothing is written to the database here. After the dialog
 * closes, the caller checks Accepted and reads the final names through getPrograms.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SQLite;

namespace QuoteSys.Forms
{
    public class EditProgramsForm : Form
    {
        private System.ComponentModel.IContainer components;

        private ListBox mProgramsList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button mOkBtn;
        private System.Windows.Forms.Button mCancelBtn;
        private System.Windows.Forms.Button mAddBtn;
        private System.Windows.Forms.Button mDeleteBtn;

        /// <summary>
        /// False unless OK was pressed; closing the window any other way leaves it false.
        /// </summary>
        bool mAccepted;

        #region install code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mProgramsList = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.mOkBtn = new System.Windows.Forms.Button();
            this.mCancelBtn = new System.Windows.Forms.Button();
            this.mAddBtn = new System.Windows.Forms.Button();
            this.mDeleteBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mProgramsList
            // 
            this.mProgramsList.FormattingEnabled = true;
            this.mProgramsList.Location = new System.Drawing.Point(12, 63);
            this.mProgramsList.Name = "mProgramsList";
            this.mProgramsList.Size = new System.Drawing.Size(236, 251);
            this.mProgramsList.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Edit Available programs below";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(163, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "This will not affect previous forms";
            // 
            // mOkBtn
            // 
            this.mOkBtn.Location = new System.Drawing.Point(92, 359);
            this.mOkBtn.Name = "mOkBtn";
            this.mOkBtn.Size = new System.Drawing.Size(75, 23);
            this.mOkBtn.TabIndex = 3;
            this.mOkBtn.Text = "&OK";
            this.mOkBtn.UseVisualStyleBackColor = true;
            this.mOkBtn.Click += new System.EventHandler(this.mOkBtn_Click);
            // 
            // mCancelBtn
            // 
            this.mCancelBtn.Location = new System.Drawing.Point(173, 358);
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.mCancelBtn.TabIndex = 4;
            this.mCancelBtn.Text = "Cancel";
            this.mCancelBtn.UseVisualStyleBackColor = true;
            this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
            // 
            // mAddBtn
            // 
            this.mAddBtn.Location = new System.Drawing.Point(12, 320);
            this.mAddBtn.Name = "mAddBtn";
            this.mAddBtn.Size = new System.Drawing.Size(75, 23);
            this.mAddBtn.TabIndex = 5;
            this.mAddBtn.Text = "&Add";
            this.mAddBtn.UseVisualStyleBackColor = true;
            this.mAddBtn.Click += new System.EventHandler(this.mAddBtn_Click);
            // 
            // mDeleteBtn
            // 
            this.mDeleteBtn.Location = new System.Drawing.Point(92, 320);
            this.mDeleteBtn.Name = "mDeleteBtn";
            this.mDeleteBtn.Size = new System.Drawing.Size(75, 23);
            this.mDeleteBtn.TabIndex = 6;
            this.mDeleteBtn.Text = "&Delete";
            this.mDeleteBtn.UseVisualStyleBackColor = true;
            this.mDeleteBtn.Click += new System.EventHandler(this.mDeleteBtn_Click);
            // 
            // EditProgramsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(258, 393);
            this.Controls.Add(this.mDeleteBtn);
            this.Controls.Add(this.mAddBtn);
            this.Controls.Add(this.mCancelBtn);
            this.Controls.Add(this.mOkBtn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mProgramsList);
            this.Name = "EditProgramsForm";
            this.Text = "Edit Programs";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion



        #region public interface

        public EditProgramsForm()
        {
            InitializeComponent();
            mAccepted = false;

            var programs = DatabaseManager.Instance.GetAllProgramTypes();
            mProgramsList.Items.Clear();

            foreach (var program in programs)
            {
                // The name is compared upper-cased, so (none) in any letter case is left out.
                if (!program.mName.ToUpper().Equals("(NONE)"))
                {
                    mProgramsList.Items.Add(program);
                }
            }
        }


        public bool Accepted { get { return mAccepted; } }


        public List<string> getPrograms()
        {
            List<string> retValue = new List<string>();

            foreach (var item in mProgramsList.Items)
            {
                // Every item is a MatchingResult, so both the loaded programs and the ones added
                // here, which carry id -1, are included.
                retValue.Add(((MatchingResult)item).mName);
            }

            return retValue;
        }

        #endregion
        #region button handlers
        private void mCancelBtn_Click(object sender, EventArgs e)
        {
            mAccepted = false;
            Close();
        }

        private void mAddBtn_Click(object sender, EventArgs e)
        {
            AddProgramForm form = new AddProgramForm();
            // A form shown with ShowDialog is not disposed when it closes, so it is read here and
            // then disposed explicitly.
            form.ShowDialog();
            if (form.Accepted)
            {
                mProgramsList.Items.Add(new MatchingResult(-1, form.ProgramName));
            }
            form.Dispose();
        }

        private void mDeleteBtn_Click(object sender, EventArgs e)
        {
            if (mProgramsList.SelectedItem != null)
            {
                mProgramsList.Items.Remove(mProgramsList.SelectedItem);
            }
            mProgramsList.Focus();
        }

        private void mOkBtn_Click(object sender, EventArgs e)
        {
            mAccepted = true;
            Close();
        }
        #endregion
    }
}
