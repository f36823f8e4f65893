/*
 * Base UserControl that builds one DataGridView filling the control, with text columns from the
 * subclass's list, row adding and deleting off, and the read-only state chosen by the caller.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixrotra
{
    /// <summary>
    /// What TableCodigos, TableTransversales and TableVerVolumen share: the grid dataGridView1 with the given text
    /// columns (name, header text, width), whole rows selected, no rows added or deleted by the user.
    /// </summary>
    public class TableSencilla : UserControl
    {
        public DataGridView dataGridView1;

        protected TableSencilla(bool soloLectura, params (string nombre, string cabecera, int ancho)[] columnas)
        {
            try
            {
                this.InitializeComponent(soloLectura, columnas);
            }
            catch
            {
                // If building the grid throws, the partly built control is disposed before the
                // exception reaches the caller.
                base.Dispose(true);
                throw;
            }
        }

        private void InitializeComponent(bool soloLectura, (string nombre, string cabecera, int ancho)[] columnas)
        {
            this.dataGridView1 = new DataGridView();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            base.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            foreach (var c in columnas)
                this.dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = c.cabecera, Name = c.nombre, Width = c.ancho });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = soloLectura;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.dataGridView1);
            base.Name = this.GetType().Name;
            base.Size = new Size(433, 261);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
