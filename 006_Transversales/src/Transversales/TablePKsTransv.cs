namespace Transversales
{
    /// <summary>
    /// Grid of the stations (P.K.) of the cross sections; the Marcar column flags the stations to copy. Sends message 2064 to Papa (TableBase).
    /// </summary>
    public class TablePKsTransv : TableBase
    {
        // The address of the PK list's head (_PKTRANS: pk 0, flag 8, name 9, next 280); null shows nothing.
        internal unsafe int* Lista;

        public TablePKsTransv()
            : base(2064u, new string[] { "cpk", "P.K.", "r" }, new string[] { "cnombre", "Nombre", "r" })
        {
            this.dataGridView1.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn { Name = "cmarcar", HeaderText = "Marcar", Width = 60 });
        }

        /// <summary>One row per PK: its P.K. with three decimals, its name and its flag.</summary>
        public unsafe void RellenarTabla()
        {
            this.dataGridView1.Rows.Clear();
            for (byte* p = Nodo(Lista, 280, 0); p != null; p = (byte*)*(int*)(p + 280))
            {
                this.dataGridView1.Rows.Add((*(double*)p).ToString("0.000"), new string((sbyte*)(p + 9)), p[8] != 0);
            }
        }

        /// <summary>Marcar flags its PK (byte 8).</summary>
        protected override unsafe void Escribir(int fila, int columna, string texto)
        {
            byte* p = Nodo(Lista, 280, fila);
            if (p != null && columna == 2)
            {
                p[8] = (byte)(texto == bool.TrueString ? 1 : 0);
            }
        }
    }
}
