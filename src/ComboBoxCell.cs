/*
 * Supplies a grid text cell that carries lookup settings (table, column, highlight and select
 * callbacks, a begin-with flag and a connected flag) and hands them to a ComboBoxEditingControl
 * when the grid starts editing it, or at once if that control is already active. The grid shares
 * one editing control between cells, so InitializeEditingControl reapplies the settings and the
 * text on each edit. Values pass through as strings both ways, and null becomes an empty string.
 * ReportTimeSpan is a separate plain record of an id, a name and an hour count that shows its name
 * when displayed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SQLite;

namespace QuoteSys
{
    /// <summary>
    /// Settings start empty and unconnected, so a cell edits as plain text until ConnectControl
    /// gives it a highlight callback.
    /// </summary>
    public class ComboBoxCell : DataGridViewTextBoxCell
    {
        string mColumnName;
        string mTableName;
        private ComboBoxColumn.HighlightResultCallback mHighlightCB;
        private ComboBoxColumn.SelectCallback mSelectCB;

        /// <summary>
        /// Whether lookups should run; it takes effect only together with a non-null highlight
        /// callback, as InitializeEditingControl shows.
        /// </summary>
        private bool mConnected;
        private bool mMustBeginWith;

        public ComboBoxCell()
        {
            mColumnName = "";
            mTableName = "";
            mHighlightCB = null;
            mSelectCB = null;
            mConnected = false;
            mMustBeginWith = false;
        }


        /// <summary>
        /// Stores the settings for later edits and marks the cell connected. If the grid already
        /// shows a ComboBoxEditingControl, that control gets the same settings now, so the change
        /// applies without ending the edit.
        /// </summary>
        public void ConnectControl(string table, string column, ComboBoxColumn.HighlightResultCallback highlightCB, ComboBoxColumn.SelectCallback selectCB, bool mustBeginWith)
        {
            mTableName = table;
            mColumnName = column;
            mHighlightCB = highlightCB;
            mSelectCB = selectCB;
            mConnected = true;
            mMustBeginWith = mustBeginWith;

            if (DataGridView != null)
            {
                ComboBoxEditingControl cb = DataGridView.EditingControl as ComboBoxEditingControl;
                if (cb != null)
                {
                    cb.ConnectControl(mTableName, mColumnName, mHighlightCB, mSelectCB, mMustBeginWith);
                }
            }
        }

        /// <summary>
        /// Toggles lookups alone, keeping table, column and callbacks, and forwards the flag to an
        /// active ComboBoxEditingControl in the same way.
        /// </summary>
        public void SetConnected(bool connected)
        {
            mConnected = connected;
            if (DataGridView != null)
            {
                ComboBoxEditingControl cb = DataGridView.EditingControl as ComboBoxEditingControl;
                if (cb != null)
                {
                    cb.SetConnected(mConnected);
                }
            }
        }



        /// <summary>
        /// The grid makes new cells by cloning the column's template cell, and the base clone does
        /// not carry these fields, so each one is copied here. The callbacks are the same delegate
        /// references, not new ones.
        /// </summary>
        public override object Clone()
        {
            ComboBoxCell myCell = (base.Clone() as ComboBoxCell);
            myCell.mTableName = mTableName;
            myCell.mColumnName = mColumnName;
            myCell.mHighlightCB = mHighlightCB;
            myCell.mSelectCB = mSelectCB;
            myCell.mConnected = mConnected;
            myCell.mMustBeginWith = mMustBeginWith;
            return myCell;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Mono's text box cell puts its own editing control in place of this one, and hands the
            // grid to the editing control only after this call: there the base is left out and the
            // grid is handed over here.
            if (Type.GetType("Mono.Runtime") == null)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            }
            ComboBoxEditingControl myControl = DataGridView.EditingControl as ComboBoxEditingControl;
            myControl.EditingControlDataGridView = DataGridView;

            // A fresh cell has no value yet, so the editor starts from DefaultNewRowValue, which
            // is an empty string.
            if (this.Value == null)
            {
                myControl.Text = this.DefaultNewRowValue.ToString();
            }
            else
            {
                myControl.Text = this.Value.ToString();
            }
            
            // Cells without a highlight callback are edited as plain text, with no lookup
            // connection. The grid reuses one editing control, so every cell sets it.
            if (myControl != null)
            {
                myControl.ConnectControl(mTableName, mColumnName, mHighlightCB, mSelectCB, mMustBeginWith);
                myControl.SetConnected(mConnected && mHighlightCB != null);
            }
        }



        /// dont really know what this funciton does, needed this to make this thing work now..because we are
        /// messing with the value type thats why
        protected override object GetFormattedValue(object value, int rowIndex,
            ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter,
            TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            // Mono paints a row's cells (the new row's too) with a null value.
            return value == null ? "" : value.ToString();
        }

        #region overrides
        /// <summary>
        /// These tell the grid to edit with a ComboBoxEditingControl and to keep both the stored
        /// value and the shown value as strings.
        /// </summary>
        public override Type EditType{get{return typeof(ComboBoxEditingControl);}}
        public override Type ValueType{get{return typeof(string);}}
        public override object DefaultNewRowValue{get{ return "";}}
        public override Type FormattedValueType{ get { return typeof(string); }}
        /// <summary>
        /// Turns the edited text back into the cell value; null gives an empty string, so a
        /// committed edit never stores null.
        /// </summary>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            if (formattedValue == null) return "";
            return formattedValue.ToString();
        }
        #endregion
    }


    /// <summary>
    /// Pairs an id and a display name with a length in hours; the string constants name common
    /// spans.
    /// </summary>
    public class ReportTimeSpan
    {
        public const string CUSTOM = "Custom";
        public const string TWELVE_HOURS = "12 Hours";
        public const string ONE_DAY = "1 Day";
        public const string FIVE_DAYS = "5 Days";
        public const string ONE_WEEK = "1 Week";
        public const string TWO_WEEKS = "2 weeks";
        public const string ONE_MONTH = "1 Month";
        public const string TWO_MONTHS = "2 Months";
        public const string SIX_MONTHS = "6 Months";
        public const string ONE_YEAR = "1 Year";


        public int ID;
        public string Name;
        public int Hours;




        public ReportTimeSpan()
        {
            ID = -1;
            Name = "";
            Hours = 0;
        }

        public ReportTimeSpan(int id, string name, int hours)
        {
            ID = id;
            Name = name;
            Hours = hours;
        }

        /// <summary>
        /// Returns Name, so lists and combo boxes show the span's name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
