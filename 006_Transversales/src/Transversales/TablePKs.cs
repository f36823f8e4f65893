namespace Transversales
{
    /// <summary>
    /// Grid of the stations (P.K.) of the active station set RActivo. Sends message 2067 to Papa (TableBase).
    /// </summary>
    public class TablePKs : TableBase
    {
        // The station set shown (a _TRNRPKS node, its _RPKS list at +260); null shows nothing.
        internal unsafe _TRNRPKS* RActivo;

        public TablePKs()
            : base(2067u, new string[] { "cpk", "P.K.", "w" })
        {
        }

        /// <summary>
        /// Fills one row per station of RActivo (P.K. with three decimals) and makes row fila current when it exists.
        /// </summary>
        public unsafe void RellenarTabla(int fila)
        {
            this.dataGridView1.Rows.Clear();
            for (_RPKS* rpks = RActivo == null ? null : (_RPKS*)*(int*)((byte*)RActivo + 260); rpks != null; rpks = (_RPKS*)*(int*)((byte*)rpks + 36))
            {
                this.dataGridView1.Rows.Add((*(double*)rpks).ToString("0.000"));
            }
            if (fila >= 0 && fila < this.dataGridView1.RowCount)
            {
                this.dataGridView1.CurrentCell = this.dataGridView1.Rows[fila].Cells[0];
            }
        }
    }
}
