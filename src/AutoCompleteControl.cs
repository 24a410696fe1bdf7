using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;

namespace QuoteSys
{
    /// <summary>
    /// A control which implements a text box with automatic completion based on a particular column
    /// of a particular table in the database. Automatic completion can trigger a list box to display
    /// results. Two callbacks are implemented for selecting a result (hitting enter twice) and selecting
    /// a result (selecting with the arrows) for highlight other data.
    /// </summary>
    public class AutoCompleteControl : UserControl
    {
        /// <summary>
        /// The minimum characters that the user must enter before an autocomplete is 
        /// triggered.
        /// </summary>
        public const int MIN_SEARCH_CHARS = 1;

        /// <summary>
        /// Minimum height of the text panel. When the list sits above the text, it is also the text
        /// panel's height measured from the bottom.
        /// </summary>
        private const int DEFAULT_SPLITTER_DISTANCE = 23;

        /// <summary>
        /// Delegate Signature for the callback which takes the row id of the selected item.
        /// </summary>
        /// <param name="id">The row id of the selected text item</param>
        public delegate void HighlightResultCallback(int id, AutoCompleteControl control);

        /// <summary>
        /// Delegate Signature for the double-click, or Enter-Select callback.
        /// </summary>
        public delegate void SelectCallback(AutoCompleteControl control);

        /// <summary>
        /// The table that is to be utilized for the autocomplete functionality.
        /// </summary>
        private string mSourceTable;

        /// <summary>
        /// The column in the source table used for providing the autocomplete functionality.
        /// </summary>
        private string mSourceColumn;

        /// <summary>
        /// The height of the text field, used for resizing the displayed result list.
        /// </summary>
        private int mOriginalHeight;

        /// <summary>
        /// Where the control starts, then wherever the form moves it. With PositionTop set,
        /// setListVisible returns the control there when the list is hidden.
        /// </summary>
        private Nullable<System.Drawing.Point> mOriginalLocation;

        /// <summary>
        /// The height of the items of the list (so that we can resize the list to N items tall).
        /// </summary>
        private float mListItemHeight;

        /// <summary>
        /// The text which the user has actually typed into the box so far
        /// </summary>
        private string mUserTypedText;

        /// <summary>
        /// Whether or not autocomplete is disabled.
        /// </summary>
        private bool mDisableAutoComplete;

        private bool mDistinct;

        private HighlightResultCallback mHighlightCallback;

        private System.Drawing.Color mDefaultBG;

        /// <summary>
        /// Passed to non-distinct queries only.
        /// </summary>
        private bool mIgnoredOutdated;

        private bool mMustBeginWith;

        private bool mHasFocus;

        private bool mPositionTop;

        /// <summary>
        /// True only while setListVisible moves the control itself, so that LocationChanged does
        /// not overwrite the saved home location with the shifted one.
        /// </summary>
        private bool mManuallyPositioned;

        private bool mTrimWhitespace;

        private System.ComponentModel.IContainer components = null;

        private TextBox mTextBox;

        private ListBox mListBox;

        private SplitContainer mSplitContainer1;

        /// <summary>
        /// Creates a new AutoComplete Control
        /// </summary>
        public AutoCompleteControl()
        {
            mSourceTable = "";
            mSourceColumn = "";
            InitializeComponent();
            mOriginalHeight = mTextBox.Height;
            mListItemHeight = mListBox.Font.GetHeight();
            // Initial height is one text row plus one list item.
            this.Height = mOriginalHeight + (int)mListItemHeight;
            mListBox.Height = this.Height - mOriginalHeight + 8;
            mOriginalLocation = this.Location;
            mManuallyPositioned = false;
            
            if (!PositionTop)
            {
                //Default behaviour - Type at top, list at bottom.
                mListBox.Location = new System.Drawing.Point(0, 0);
            }
            else
            {
                mListBox.Location = new System.Drawing.Point(0, 0);
                
                
            }
            mUserTypedText = mTextBox.Text;
            // Autocomplete starts disabled; callers must set DisableAutoComplete to false before
            // any queries run.
            mDisableAutoComplete = true;
            mDistinct = false;
            mHighlightCallback = null;
            mDefaultBG = mTextBox.BackColor;
            mIgnoredOutdated = true;
            mMustBeginWith = false;
            mHasFocus = false;
            mTrimWhitespace = false;
            mTextBox.GotFocus += new EventHandler(mTextBox_OnFocus);
            mTextBox.MouseUp += new MouseEventHandler(mTextBox_OnMouseUp);
            mTextBox.Leave += new EventHandler(mTextBox_OnLeave);
            this.LocationChanged += new EventHandler(AutoCompleteControl_LocationChanged);
            
        }

