/*
 * Shows a modal dialog with Yes, Yes to All, No and No to All buttons and reports which one was
 * chosen. The static ShowDialog builds the box, blocks while it is shown, and returns the result
 * stored by whichever click handler ran. Each handler records its result before closing the form,
 * so the value is set by the time ShowDialog returns. Closing the box any other way leaves the NO
 * that the constructor sets.
 */
using System;
using System.Windows.Forms;

namespace QuoteSys
{
    public class MessageBoxPersistent : Form
    {
        public enum Persistent_Result
        {
            YES,
            YES_TO_ALL,
            NO,
            NO_TO_ALL
        }

        // The designer variable
        private System.ComponentModel.IContainer components = null;

        //
        // All included code is for resource cleanup
        //
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            { components.Dispose(); }
            base.Dispose( disposing );
        }

        private System.Windows.Forms.Label mLabel;
        private System.Windows.Forms.Button mYes;
        private System.Windows.Forms.Button mYesToAll;
        private System.Windows.Forms.Button mNo;
        private System.Windows.Forms.Button mNoToAll;
        /// <summary>
        /// Starts as NO in the constructor and is changed only by the four click handlers.
        /// </summary>
        private Persistent_Result mResult;

        /// <summary>
        /// Lays out the label above four buttons in a row; Enter clicks Yes and Escape clicks No,
        /// because those are the accept and cancel buttons, so both keys still go through a
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.mLabel = new System.Windows.Forms.Label();
            this.mYes = new System.Windows.Forms.Button();
            this.mYesToAll = new System.Windows.Forms.Button();
            this.mNo = new System.Windows.Forms.Button();
            this.mNoToAll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mLabel
            // 
            this.mLabel.AutoSize = true;
            this.mLabel.Location = new System.Drawing.Point(12, 18);
            this.mLabel.Name = "mLabel";
            this.mLabel.Size = new System.Drawing.Size(35, 13);
            this.mLabel.TabIndex = 0;
            this.mLabel.Text = "label1";
            // 
            // mYes
            // 
            this.mYes.Location = new System.Drawing.Point( 104, 58 );
            this.mYes.Name = "mYes";
            this.mYes.Size = new System.Drawing.Size(75, 23);
            this.mYes.TabIndex = 1;
            this.mYes.Text = "&Yes";
            this.mYes.UseVisualStyleBackColor = true;
            this.mYes.Click += new System.EventHandler(this.mYes_Click);
            // 
            // mYesToAll
            // 
            this.mYesToAll.Location = new System.Drawing.Point(185, 58);
            this.mYesToAll.Name = "mYesToAll";
            this.mYesToAll.Size = new System.Drawing.Size(75, 23);
            this.mYesToAll.TabIndex = 2;
            this.mYesToAll.Text = "Yes to &All";
            this.mYesToAll.UseVisualStyleBackColor = true;
            this.mYesToAll.Click += new System.EventHandler(this.mYesToAll_Click);
            // 
            // mNo
            // 
            this.mNo.Location = new System.Drawing.Point(266, 58);
            this.mNo.DialogResult = DialogResult.Cancel;
            this.mNo.Name = "mNo";
            this.mNo.Size = new System.Drawing.Size(75, 23);
            this.mNo.TabIndex = 3;
            this.mNo.Text = "&No";
            this.mNo.UseVisualStyleBackColor = true;
            this.mNo.Click += new System.EventHandler(this.mNo_Click);
            // 
            // mNoToAll
            // 
            this.mNoToAll.Location = new System.Drawing.Point(347, 58);
            this.mNoToAll.Name = "mNoToAll";
            this.mNoToAll.Size = new System.Drawing.Size(75, 23);
            this.mNoToAll.TabIndex = 4;
            this.mNoToAll.Text = "N&o to All";
            this.mNoToAll.UseVisualStyleBackColor = true;
            this.mNoToAll.Click += new System.EventHandler(this.mNoToAll_Click);
            //
            // Form
            //
            this.AcceptButton = mYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = mNo;
            this.ClientSize = new System.Drawing.Size( 443, 93 );
            this.Controls.Add(this.mNoToAll);
            this.Controls.Add(this.mNo);
            this.Controls.Add(this.mYesToAll);
            this.Controls.Add(this.mYes);
            this.Controls.Add(this.mLabel);
            this.Name = "MessageBoxPersistent";
            this.Text = "MessageBoxPersistent";
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        public MessageBoxPersistent( string text, string caption )
        {
            InitializeComponent();
            mLabel.Text = text;
            Text = caption;
            mResult = Persistent_Result.NO;
        }

        public static Persistent_Result ShowDialog( string text, string caption, IWin32Window parent )
        {
            using ( MessageBoxPersistent box = new MessageBoxPersistent( text, caption ) )
            {
                box.ShowDialog( parent );
                // The result is read inside the using block, before the form is disposed.
                return box.mResult;
            }
        }
        private void mYes_Click( object sender, EventArgs e )
        {
            this.mResult = MessageBoxPersistent.Persistent_Result.YES;
            this.Close();
        }

        private void mYesToAll_Click( object sender, EventArgs e )
        {
            this.mResult = MessageBoxPersistent.Persistent_Result.YES_TO_ALL;
            this.Close();
        }

        private void mNo_Click( object sender, EventArgs e )
        {
            this.mResult = MessageBoxPersistent.Persistent_Result.NO;
            this.Close();
        }

        private void mNoToAll_Click( object sender, EventArgs e )
        {
            this.mResult = MessageBoxPersistent.Persistent_Result.NO_TO_ALL;
            this.Close();
        }

        /// <summary>
        /// Lets a caller that builds the box itself and calls the inherited ShowDialog read the
        /// choice after it closes.
        /// </summary>
        public Persistent_Result Result
        {
            get { return mResult; }
        }
    }


}
