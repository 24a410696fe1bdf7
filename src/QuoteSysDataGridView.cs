using System.Windows.Forms;

namespace QuoteSys
{
	public class QuoteSysDataGridView : DataGridView
	{
		protected override bool ProcessDataGridViewKey( KeyEventArgs e )
		{
			// Enter moves to the next cell like Tab. Returning true keeps the base handler from
			// also acting on it.
			if (e.KeyCode == Keys.Return)
			{
				ProcessTabKey(e.KeyData);
				return true;
			}
			else if( ( e.KeyData == Keys.Delete || e.KeyData == Keys.Back ) && CurrentCell != null )
			{
				// Blanks the current cell, if any, then lets the base handling run as well.
				this[CurrentCell.ColumnIndex, CurrentCell.RowIndex].Value = "";
			}
			return base.ProcessDataGridViewKey( e );
		}

		protected override bool ProcessDialogKey( Keys keyData )
		{
			if (keyData == Keys.Return)
			{
				ProcessTabKey(keyData);
				return true;
			}
			return base.ProcessDialogKey( keyData );
		}
	}
}