        /// <summary>
        /// Remembers where the form placed the control, so the control can return there after the
        /// list above the text is hidden.
        /// </summary>
        void AutoCompleteControl_LocationChanged(object sender, EventArgs e)
        {
            if (!mManuallyPositioned)
            {
                mOriginalLocation = new System.Drawing.Point(this.Location.X, this.Location.Y);
            }
        }

        /// <summary>
        /// Creates a new auto-complete control with the ability to display distinct results only.
        /// </summary>
        /// <param name="distinct">Whether or not this control should only display distinct results.</param>
        public AutoCompleteControl(bool distinct)
            : this()
        {
            mDistinct = distinct;
        }

        /// <summary>
        /// Sets visibility for the list box.
        /// </summary>
        /// <param name="visible">Whether or not the list box should appear.</param>
        public void setListVisible(bool visible)
        {
            mListBox.Visible = visible;

            if (!visible)
            {
                // Hiding the list also discards its items, so arrow keys pass through until the
                // next query fills the list.
                this.Height = mOriginalHeight;
                mListBox.Items.Clear();
                
            }
            else
            {
                // Showing the list adds a fixed 80 pixels below or above the text box.
                this.Height = mOriginalHeight + 80;
                this.BringToFront();
            }

            if (!PositionTop)
            {
                mSplitContainer1.Panel2Collapsed = !visible;
            }
            else
            {
                mSplitContainer1.Panel1Collapsed = !visible;  
                if (visible)
                {
                    // Gives the list everything above the text panel, so the text stays at the
                    // bottom.
                    mSplitContainer1.SplitterDistance = mSplitContainer1.Height - DEFAULT_SPLITTER_DISTANCE;
                    mManuallyPositioned = true;
                    // The control grows upward so the text box stays where it was. For example,
                    // with a height of 103 and a text panel of 23, the control moves up by 80
                    // pixels.
                    this.Location = new System.Drawing.Point(mOriginalLocation.Value.X, mOriginalLocation.Value.Y - this.Height + mSplitContainer1.Panel2.Height);
                    mManuallyPositioned = false;
                }
                else
                {
                    mManuallyPositioned = true;
                    this.Location = mOriginalLocation.Value;
                    mManuallyPositioned = false;
                }
            }

        }

