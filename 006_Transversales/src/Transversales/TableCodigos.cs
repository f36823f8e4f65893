namespace Transversales
{
    /// <summary>
    /// Grid of the codes: each row a code and its description. Sends message 2063 to Papa (TableBase).
    /// </summary>
    public class TableCodigos : TableBase
    {
        // Column being edited, -1 when none (the dialog moves the current cell to the other column while editing).
        public int editando = -1;

        public TableCodigos()
            : base(2063u, new string[] { "ccodigo", "Código", "w" }, new string[] { "cdescripcion", "Descripción", "w" })
        {
            this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
        }

        private void dataGridView1_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            editando = e.ColumnIndex;
        }

        protected override void dataGridView1_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            editando = -1;
            base.dataGridView1_CellEndEdit(sender, e);
        }
    }
}
