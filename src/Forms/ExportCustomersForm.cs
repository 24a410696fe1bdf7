/*
 * Lets the user pick a file path and writes every customer returned by an empty search to it as
 * CSV, one row per customer under a fixed heading row. The Export button stays disabled while the
 * path box is empty, and Browse fills the box, which enables it. A failed write shows the reason
 * and leaves the dialog open; a successful one closes it with an OK result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuoteSys.Forms
{
    /// <summary>
    /// Writes the stored customers to a CSV file, under headings that ImportCustomerForm's
    /// guessing maps to the customer's fields.
    /// </summary>
    public class ExportCustomersForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox mPathTxt;
        private Button mBrowseBtn;
        private Button mExportBtn;
        private Button mCancelBtn;

        public ExportCustomersForm()
        {
            InitializeComponent();
            // The path box starts empty and TextChanged fires only on a change, so the button has
            // to be disabled here.
            mExportBtn.Enabled = false;
            mPathTxt.Select();
        }

        private void mBrowseBtn_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "CSV Files|*.csv|All Files|*.*";
            dlg.Title = "Export customers to";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Setting the text raises TextChanged, which enables Export.
                mPathTxt.Text = dlg.FileName;
                mExportBtn.Select();
            }
        }

        private void mPathTxt_TextChanged(object sender, EventArgs e)
        {
            mExportBtn.Enabled = !String.IsNullOrEmpty(mPathTxt.Text);
        }

        private void mExportBtn_Click(object sender, EventArgs e)
        {
            // Two headings are literals rather than ImportCustomerForm constants, and the order
            // here must match the value order in each row below.
            List<string> headers = new List<string> { ImportCustomerForm.COLUMN_ID, "CONTACT NAME",
                "COMPANY", ImportCustomerForm.COLUMN_ADDRESS1, ImportCustomerForm.COLUMN_ADDRESS2,
                ImportCustomerForm.COLUMN_CITY, ImportCustomerForm.COLUMN_STATE, ImportCustomerForm.COLUMN_COUNTRY,
                ImportCustomerForm.COLUMN_ZIP, ImportCustomerForm.COLUMN_PHONE, ImportCustomerForm.COLUMN_FAX,
                ImportCustomerForm.COLUMN_EMAIL };
            List<List<string>> rows = new List<List<string>>();
            // An empty search text gives every customer that is not outdated
            foreach (CustomerInfo c in DatabaseManager.Instance.SearchCustomers(""))
            {
                // Same column order as the headers, so Fax1 fills the FAX column.
                rows.Add(new List<string> { c.CustomerID, c.SalesContact, c.CompanyName, c.Address1, c.Address2,
                    c.City, c.State, c.Country, c.Zip, c.Phone, c.Fax1, c.Email });
            }
            try
            {
                new CSVWriter(mPathTxt.Text, headers, rows).writeFile();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Failed to export customers.\r\nReason: " + ex.Message);
                // Returning without setting DialogResult keeps the dialog open so another path can
                // be tried.
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void mCancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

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
        /// Makes Export the AcceptButton and Cancel the CancelButton, so Enter and Escape reach
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.mPathTxt = new System.Windows.Forms.TextBox();
            this.mBrowseBtn = new System.Windows.Forms.Button();
            this.mExportBtn = new System.Windows.Forms.Button();
            this.mCancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Export customers to";
            // 
            // mPathTxt
            // 
            this.mPathTxt.Location = new System.Drawing.Point(15, 35);
            this.mPathTxt.Name = "mPathTxt";
            this.mPathTxt.Size = new System.Drawing.Size(330, 20);
            this.mPathTxt.TabIndex = 1;
            this.mPathTxt.TextChanged += new System.EventHandler(this.mPathTxt_TextChanged);
            // 
            // mBrowseBtn
            // 
            this.mBrowseBtn.Location = new System.Drawing.Point(351, 33);
            this.mBrowseBtn.Name = "mBrowseBtn";
            this.mBrowseBtn.Size = new System.Drawing.Size(75, 23);
            this.mBrowseBtn.TabIndex = 2;
            this.mBrowseBtn.Text = "B&rowse";
            this.mBrowseBtn.UseVisualStyleBackColor = true;
            this.mBrowseBtn.Click += new System.EventHandler(this.mBrowseBtn_Click);
            // 
            // mExportBtn
            // 
            this.mExportBtn.Location = new System.Drawing.Point(270, 70);
            this.mExportBtn.Name = "mExportBtn";
            this.mExportBtn.Size = new System.Drawing.Size(75, 23);
            this.mExportBtn.TabIndex = 3;
            this.mExportBtn.Text = "&Export";
            this.mExportBtn.UseVisualStyleBackColor = true;
            this.mExportBtn.Click += new System.EventHandler(this.mExportBtn_Click);
            // 
            // mCancelBtn
            // 
            this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelBtn.Location = new System.Drawing.Point(351, 70);
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.mCancelBtn.TabIndex = 4;
            this.mCancelBtn.Text = "C&ancel";
            this.mCancelBtn.UseVisualStyleBackColor = true;
            this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
            // 
            // ExportCustomersForm
            // 
            this.AcceptButton = this.mExportBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelBtn;
            this.ClientSize = new System.Drawing.Size(438, 105);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mPathTxt);
            this.Controls.Add(this.mBrowseBtn);
            this.Controls.Add(this.mExportBtn);
            this.Controls.Add(this.mCancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportCustomersForm";
            this.Text = "Export Customers";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
