namespace Transversales
{
    /// <summary>
    /// Grid of the cross-section points of the selected station and configuration (distance, elevation). Sends message 2062 to Papa (TableBase).
    /// </summary>
    public class TableTransversales : TableBase
    {
        // The section shown (a _TRANS node, its _PERF list at 8: distance 32, elevation 48, next 60); null shows nothing.
        internal unsafe _TRANS* Seccion;

        public TableTransversales()
            : base(2062u, new string[] { "cdistancia", "Distancia", "w" }, new string[] { "ccota", "Cota", "w" })
        {
        }

        /// <summary>One row per point of Seccion.</summary>
        public unsafe void RellenarTabla()
        {
            this.dataGridView1.Rows.Clear();
            for (byte* p = Seccion == null ? null : Nodo((int*)((byte*)Seccion + 8), 60, 0); p != null; p = (byte*)*(int*)(p + 60))
            {
                this.dataGridView1.Rows.Add((*(double*)(p + 32)).ToString("0.000"), (*(double*)(p + 48)).ToString("0.000"));
            }
        }

        /// <summary>An edited distance or elevation goes to its point.</summary>
        protected override unsafe void Escribir(int fila, int columna, string texto)
        {
            byte* p = Seccion == null ? null : Nodo((int*)((byte*)Seccion + 8), 60, fila);
            if (p != null && Numero(texto) != null)
            {
                *(double*)(p + (columna == 0 ? 32 : 48)) = Numero(texto).Value;
            }
        }
    }
}
