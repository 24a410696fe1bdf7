/*
 * Provides a grid column whose cells are ComboBoxCell instances and passes settings on to them.
 * ConnectControl and SetConnected each hand the same arguments to every cell already in the
 * column, then to the cell template, so rows created afterwards from the template get them too.
 * Both loops read DataGridView, so the column must already belong to a grid when either is called.
 * The CellTemplate setter keeps the template a ComboBoxCell, which the casts rely on.
 */
using System;
using System.Windows.Forms;

namespace QuoteSys
{
    public class ComboBoxColumn : DataGridViewColumn
    {
        public delegate void HighlightResultCallback(int id, int rowIndex);
        public delegate void SelectCallback(int index);

        public ComboBoxColumn() : base(new ComboBoxCell())
        {

        }

        public void ConnectControl(string table, string column,
                                HighlightResultCallback highlightCB,
                                SelectCallback selectCB,
                                bool mustBeginWith)
        {
            // RowCount includes the new-row placeholder when the grid shows one, so that cell is
            // updated as well.
            for (int i = 0; i < DataGridView.RowCount; i++)
            {
                ComboBoxCell cell = (ComboBoxCell)DataGridView[Index, i];
                cell.ConnectControl(table, column,
                                    highlightCB,
                                    selectCB,
                                    mustBeginWith);
            }
            ((ComboBoxCell)CellTemplate).ConnectControl(table, column,
                                    highlightCB,
                                    selectCB,
                                    mustBeginWith);
        }

        public override object Clone()
        {
            ComboBoxColumn col = base.Clone() as ComboBoxColumn;
            return col;
        }

        public void SetConnected(bool connected)
        {
            for (int i = 0; i < DataGridView.RowCount; i++)
            {
                ComboBoxCell cell = (ComboBoxCell)DataGridView[Index, i];
                cell.SetConnected(connected);
            }
            ((ComboBoxCell)CellTemplate).SetConnected(connected);
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {

                // Null is accepted, as are ComboBoxCell subclasses; any other cell type throws
                // before the base template is replaced.
                if (value != null && !typeof(ComboBoxCell).IsAssignableFrom(value.GetType()))
                {
                    throw new InvalidCastException("Cannot assign " + value.GetType().ToString() +
                                                    " to ComboBoxCell");
                }
                base.CellTemplate = value;
            }
        }

        public int MaxInputLength
        {
            // Only the template is set here; cells already in the grid are not touched.
            set
            {
                ((ComboBoxCell)CellTemplate).MaxInputLength = value;
            }
        }
        
    }
}
