/*
 * Dialog for editing a sales item's number, description, weight and price. The id constructor
 * loads the item from DatabaseManager into the text boxes. The caller then checks Result and reads
 * the edits back with getItem; the form itself never saves anything. Weight and price must parse
 * as decimals or be blank: invalid boxes turn red and the OK button is enabled only while both are
 * valid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QuoteSys.Helper_Classes;

namespace QuoteSys.Forms
{
    public class EditItemForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// With no id, mId stays 0 and every box starts empty.
        /// </summary>
        public EditItemForm()
        {
            InitializeComponent();

            mResult = DialogResult.Cancel;
        }
        public EditItemForm(int id)
        {
            InitializeComponent();

            mResult = DialogResult.Cancel;
            setItem(id);
        }
        /// <summary>
        /// The boxes are cleared first, so when GetSalesItem returns null the form shows blank
        /// fields but keeps the requested id.
        /// </summary>
        private void setItem(int id)
        {
            mId = id;
            mItemNumberTxt.Text = string.Empty;
            mDescTxt.Text = string.Empty;
            mWeightTxt.Text = string.Empty;
            mPriceTxt.Text = string.Empty;

            SalesItemInfo item = DatabaseManager.Instance.GetSalesItem(mId);
            if (item != null)
            {
                mItemNumberTxt.Text = item.ItemId;
                mDescTxt.Text = item.Description;
                mWeightTxt.Text = NumberUtil.GetRoundedString(item.Weight);
                mPriceTxt.Text = NumberUtil.GetRoundedString(item.Price);
            }
        }
        /// <summary>
        /// Validates again on click. Only on success does mResult become OK; callers read it
        /// through Result after the form closes.
        /// </summary>
        private void mOkBtn_Click(object sender, EventArgs e)
        {
            if (validateAll() == true)
            {
                mResult = DialogResult.OK;
                Close();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Invalid values were entered. Please try again.",
                        "Error", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Builds a new SalesItemInfo from the current box contents and the stored id. If a parse
        /// throws, the catch returns the item with only the fields assigned before the failure.
        /// </summary>
        public SalesItemInfo getItem()
        {
            SalesItemInfo item = new SalesItemInfo();
            try
            {
                item.Id = mId;
                item.ItemId = mItemNumberTxt.Text;
                item.Description = mDescTxt.Text;
                // Decimal.Parse follows the current culture, so the decimal separator depends on
                // the Windows regional settings. A blank box, which validation accepts, is 0.
                item.Weight = string.IsNullOrEmpty(mWeightTxt.Text) ? 0 : Decimal.Parse(mWeightTxt.Text.Trim());
                item.Price = string.IsNullOrEmpty(mPriceTxt.Text) ? 0 : Decimal.Parse(mPriceTxt.Text.Trim());
            }
            catch
            { }
            return item;
        }
        /// <summary>
        /// Stays Cancel unless OK passed validation, so closing through Cancel or the window frame
        /// reports Cancel.
        /// </summary>
        public DialogResult Result
        {
            get
            {
                return mResult;
            }
        }
        /// <summary>
        /// Weight and price are checked independently, so both invalid boxes turn red at once. A
        /// blank box counts as valid.
        /// </summary>
        private bool validateAll()
        {
            bool result = true;
            try
            {
                if (!string.IsNullOrEmpty(mWeightTxt.Text))
                {
                    Decimal.Parse(mWeightTxt.Text.Trim());
                    mWeightTxt.BackColor = mWeightTxt.DefaultBackground;
                }
            }
            catch
            {
                mWeightTxt.BackColor = Color.Red;
                result = false;
            }
            try
            {
                if (!string.IsNullOrEmpty(mPriceTxt.Text))
                {
                    Decimal.Parse(mPriceTxt.Text.Trim());
                    mPriceTxt.BackColor = mPriceTxt.DefaultBackground;
                }
            }
            catch
            {
                mPriceTxt.BackColor = Color.Red;
                result = false;
            }
            return result;
        }
        private void mCancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared by the Leave events of all four boxes and the TextChanged events of weight and
        /// price, so the OK button follows validity as the user types.
        /// </summary>
        private void mItemNumberTxt_Leave(object sender, EventArgs e)
        {
            mOkBtn.Enabled = validateAll();
        }

        #region Dispose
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
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.mOkBtn = new System.Windows.Forms.Button();
            this.mCancelBtn = new System.Windows.Forms.Button();
            this.mPriceTxt = new QuoteSysTextBox();
            this.mWeightTxt = new QuoteSysTextBox();
            this.mDescTxt = new QuoteSysTextBox();
            this.mItemNumberTxt = new QuoteSysTextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Item #";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Description";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(41, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Weight";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(51, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Price";
            // 
            // mOkBtn
            // 
            this.mOkBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mOkBtn.Enabled = false;
            this.mOkBtn.Location = new System.Drawing.Point(298, 154);
            this.mOkBtn.Name = "mOkBtn";
            this.mOkBtn.Size = new System.Drawing.Size(75, 23);
            this.mOkBtn.TabIndex = 10;
            this.mOkBtn.Text = "&OK";
            this.mOkBtn.UseVisualStyleBackColor = true;
            this.mOkBtn.Click += new System.EventHandler(this.mOkBtn_Click);
            // 
            // mCancelBtn
            // 
            this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelBtn.Location = new System.Drawing.Point(217, 154);
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.mCancelBtn.TabIndex = 11;
            this.mCancelBtn.Text = "C&ancel";
            this.mCancelBtn.UseVisualStyleBackColor = true;
            this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
            // 
            // mPriceTxt
            // 
            this.mPriceTxt.DefaultBackground = System.Drawing.SystemColors.Window;
            this.mPriceTxt.Location = new System.Drawing.Point(97, 101);
            this.mPriceTxt.Name = "mPriceTxt";
            this.mPriceTxt.Size = new System.Drawing.Size(100, 20);
            this.mPriceTxt.TabIndex = 9;
            this.mPriceTxt.TextChanged += new System.EventHandler(this.mItemNumberTxt_Leave);
            this.mPriceTxt.Leave += new System.EventHandler(this.mItemNumberTxt_Leave);
            // 
            // mWeightTxt
            // 
            this.mWeightTxt.DefaultBackground = System.Drawing.SystemColors.Window;
            this.mWeightTxt.Location = new System.Drawing.Point(97, 75);
            this.mWeightTxt.Name = "mWeightTxt";
            this.mWeightTxt.Size = new System.Drawing.Size(100, 20);
            this.mWeightTxt.TabIndex = 8;
            this.mWeightTxt.TextChanged += new System.EventHandler(this.mItemNumberTxt_Leave);
            this.mWeightTxt.Leave += new System.EventHandler(this.mItemNumberTxt_Leave);
            // 
            // mDescTxt
            // 
            this.mDescTxt.DefaultBackground = System.Drawing.SystemColors.Window;
            this.mDescTxt.Location = new System.Drawing.Point(97, 49);
            this.mDescTxt.Name = "mDescTxt";
            this.mDescTxt.Size = new System.Drawing.Size(276, 20);
            this.mDescTxt.TabIndex = 7;
            this.mDescTxt.Leave += new System.EventHandler(this.mItemNumberTxt_Leave);
            // 
            // mItemNumberTxt
            // 
            this.mItemNumberTxt.DefaultBackground = System.Drawing.SystemColors.Window;
            this.mItemNumberTxt.Location = new System.Drawing.Point(97, 23);
            this.mItemNumberTxt.Name = "mItemNumberTxt";
            this.mItemNumberTxt.Size = new System.Drawing.Size(100, 20);
            this.mItemNumberTxt.TabIndex = 6;
            this.mItemNumberTxt.Leave += new System.EventHandler(this.mItemNumberTxt_Leave);
            // 
            // EditItemForm
            // 
            this.AcceptButton = this.mOkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelBtn;
            this.ClientSize = new System.Drawing.Size(390, 189);
            this.Controls.Add(this.mCancelBtn);
            this.Controls.Add(this.mOkBtn);
            this.Controls.Add(this.mPriceTxt);
            this.Controls.Add(this.mWeightTxt);
            this.Controls.Add(this.mDescTxt);
            this.Controls.Add(this.mItemNumberTxt);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "EditItemForm";
            this.Text = "Edit Item";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Controls
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private QuoteSysTextBox mItemNumberTxt;
        private QuoteSysTextBox mDescTxt;
        private QuoteSysTextBox mWeightTxt;
        private QuoteSysTextBox mPriceTxt;
        private System.Windows.Forms.Button mOkBtn;
        private System.Windows.Forms.Button mCancelBtn;
        #endregion
        #region Members
        /// <summary>
        /// The id of the item being edited, copied into the result of getItem.
        /// </summary>
        private int mId;
        private System.Windows.Forms.DialogResult mResult;
        #endregion
    }
}
