namespace QuoteSys
{
	partial class AboutForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
			this.mCopyrightLbl = new System.Windows.Forms.Label();
			this.mCloseBtn = new System.Windows.Forms.Button();
			this.mAppVersionLbl = new System.Windows.Forms.Label();
			this.mAppNameLbl = new System.Windows.Forms.Label();
			this.mIconBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.mIconBox)).BeginInit();
			this.SuspendLayout();
			// 
			// mCopyrightLbl
			// 
			this.mCopyrightLbl.AutoEllipsis = true;
			this.mCopyrightLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mCopyrightLbl.Location = new System.Drawing.Point(23, 130);
			this.mCopyrightLbl.Name = "mCopyrightLbl";
			this.mCopyrightLbl.Size = new System.Drawing.Size(174, 30);
			this.mCopyrightLbl.TabIndex = 9;
			this.mCopyrightLbl.Text = "© 2017 CALRONOR Technologies";
			this.mCopyrightLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mCloseBtn
			// 
			this.mCloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mCloseBtn.Location = new System.Drawing.Point(72, 173);
			this.mCloseBtn.Name = "mCloseBtn";
			this.mCloseBtn.Size = new System.Drawing.Size(75, 23);
			this.mCloseBtn.TabIndex = 8;
			this.mCloseBtn.Text = "&Close";
			this.mCloseBtn.UseVisualStyleBackColor = true;
			this.mCloseBtn.Click += new System.EventHandler(this.mCloseBtn_Click);
			// 
			// mAppVersionLbl
			// 
			this.mAppVersionLbl.AutoEllipsis = true;
			this.mAppVersionLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mAppVersionLbl.Location = new System.Drawing.Point(23, 103);
			this.mAppVersionLbl.Name = "mAppVersionLbl";
			this.mAppVersionLbl.Size = new System.Drawing.Size(174, 27);
			this.mAppVersionLbl.TabIndex = 7;
			this.mAppVersionLbl.Text = "App Version";
			this.mAppVersionLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mAppNameLbl
			// 
			this.mAppNameLbl.AutoEllipsis = true;
			this.mAppNameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mAppNameLbl.Location = new System.Drawing.Point(23, 84);
			this.mAppNameLbl.Name = "mAppNameLbl";
			this.mAppNameLbl.Size = new System.Drawing.Size(174, 18);
			this.mAppNameLbl.TabIndex = 6;
			this.mAppNameLbl.Text = "OQS";
			this.mAppNameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mIconBox
			// 
			this.mIconBox.Location = new System.Drawing.Point(90, 31);
			this.mIconBox.Name = "mIconBox";
			this.mIconBox.Size = new System.Drawing.Size(40, 40);
			this.mIconBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.mIconBox.TabIndex = 5;
			this.mIconBox.TabStop = false;
			// 
			// AboutForm
			// 
			this.AcceptButton = this.mCloseBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.mCloseBtn;
			this.ClientSize = new System.Drawing.Size(220, 227);
			this.Controls.Add(this.mCopyrightLbl);
			this.Controls.Add(this.mCloseBtn);
			this.Controls.Add(this.mAppVersionLbl);
			this.Controls.Add(this.mAppNameLbl);
			this.Controls.Add(this.mIconBox);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "AboutForm";
			this.Text = "About";
			((System.ComponentModel.ISupportInitialize)(this.mIconBox)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Label mCopyrightLbl;
		private System.Windows.Forms.Button mCloseBtn;
		private System.Windows.Forms.Label mAppVersionLbl;
		private System.Windows.Forms.Label mAppNameLbl;
		private System.Windows.Forms.PictureBox mIconBox;
	}
}
