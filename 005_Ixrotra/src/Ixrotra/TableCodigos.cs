using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixrotra
{
    /// <summary>
    /// The survey codes: code and the block it draws.
    /// </summary>
    public class TableCodigos : UserControl
    {
        // Column being edited, -1 when none (read by the dialog's OnActivate).
        public int editando = -1;
        public DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ccodigo;
        private DataGridViewTextBoxColumn cbloque;
        private Container components;

        public TableCodigos()
        {
            try
            {
                this.InitializeComponent();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.ccodigo = new DataGridViewTextBoxColumn { HeaderText = "Código", Name = "ccodigo", Width = 80 };
            this.cbloque = new DataGridViewTextBoxColumn { HeaderText = "Bloque", Name = "cbloque", Width = 160 };
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            base.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.ccodigo, this.cbloque });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.CellBeginEdit += (s, e) => editando = e.ColumnIndex;
            this.dataGridView1.CellEndEdit += (s, e) => editando = -1;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.dataGridView1);
            base.Name = "TableCodigos";
            base.Size = new Size(433, 261);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            base.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