        /// <summary>
        /// Any text change marks a hosting MainForm as modified, including changes made in code or
        /// by list navigation.
        /// </summary>
        private void mTextBox_TextChanged(object sender, EventArgs e)
        {
            if(mTextBox.BackColor != mDefaultBG){
                mTextBox.BackColor = mDefaultBG;
            }

            if(this.FindForm() is MainForm){
                ((MainForm)this.FindForm()).Modified = true;
            }

            //only do stuff if the lists not disabled and the textbox is in focus
            if (mTextBox.Focused && !mDisableAutoComplete)
            {

                // With MIN_SEARCH_CHARS at 1, this is reached only when the text is empty, and it
                // hides the list.
                if (mTextBox.Text.Length < MIN_SEARCH_CHARS)
                {
                    setListVisible(false);
                }
                //only if source rows have been set
                else if (!(String.IsNullOrEmpty(mSourceColumn) || String.IsNullOrEmpty(mSourceTable)))
                {
                    List<MatchingResult> matches = null;


                    string match = mTextBox.Text;
                    if (mTrimWhitespace) 
                    {
                        match = match.Trim();
                    }

                    // The distinct query receives the trim flag but not IgnoreOutdated. The plain
                    // query receives IgnoreOutdated but not the trim flag.
                    if (!mDistinct)
                    {
                        matches = DatabaseManager.Instance.GetMatches(mSourceTable, mSourceColumn, match, mIgnoredOutdated, mMustBeginWith);
                    }
                    else
                    {
                        matches = DatabaseManager.Instance.GetDistinctMatches(mSourceTable, mSourceColumn, match, mMustBeginWith, mTrimWhitespace);
                    }

                    // Old results are cleared before adding new ones, so the list always reflects
                    // only the latest text.
                    mListBox.Items.Clear();
                    if (matches != null && matches.Count > 0)
                    {
                        //add everything within the result set into the list
                        for (int i = 0; i < matches.Count; i++)
                        {
                            mListBox.Items.Add(matches[i]);
                        }
                        setListVisible(true);
                    }
                    else
                    {
                        setListVisible(false);
                    }
                }
            }
            // Text changed while the box is not focused: the next click into it selects all again.
            if (!mTextBox.Focused)
            {
                mHasFocus = false;
            }
        }

