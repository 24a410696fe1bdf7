namespace QuoteSys.Forms
{
    partial class ModifySalesItemForm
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
            this.mCloseBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.mSearchTxt = new System.Windows.Forms.TextBox();
            this.mSearchBtn = new System.Windows.Forms.Button();
            this.mDeleteBtn = new System.Windows.Forms.Button();
            this.mEditBtn = new System.Windows.Forms.Button();                          
            this.mItemsTable = new QuoteSysDataGridView();
            this.mItemIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mItemNumberColumn = new ComboBoxColumn();
            this.mDescriptionColumn = new ComboBoxColumn();
            this.mWeightColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mUnitPriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();            
            ((System.ComponentModel.ISupportInitialize)(this.mItemsTable)).BeginInit();
            this.SuspendLayout();
            // 
            // mCloseBtn
            // 
            this.mCloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCloseBtn.Location = new System.Drawing.Point(606, 304);
            this.mCloseBtn.Name = "mCloseBtn";
            this.mCloseBtn.Size = new System.Drawing.Size(75, 23);
            this.mCloseBtn.TabIndex = 30;
            this.mCloseBtn.Text = "&Close";
            this.mCloseBtn.UseVisualStyleBackColor = true;
            this.mCloseBtn.Click += new System.EventHandler(this.mCloseBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "Search";
            // 
            // mSearchTxt
            // 
            this.mSearchTxt.Location = new System.Drawing.Point(56, 17);
            this.mSearchTxt.Name = "mSearchTxt";
            this.mSearchTxt.Size = new System.Drawing.Size(302, 20);
            this.mSearchTxt.TabIndex = 1;
            // 
            // mSearchBtn
            // 
            this.mSearchBtn.Location = new System.Drawing.Point(364, 15);
            this.mSearchBtn.Name = "mSearchBtn";
            this.mSearchBtn.Size = new System.Drawing.Size(75, 23);
            this.mSearchBtn.TabIndex = 5;
            this.mSearchBtn.Text = "&Search";
            this.mSearchBtn.UseVisualStyleBackColor = true;
            this.mSearchBtn.Click += new System.EventHandler(this.mSearchBtn_Click);
            // 
            // mDeleteBtn
            // 
            this.mDeleteBtn.Location = new System.Drawing.Point(12, 304);
            this.mDeleteBtn.Name = "mDeleteBtn";
            this.mDeleteBtn.Size = new System.Drawing.Size(119, 23);
            this.mDeleteBtn.TabIndex = 31;
            this.mDeleteBtn.Text = "&Delete Selected";
            this.mDeleteBtn.UseVisualStyleBackColor = true;
            this.mDeleteBtn.Click += new System.EventHandler(this.mDeleteBtn_Click);
            // 
            // mEditBtn
            // 
            this.mEditBtn.Location = new System.Drawing.Point(137, 304);
            this.mEditBtn.Name = "mEditBtn";
            this.mEditBtn.Size = new System.Drawing.Size(75, 23);
            this.mEditBtn.TabIndex = 32;
            this.mEditBtn.Text = "&Edit Item";
            this.mEditBtn.UseVisualStyleBackColor = true;
            this.mEditBtn.Click += new System.EventHandler(this.mEditBtn_Click);
            // 
            // mItemsTable
            // 
            this.mItemsTable.AllowUserToAddRows = false;
            this.mItemsTable.AllowUserToDeleteRows = false;            
            this.mItemsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mItemsTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mItemIdColumn,
            this.mItemNumberColumn,
            this.mDescriptionColumn,
            this.mWeightColumn,
            this.mUnitPriceColumn});            
            this.mItemsTable.Location = new System.Drawing.Point(12, 44);            
            this.mItemsTable.Name = "mItemsTable";
            this.mItemsTable.ReadOnly = true;            
            this.mItemsTable.Size = new System.Drawing.Size(669, 254);
            this.mItemsTable.TabIndex = 24;
            this.mItemsTable.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mItemsTable_CellDoubleClick);
            // 
            // mItemIdColumn
            // 
            this.mItemIdColumn.HeaderText = "ID";
            this.mItemIdColumn.Name = "mItemIdColumn";
            this.mItemIdColumn.ReadOnly = true;
            this.mItemIdColumn.Visible = false;
            // 
            // mItemNumberColumn
            // 
            this.mItemNumberColumn.HeaderText = "Item #";
            this.mItemNumberColumn.Name = "mItemNumberColumn";
            this.mItemNumberColumn.ReadOnly = true;
            this.mItemNumberColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.mItemNumberColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.mItemNumberColumn.Width = 150;
            // 
            // mDescriptionColumn
            // 
            this.mDescriptionColumn.HeaderText = "Description";
            this.mDescriptionColumn.Name = "mDescriptionColumn";
            this.mDescriptionColumn.ReadOnly = true;
            this.mDescriptionColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.mDescriptionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.mDescriptionColumn.Width = 300;
            // 
            // mWeightColumn
            // 
            this.mWeightColumn.HeaderText = "Weight";
            this.mWeightColumn.Name = "mWeightColumn";
            this.mWeightColumn.ReadOnly = true;
            this.mWeightColumn.Width = 75;
            // 
            // mUnitPriceColumn
            // 
            this.mUnitPriceColumn.HeaderText = "Unit Price";
            this.mUnitPriceColumn.Name = "mUnitPriceColumn";            
            this.mUnitPriceColumn.ReadOnly = true;
            // 
            // ModifySalesItemForm
            // 
            this.AcceptButton = this.mSearchBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCloseBtn;
            this.ClientSize = new System.Drawing.Size(702, 339);
            this.Controls.Add(this.mEditBtn);
            this.Controls.Add(this.mDeleteBtn);
            this.Controls.Add(this.mSearchBtn);
            this.Controls.Add(this.mSearchTxt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mCloseBtn);
            this.Controls.Add(this.mItemsTable);
            this.Name = "ModifySalesItemForm";
            this.Text = "Modify Sales Item";
            ((System.ComponentModel.ISupportInitialize)(this.mItemsTable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private QuoteSysDataGridView mItemsTable;
        private System.Windows.Forms.Button mCloseBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox mSearchTxt;
        private System.Windows.Forms.Button mSearchBtn;
        private System.Windows.Forms.Button mDeleteBtn;
        private System.Windows.Forms.Button mEditBtn;

        private System.Windows.Forms.DataGridViewTextBoxColumn mItemIdColumn;
        private ComboBoxColumn mItemNumberColumn;
        private ComboBoxColumn mDescriptionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mWeightColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mUnitPriceColumn;
    }
}
