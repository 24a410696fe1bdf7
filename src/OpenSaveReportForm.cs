/*
 * Lets the user pick or type a report name to save or open, working from the report list in
 * DatabaseManager. The constructor fills a list box and a name combo from GetAllReports, and the
 * Saving flag switches the main button between Save and Open. That button checks the name with
 * GetReportID: saving over an existing name asks to overwrite, opening a missing name shows an
 * error, and either refusal keeps the form open with the name cleared. Callers read SaveName or
 * OpenName afterwards, where an empty string means cancelled or declined.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QuoteSys
{
    public class OpenSaveReportForm : Form
    {
        /// <summary>
        /// True requires confirmation for an existing name; false requires the name to exist.
        /// </summary>
        private bool mSaving;

        // The designer variable
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set only by the Save/Open button once the name is confirmed, and cleared by Cancel.
        /// </summary>
        private string mName = "";

        /// <summary>
        /// Saving is applied after InitializeComponent, so the button text it sets replaces the
        /// designer's text.
        /// </summary>
        public OpenSaveReportForm(bool saving)
        {
            InitializeComponent();
            Initialize();
            mNameCombo.Focus();
            Saving = saving;
            mFileList.KeyDown += new KeyEventHandler(mFileList_KeyDown);
        }

        private void Initialize()
        {
            // The list box holds the ReportInfo objects but the combo holds only their names, so a
            // deletion must remove the report from both.
            List<ReportInfo> reports = DatabaseManager.Instance.GetAllReports();
            mFileList.Items.Clear();
            mNameCombo.Items.Clear();
            for (int i = 0; i < reports.Count; ++i)
            {
                mFileList.Items.Add(reports[i]);
                mNameCombo.Items.Add(reports[i].Name);
            }
        }

        private void mFileList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReportInfo report = mFileList.SelectedItem as ReportInfo;

            if (report != null)
            { mNameCombo.Text = report.Name; }
        }

        private void mNameCombo_TextChanged(object sender, EventArgs e)
        {
            // The button stays disabled while the combo text is empty; a name not in the list can
            // still be typed.
            mSaveBtn.Enabled = !string.IsNullOrEmpty(mNameCombo.Text);
        }

        private void mSaveBtn_Click(object sender, EventArgs e)
        {
            mName = mNameCombo.Text;
            // A negative id is taken as no report with this name, for both the save and the open
            // check.
            int reportId = DatabaseManager.Instance.GetReportID(mName);

            if (mSaving && reportId > -1)
            {
                // The default button is No, so Enter declines. Declining forgets the name and
                // leaves the dialog open.
                DialogResult result = MessageBox.Show("Report \"" + mName + "\" already exist.  Do you want to overwrite?", "Confirm Overwrite", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.No)
                { mName = ""; return; }
            }
            else if (!mSaving && reportId < 0)
            {
                MessageBox.Show(mName + " does not exist");
                mName = "";
                return;
            }

            // Reached for a new save name, an accepted overwrite or an existing open name. The
            // button sets no DialogResult, so success shows only as a non-empty name.
            Close();
        }

        public string SaveName
        {
            get { return mName; }
            // The setter only fills the combo; mName stays unchanged until the button is clicked,
            // so the getters return the last confirmed name.
            set { mNameCombo.Text = value; }
        }

        public string OpenName
        {
            get { return mName; }
        }

        private void mCancelBtn_Click(object sender, EventArgs e)
        {
            mName = "";
            Close();
        }

        public bool Saving
        {
            get { return mSaving; }

            set
            {
                mSaving = value;
                if (mSaving)
                { mSaveBtn.Text = "&Save"; }
                else
                { mSaveBtn.Text = "&Open"; }
            }
        }

        private void mFileList_DoubleClick(object sender, EventArgs e)
        {
            // Only accept when the double click landed on an item
            Point clickPoint = Cursor.Position;
            // Cursor.Position is in screen coordinates, so it is mapped into the list's client
            // area before IndexFromPoint, which returns -1 for empty space.
            clickPoint = mFileList.PointToClient(clickPoint);
            if (mFileList.IndexFromPoint(clickPoint) != -1)
            { AcceptButton.PerformClick(); }
        }

        private void mFileList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                ReportInfo report = mFileList.SelectedItem as ReportInfo;

                if (report != null)
                {
                    DialogResult result = MessageBox.Show("Delete '" + report.Name + "'", "Confirm Delete?", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        DatabaseManager.Instance.DeleteReport(report.Id);
                        // The database row is deleted first, then the same report is dropped from
                        // both lists so they match the database.
                        mFileList.SelectedItem = null;
                        mFileList.Items.Remove(report);
                        mNameCombo.Items.Remove(report.Name);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.ListBox mFileList;
        private System.Windows.Forms.Button mSaveBtn;
        private System.Windows.Forms.Button mCancelBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox mNameCombo;

        /// <summary>
        /// Save starts disabled until the combo has text; Escape clicks Cancel, which clears the
        /// name before closing.
        /// </summary>
        private void InitializeComponent()
        {
            this.mFileList = new System.Windows.Forms.ListBox();
            this.mSaveBtn = new System.Windows.Forms.Button();
            this.mCancelBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.mNameCombo = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // mFileList
            // 
            this.mFileList.FormattingEnabled = true;
            this.mFileList.Location = new System.Drawing.Point(12, 22);
            this.mFileList.Name = "mFileList";
            this.mFileList.Size = new System.Drawing.Size(557, 173);
            this.mFileList.TabIndex = 10;
            this.mFileList.SelectedIndexChanged += new System.EventHandler(this.mFileList_SelectedIndexChanged);
            this.mFileList.DoubleClick += new System.EventHandler(this.mFileList_DoubleClick);
            // 
            // mSaveBtn
            // 
            this.mSaveBtn.Enabled = false;
            this.mSaveBtn.Location = new System.Drawing.Point(413, 209);
            this.mSaveBtn.Name = "mSaveBtn";
            this.mSaveBtn.Size = new System.Drawing.Size(75, 23);
            this.mSaveBtn.TabIndex = 3;
            this.mSaveBtn.Text = "&Save";
            this.mSaveBtn.UseVisualStyleBackColor = true;
            this.mSaveBtn.Click += new System.EventHandler(this.mSaveBtn_Click);
            // 
            // mCancelBtn
            // 
            this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelBtn.Location = new System.Drawing.Point(494, 209);
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.mCancelBtn.TabIndex = 5;
            this.mCancelBtn.Text = "C&ancel";
            this.mCancelBtn.UseVisualStyleBackColor = true;
            this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 214);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Report &Name";
            // 
            // mNameCombo
            // 
            this.mNameCombo.FormattingEnabled = true;
            this.mNameCombo.Location = new System.Drawing.Point(88, 211);
            this.mNameCombo.Name = "mNameCombo";
            this.mNameCombo.Size = new System.Drawing.Size(309, 21);
            this.mNameCombo.TabIndex = 0;
            this.mNameCombo.TextChanged += new System.EventHandler(this.mNameCombo_TextChanged);
            // 
            // OpenSaveReportForm
            // 
            this.AcceptButton = this.mSaveBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelBtn;
            this.ClientSize = new System.Drawing.Size(601, 244);
            this.Controls.Add(this.mNameCombo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mCancelBtn);
            this.Controls.Add(this.mSaveBtn);
            this.Controls.Add(this.mFileList);
            this.Name = "OpenSaveReportForm";
            this.Text = "Save Report";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
