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

        /// <summary>An edited P.K. goes to its station; the set is sorted again by P.K. (gku) and shown.</summary>
        protected override unsafe void Escribir(int fila, int columna, string texto)
        {
            _RPKS* rpks = RActivo == null ? null : (_RPKS*)Nodo((int*)((byte*)RActivo + 260), 36, fila);
            if (rpks != null && Numero(texto) != null)
            {
                *(double*)rpks = Numero(texto).Value;
                Module1.gku(null, (_RPKS**)((byte*)RActivo + 260), true);
            }
            if (IsHandleCreated) this.BeginInvoke((System.Action)(() => RellenarTabla(fila))); else RellenarTabla(fila);
        }
    }
}
