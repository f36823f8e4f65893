namespace Ixrotra
{
    /// <summary>
    /// The survey codes: code and the block it draws.
    /// </summary>
    public class TableCodigos : TableSencilla
    {
        // Column being edited, -1 when none (read by the dialog's OnActivate).
        public int editando = -1;

        public TableCodigos() : base(false, ("ccodigo", "Código", 80), ("cbloque", "Bloque", 160))
        {
            this.dataGridView1.CellBeginEdit += (s, e) => editando = e.ColumnIndex;
            this.dataGridView1.CellEndEdit += (s, e) => editando = -1;
        }
    }
}
