using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Ixrotra
{
    /// <summary>
    /// The other half of the point editor's grid: its constructor, the virtual-mode handlers that show each point of
    /// the list pp in the six columns (Número, Estación, X, Y, Z, Código) and write an edited cell back to the point,
    /// and the row painting. Row i is the i-th point reached from the head through segunda. A point keeps X, Y, Z at
    /// 0, 8, 16 and its number, station and code as texts at 72, 87 and 192.
    /// </summary>
    public partial class TableEditor1
    {
        const int TextoNumero = 72, TextoEstacion = 87, TextoCodigo = 192;

        public TableEditor1()
        {
            InitializeComponent();
            editando = -1;
            teclaPulsada = -1;
        }

        unsafe _PUNTOPROP* PuntoDeFila(int fila) => pp == null || fila < 0 ? null : Module1.PuntoEnFila(pp, fila);

        unsafe void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            _PUNTOPROP* p = PuntoDeFila(e.RowIndex);
            if (p == null)
                return;
            switch (e.ColumnIndex)
            {
                case 0: e.Value = new string((sbyte*)p + TextoNumero); break;
                case 1: e.Value = new string((sbyte*)p + TextoEstacion); break;
                case 2: e.Value = ((double*)p)[0].ToString(CultureInfo.InvariantCulture); break;
                case 3: e.Value = ((double*)p)[1].ToString(CultureInfo.InvariantCulture); break;
                case 4: e.Value = ((double*)p)[2].ToString(CultureInfo.InvariantCulture); break;
                case 5: e.Value = new string((sbyte*)p + TextoCodigo); break;
            }
        }

        unsafe void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            _PUNTOPROP* p = PuntoDeFila(e.RowIndex);
            if (p == null)
                return;
            string texto = e.Value == null ? "" : e.Value.ToString();
            switch (e.ColumnIndex)
            {
                case 0: PonTexto((sbyte*)p + TextoNumero, texto, te_numero.MaxInputLength); break;
                case 1: PonTexto((sbyte*)p + TextoEstacion, texto, te_estacion.MaxInputLength); break;
                case 2:
                case 3:
                case 4:
                    // A text that is not a number leaves the coordinate as it was.
                    if (double.TryParse(texto.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double valor))
                        ((double*)p)[e.ColumnIndex - 2] = valor;
                    break;
                case 5: PonTexto((sbyte*)p + TextoCodigo, texto, te_codigo.MaxInputLength); break;
            }
        }

        static unsafe void PonTexto(sbyte* destino, string texto, int maximo)
        {
            int n = Math.Min(texto.Length, maximo);
            for (int i = 0; i < n; i++)
                destino[i] = (sbyte)texto[i];
            destino[n] = 0;
        }

        /// <summary>Writes each row's number (from 1) in its row header.</summary>
        void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Rectangle cabecera = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dataGridView3.RowHeadersWidth, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(CultureInfo.InvariantCulture), dataGridView3.RowHeadersDefaultCellStyle.Font ?? Font,
                cabecera, dataGridView3.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
    }
}
