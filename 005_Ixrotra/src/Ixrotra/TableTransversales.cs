namespace Ixrotra
{
    /// <summary>
    /// Cross-section points of the tab shown: offset and elevation, one row per point.
    /// </summary>
    public class TableTransversales : TableSencilla
    {
        // Column being edited, -1 when none (read by the dialog's OnActivate).
        public int editando = -1;

        public TableTransversales() : base(false, ("cdistancia", "Distancia", 80), ("ccota", "Cota", 80))
        {
            this.dataGridView1.CellBeginEdit += (s, e) => editando = e.ColumnIndex;
            this.dataGridView1.CellEndEdit += (s, e) => editando = -1;
        }
    }
}
