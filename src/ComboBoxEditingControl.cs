/*
 * Turns an editable combo box into a DataGridView editing control that looks up matching entries
 * in the database as the user types. ConnectControl supplies the table, column, two callbacks and
 * the match mode; until it runs, or after SetConnected(false), typing queries nothing and no
 * callbacks fire. Each text update replaces the item list with DatabaseManager.GetMatches results
 * and opens or closes the dropdown, while keeping what the user typed and where the caret was.
 * Choosing an item records its id and reports it through the highlight callback. Enter with the
 * list open hands that id to the select callback. Text and selection commits mark the grid cell
 * dirty, so the grid must set EditingControlDataGridView before the user edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace QuoteSys
{
    public class ComboBoxEditingControl : System.Windows.Forms.ComboBox, IDataGridViewEditingControl
    {
        /// <summary>
        /// Used only by OnDropDown, which sends WM_SETCURSOR to this control's own window handle.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        private static extern IntPtr SendMessage(IntPtr hWnd, // handle to destination window 
                                         uint Msg, // message 
                                         IntPtr wParam, // first message parameter 
                                         IntPtr lParam // second message parameter 
        );
        private const uint WM_SETCURSOR = 0x0020;

        #region Constructor
        /// <summary>
        /// Starts disconnected with -1 as the selected id, meaning no match chosen. The DropDown
        /// style keeps the text area editable, which the type-to-search lookup in OnTextUpdate
        /// depends on.
        /// </summary>
        public ComboBoxEditingControl()
        {
            mChanged = false;
            DropDownStyle = ComboBoxStyle.DropDown;
            mColumnName = "";
            mTableName = "";
            mHighlightCB = null;
            mSelectCB = null;
            mConnected = false;
            mSelectedId = -1;
            mMustBeginWith = false;
        }
        #endregion
        #region Public
        /// <summary>
        /// Must run before typing triggers database lookups. It stores everything OnTextUpdate and
        /// the callbacks need; mustBeginWith is passed through unchanged as the last argument of
        /// GetMatches.
        /// </summary>
        public void ConnectControl(string table, string column, ComboBoxColumn.HighlightResultCallback highlightCB,
                                    ComboBoxColumn.SelectCallback selectCB, bool mustBeginWith)
        {
            mTableName = table;
            mColumnName = column;
            mHighlightCB = highlightCB;
            mSelectCB = selectCB;
            mConnected = true;
            mMustBeginWith = mustBeginWith;
        }
        /// <summary>
        /// Only toggles the flag; the stored table, column and callbacks are kept, so turning it
        /// back on reuses the earlier ConnectControl settings.
        /// </summary>
        public void SetConnected(bool connected)
        {
            mConnected = connected;
        }
        #endregion
        #region Overriden
        protected override void OnTextUpdate(EventArgs e)
        {
            base.OnTextUpdate(e);

            // save the current selection info
            int origStart = SelectionStart;
            int origLength = SelectionLength;
            if (mConnected == true)
            {
                // Items are cleared even when the text is empty, so erasing everything leaves an
                // empty list and skips the query.
                Items.Clear();
                string origText = Text;
                if (origText.Length > 0)
                {
                    List<MatchingResult> resultList = DatabaseManager.Instance.GetMatches(mTableName, mColumnName, origText, true, mMustBeginWith);
                    for (int i = 0; i < resultList.Count; i++)
                    {
                        Items.Add(resultList[i]);
                    }
                    if (resultList.Count > 0)
                    {
                        DroppedDown = true;
                        // Clearing the index and writing origText back makes the box show exactly
                        // what was typed, not the text of a list item.
                        SelectedIndex = -1;
                        Text = origText;
                    }
                    else //hide the dropdown if there are no items in the list.
                    {
                        DroppedDown = false;
                        SelectedIndex = -1;
                        Text = origText;
                    }

                    // reset the current selection info
                    this.Select(origStart, origLength);
                }
            }
        }

        /// <summary>
        /// Records the MatchingResult id of the chosen item, or -1 when the selection is cleared
        /// (OnTextUpdate and ProcessCmdKey clear it). It then reports that id with the grid's
        /// current row index, so mTable and its CurrentRow must be set whenever the control is
        /// connected.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (mConnected == true)
            {
                if (SelectedItem == null)
                        mSelectedId = -1;
                else
                        mSelectedId = ((MatchingResult)SelectedItem).mID;
                mHighlightCB(mSelectedId, mTable.CurrentRow.Index);
            }
            base.OnSelectedIndexChanged(e);
        }
        /// <summary>
        /// When an item is selected, the committed value is that item's ToString; otherwise it is
        /// the raw text, so free text that matches nothing can still be committed. The setter turns
        /// a null value into an empty string through Convert.ToString.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                if (SelectedIndex >= 0)
                {
                    return SelectedItem.ToString();
                }
                else
                {
                    return Text;
                }
            }
            set
            {
                Text = Convert.ToString(value);
            }
        }
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
        }
        public int EditingControlRowIndex
        {
            get
            {
                return mRowIndex;
            }
            set
            {
                mRowIndex = value;
            }
        }
        /// <summary>
        /// Return and the navigation keys always stay with the control, so arrows move through the
        /// open list and Enter reaches ProcessCmdKey. Other keys go to the grid whenever it wants
        /// them. Escape first clears any highlight by reporting id -1 for the current row.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            switch (key & Keys.KeyCode)
            {
                case Keys.Return:
                case Keys.Prior:
                case Keys.Next:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    return true;
                case Keys.Escape:
                    if (mHighlightCB != null)
                    {
                        mHighlightCB(-1, mTable.CurrentRow.Index);
                    }
                    return !dataGridViewWantsInputKey;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // doesn't have to do anythying
        }

        /// <summary>
        /// Returning false means the grid leaves the control where it is when the value changes.
        /// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }

        public DataGridView EditingControlDataGridView
        {
            get
            {
                return mTable;
            }
            set
            {
                mTable = value;
            }
        }

        public bool EditingControlValueChanged
        {
            get
            {
                return mChanged;
            }
            set
            {
                mChanged = value;
            }
        }

        public Cursor EditingPanelCursor
        {
            get
            {
                return Cursor;
            }
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            // just pass this onto the parent
            mChanged = true;
            // Needs EditingControlDataGridView to be set. Marking the cell dirty is what makes the
            // grid commit the value later.
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnSelectionChangeCommitted(e);
        }
        protected override void OnTextChanged(EventArgs e)
        {
            // just pass this onto the parent
            mChanged = true;
            // Runs on every Text change, including the assignments made in OnTextUpdate and
            // ProcessCmdKey.
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnTextChanged(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // we need to handle the enter key
            if (keyData == Keys.Return && DroppedDown == true)
            {
                string origText = Text;
                DroppedDown = false;
                SelectedIndex = -1;
                Text = origText;
                Items.Clear();
                if (mConnected == true)
                {
                    mSelectCB(mSelectedId);
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            // change the cursor to something that user's won't hate
            SendMessage(Handle, WM_SETCURSOR, IntPtr.Zero, IntPtr.Zero); // remove Animated Hourglass Cursor
        }
        #endregion

        #region Members
        /// <summary>
        /// The owning grid, assigned through EditingControlDataGridView. It supplies the current
        /// row index for callbacks and receives the dirty-cell notifications.
        /// </summary>
        private DataGridView mTable;
        private bool mChanged;
        private int mRowIndex;
        private string mColumnName;
        private string mTableName;
        private ComboBoxColumn.HighlightResultCallback mHighlightCB;
        private ComboBoxColumn.SelectCallback mSelectCB;
        private bool mConnected;
        /// <summary>
        /// The id of the chosen MatchingResult, or -1 when nothing is chosen.
        /// </summary>
        private int mSelectedId;
        private bool mMustBeginWith;
        #endregion
    }
}
