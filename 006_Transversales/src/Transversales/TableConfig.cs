namespace Transversales
{
    /// <summary>
    /// Grid of the cross-section configurations (number and name). Sends message 2066 to Papa (TableBase).
    /// </summary>
    public class TableConfig : TableBase
    {
        // The address of the configuration list's head (_CONFIGTRANS: id 0, name 16, next 1056); null shows nothing.
        internal unsafe int* Lista;

        public TableConfig()
            : base(2066u, new string[] { "cnumero", "Nº", "r" }, new string[] { "cnombre", "Nombre", "w" })
        {
        }

        /// <summary>One row per configuration: its number and name.</summary>
        public unsafe void RellenarTabla()
        {
            this.dataGridView1.Rows.Clear();
            for (byte* c = Nodo(Lista, 1056, 0); c != null; c = (byte*)*(int*)(c + 1056))
            {
                this.dataGridView1.Rows.Add(*(int*)c, new string((sbyte*)(c + 16)));
            }
        }

        /// <summary>An edited name goes to its configuration.</summary>
        protected override unsafe void Escribir(int fila, int columna, string texto)
        {
            byte* c = Nodo(Lista, 1056, fila);
            if (c != null && columna == 1)
            {
                Copiar(c + 16, texto);
            }
        }
    }
}
