namespace Transversales
{
    /// <summary>
    /// What the editable grids of the cross-section dialogs share: the grid dataGridView1 with the given text columns
    /// (each { name, header text, "r" read-only or "w" editable }, 80 wide, not sortable), row headers painted with
    /// 1-based numbers, and the grid's message sent to Papa (wParam 9): lParam 0 when a cell is entered, lParam 2
    /// when an edited value is committed (the dialog's table notification), after the grid wrote it back to its node.
    /// </summary>
    public class TableBase : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set by the hosting native code, not by this control. It stays null until then, and nothing is sent.
        /// </summary>
        public unsafe CWnd* Papa;
        public System.Windows.Forms.DataGridView dataGridView1;

        // The message number of the grid (2062 TableTransversales ... 2068 TableTaludes).
        private uint mensaje;

        protected unsafe TableBase(uint mensaje, params string[][] columnas)
        {
            this.Papa = null;
            this.mensaje = mensaje;
            InitializeComponent(columnas);
        }

        private void InitializeComponent(string[][] columnas)
        {
            this.dataGridView1 = (new System.Windows.Forms.DataGridView());
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            foreach (string[] c in columnas)
            {
                System.Windows.Forms.DataGridViewTextBoxColumn column = (new System.Windows.Forms.DataGridViewTextBoxColumn());
                column.Name = c[0];
                column.HeaderText = c[1];
                column.ReadOnly = c[2] == "r";
                column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                column.Width = 80;
                this.dataGridView1.Columns.Add(column);
            }
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView1.Location = (new System.Drawing.Point(0, 0));
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 18;
            this.dataGridView1.Size = (new System.Drawing.Size(600, 226));
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Name = this.GetType().Name;
            this.Size = (new System.Drawing.Size(600, 226));
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private void dataGridView1_RowPostPaint(object sender, System.Windows.Forms.DataGridViewRowPostPaintEventArgs e)
        {
            string rowNumber = (e.RowIndex + 1).ToString();
            // Numbers are zero-padded to the digit count of RowCount, so all headers line up.
            while (rowNumber.Length < this.dataGridView1.RowCount.ToString().Length)
            {
                rowNumber = "0" + rowNumber;
            }

            System.Drawing.SizeF size = e.Graphics.MeasureString(rowNumber, this.dataGridView1.Font);
            // The header column only ever widens, with a 20-pixel margin.
            if (this.dataGridView1.RowHeadersWidth < (int)(size.Width + 20F))
            {
                this.dataGridView1.RowHeadersWidth = (int)(size.Width + 20F);
            }

            e.Graphics.DrawString(rowNumber, this.dataGridView1.Font, System.Drawing.SystemBrushes.ControlText,
                e.RowBounds.Location.X + 15,
                e.RowBounds.Location.Y + ((e.RowBounds.Height - size.Height) / 2F));
        }

        private unsafe void Notify(int code)
        {
            // The 32-bit value at byte offset 32 of Papa is used as the window handle.
            if (this.Papa != null)
            {
                Module1.SendMessageW(*(int*)((byte*)this.Papa + 32), this.mensaje, 9u, code);
            }
        }

        private void dataGridView1_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            Notify(0);
        }

        protected virtual void dataGridView1_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            Escribir(e.RowIndex, e.ColumnIndex, System.Convert.ToString(this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
            Notify(2);
        }

        /// <summary>Writes an edited cell back to the node its row shows (a grid that shows a list overrides it).</summary>
        protected virtual void Escribir(int fila, int columna, string texto)
        {
        }

        /// <summary>The node at position fila of the list whose head is at lista (next link at siguiente), or null.</summary>
        protected static unsafe byte* Nodo(int* lista, int siguiente, int fila)
        {
            byte* n = lista == null ? null : (byte*)*lista;
            for (int i = 0; n != null && i < fila; i++) n = (byte*)*(int*)(n + siguiente);
            return n;
        }

        /// <summary>Copies texto (at most 255 characters) as a narrow string to destino.</summary>
        protected static unsafe void Copiar(byte* destino, string texto)
        {
            int n = System.Math.Min(texto.Length, 255);
            for (int i = 0; i < n; i++) destino[i] = (byte)texto[i];
            destino[n] = 0;
        }

        /// <summary>The number in texto, or null when it is none.</summary>
        protected static double? Numero(string texto)
        {
            double valor;
            return double.TryParse(texto, out valor) ? valor : (double?)null;
        }
    }
}