        private void mListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mListBox.SelectedIndex > -1)
            {
                // Copies the highlighted match into the text box. TextChanged does not re-query
                // here because arrow handling disables autocomplete around the index change.
                mTextBox.Text = mListBox.SelectedItem.ToString();
                if (mHighlightCallback != null)
                {
                    //Call back to specified method
                    mHighlightCallback(((MatchingResult)mListBox.SelectedItem).mID, this);
                }
            }
            else
            {
                if (mHighlightCallback != null)
                {
                    //-1 as there is no selected item.
                    mHighlightCallback(-1, this);
                }
            }
        }

        private void AutoCompleteControl_Leave(object sender, EventArgs e)
        {
            setListVisible(false);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //if there are no items in the list, exit early
            if (mDisableAutoComplete || mListBox.Items.Count < 1)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }

            // Autocomplete is switched off while the index changes. Without this, the text written
            // by SelectedIndexChanged would start a new query and rebuild the list under the
            // cursor.
            if (keyData == Keys.Up)
            {
                //disable firing selection changed event
                mDisableAutoComplete = true;
                // With the list below, pressing Up from the first item leaves the list and
                // restores what the user typed.
                if (mListBox.SelectedIndex == 0 && !mPositionTop)
                {
                    //restore the typed text
                    mListBox.SelectedIndex = -1;
                    mTextBox.Text = mUserTypedText;
                    //set the caret to the end
                    mTextBox.Select(mTextBox.Text.Length, 0);
                }
                else if (mListBox.SelectedIndex < 0 && mPositionTop)
                {
                    //start from the bottom
                    mUserTypedText = mTextBox.Text;
                    // With the list above, the first Up enters at the bottom item, which is
                    // nearest the text box. The typed text is saved so it can be restored later.
                    mListBox.SelectedIndex = mListBox.Items.Count - 1;
                }
                else if(mListBox.SelectedIndex > 0 && mListBox.SelectedIndex != -1)
                {
                    //go 1 up
                    mListBox.SelectedIndex--;
                }

                mDisableAutoComplete = false;

            }
            else if (keyData == Keys.Down)
            {
                //disable firing selection changed event
                mDisableAutoComplete = true;
                // Mirrors the Up case: with the list above, pressing Down from the last item
                // returns to the typed text.
                if (mListBox.SelectedIndex == mListBox.Items.Count-1 && mPositionTop)
                {
                    mListBox.SelectedIndex = -1;
                    mTextBox.Text = mUserTypedText;
                    //set the caret to the end
                    mTextBox.Select(mTextBox.Text.Length, 0);
                }
                else if (mListBox.SelectedIndex < 0 && !mPositionTop)
                {
                    // With the list below, the first Down saves the typed text and enters at the
                    // top item.
                    mUserTypedText = mTextBox.Text;
                    mListBox.SelectedIndex = 0;
                }
                else if (mListBox.SelectedIndex < mListBox.Items.Count && mListBox.SelectedIndex >= 0)
                {
                    // Clamps at the last item. For example, with 5 items, pressing Down at index 4
                    // stays at 4.
                    mListBox.SelectedIndex = Math.Min(mListBox.Items.Count - 1, mListBox.SelectedIndex + 1);
                }
                mDisableAutoComplete = false;
            }
            else if (keyData == Keys.Return)
            {
                //if we had something in the list box
                if (mListBox.SelectedIndex >= 0)
                {
                    //hide the list if it was displaying -- this way the user only has to press enter twice -
                    //this first time completes the data, the second time will "submit" the form.
                    setListVisible(false);
                }
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }

            // Up, Down and Return are consumed while the list has items, so they do not reach the
            // form. Return is consumed even when nothing is selected.
            return true;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            setListVisible(false);
            if (this.Enabled)
            {
                // Captures the enabled background so TextChanged can restore it after other code
                // recolors the box.
                mDefaultBG = mTextBox.BackColor;
            }
        }

        protected void mTextBox_OnLeave(object sender, EventArgs e)
        {
            mHasFocus = false;
        }

        protected void mTextBox_OnFocus(object sender, EventArgs e)
        {
            // Selection on keyboard focus happens here. For mouse focus it waits until MouseUp,
            // because the click would otherwise replace the selection with a caret.
            if (Control.MouseButtons == MouseButtons.None)
            {
                mTextBox.SelectAll();
                mHasFocus = true;
            }
        }

        protected void mTextBox_OnMouseUp(object sender, MouseEventArgs e)
        {
            if (!mHasFocus)
            {
                mTextBox.SelectAll();
                mHasFocus = true;
            }
        }

        private void mListBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //if we're now pointed at an item in the list
            if (mListBox.SelectedIndex >= 0)
            {
                //same as enter function above
                setListVisible(false);
            }
        }

        #region Properties//=============================================================

        public CharacterCasing CharacterCasing
        {
            get
            {
                return mTextBox.CharacterCasing;
            }
            set
            {
                mTextBox.CharacterCasing = value;
            }
        }

        /// <summary>
        /// Maximum length of text box
        /// </summary>
        public int MaxLength
        {
            get
            {
                return mTextBox.MaxLength;
            }
            set
            {
                mTextBox.MaxLength = value;
            }
        }

        /// <summary>
        /// Whatever type is entered into the Text Box
        /// </summary>
        public override string Text
        {
            get
            {
                return mTextBox.Text;
            }
            set
            {
                mTextBox.Text = value;
            }
        }

        /// <summary>
        /// The table to source matches from.
        /// </summary>
        public string SourceTable
        {
            get
            {
                return mSourceTable;
            }
            set
            {
                mSourceTable = value;
            }
        }

        /// <summary>
        /// The column in the source table from which we wish to query.
        /// </summary>
        public string SourceColumn
        {
            get
            {
                return mSourceColumn;
            }
            set
            {
                mSourceColumn = value;
            }
        }

        /// <summary>
        /// Whether or not the Auto completion is enabled.
        /// </summary>
        public Boolean DisableAutoComplete
        {
            get
            {
                return mDisableAutoComplete;
            }
            set
            {
                mDisableAutoComplete = value;
            }
        }

        public Boolean DistinctResults
        {
            get
            {
                return mDistinct;
            }
            set
            {
                mDistinct = value;
            }
        }

        public Boolean TrimWhitespace
        {
            get
            {
                return mTrimWhitespace;
            }
            set
            {
                mTrimWhitespace = value;
            }
        }

        public HighlightResultCallback HighlightCallback
        {
            set
            {
                mHighlightCallback= value;
            }
        }

        public Boolean IgnoreOutdated
        {
            get
            {
                return mIgnoredOutdated;
            }
            set
            {
                mIgnoredOutdated = value;
            }
        }

        public Boolean MustBeginWith
        {
            get
            {
                return mMustBeginWith;
            }
            set
            {
                mMustBeginWith = value;
            }
        }

        [System.ComponentModel.DefaultValue(false), System.ComponentModel.Description("Whether to position dropdown above textbox"), System.ComponentModel.Category("Data")]
        public Boolean PositionTop
        {
            get
            {
                return mPositionTop;
            }
            set
            {
                // Only setting the property to true rearranges the panels. Setting it back to
                // false leaves the text box in the lower panel.
                mPositionTop = value;
                if (mPositionTop)
                {
                    //Rejig the Splitpanel so that the textbox sits at the bottom.
                    mSplitContainer1.Panel1.Controls.Remove(mTextBox);
                    mSplitContainer1.Panel2.Controls.Remove(mListBox);
                    mSplitContainer1.Panel2.Controls.Add(mTextBox);
                    mSplitContainer1.Panel1.Controls.Add(mListBox);

                    mSplitContainer1.Panel2Collapsed = false;
                    mSplitContainer1.Panel1Collapsed = true;

                }
            }
            
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.mTextBox = new System.Windows.Forms.TextBox();
            this.mListBox = new System.Windows.Forms.ListBox();
            this.mSplitContainer1 = new System.Windows.Forms.SplitContainer();
            this.mSplitContainer1.Panel1.SuspendLayout();
            this.mSplitContainer1.Panel2.SuspendLayout();
            this.mSplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mTextBox
            // 
            this.mTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mTextBox.Location = new System.Drawing.Point(0, 0);
            this.mTextBox.Name = "mTextBox";
            this.mTextBox.Size = new System.Drawing.Size(150, 20);
            this.mTextBox.TabIndex = 0;
            this.mTextBox.TextChanged += new System.EventHandler(this.mTextBox_TextChanged);
            // 
            // mListBox
            // 
            this.mListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mListBox.FormattingEnabled = true;
            this.mListBox.Location = new System.Drawing.Point(0, 0);
            this.mListBox.Name = "mListBox";
            this.mListBox.Size = new System.Drawing.Size(150, 41);
            this.mListBox.TabIndex = 1;
            this.mListBox.TabStop = false;
            this.mListBox.Visible = false;
            this.mListBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.mListBox_MouseDoubleClick);
            this.mListBox.SelectedIndexChanged += new System.EventHandler(this.mListBox_SelectedIndexChanged);
            // 
            // mSplitContainer1
            // 
            this.mSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.mSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.mSplitContainer1.Name = "mSplitContainer1";
            this.mSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mSplitContainer1.Panel1.Controls.Add(this.mTextBox);
            this.mSplitContainer1.Panel1MinSize = DEFAULT_SPLITTER_DISTANCE;
            this.mSplitContainer1.Panel2.Controls.Add(this.mListBox);
            this.mSplitContainer1.Panel2Collapsed = true;
            this.mSplitContainer1.Size = new System.Drawing.Size(150, 190);
            this.mSplitContainer1.SplitterDistance = DEFAULT_SPLITTER_DISTANCE;
            this.mSplitContainer1.SplitterWidth = 1;
            this.mSplitContainer1.TabIndex = 2;
            // 
            // AutoCompleteControl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.mSplitContainer1);
            this.Name = "AutoCompleteControl";
            this.Size = new System.Drawing.Size(150, 190);
            this.Leave += new System.EventHandler(this.AutoCompleteControl_Leave);
            this.mSplitContainer1.Panel1.ResumeLayout(false);
            this.mSplitContainer1.Panel1.PerformLayout();
            this.mSplitContainer1.Panel2.ResumeLayout(false);
            this.mSplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }

}
