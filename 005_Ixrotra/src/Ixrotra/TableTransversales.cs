using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixrotra
{
    /// <summary>
    /// Cross-section points of the tab shown: offset and elevation, one row per point.
    /// </summary>
    public class TableTransversales : UserControl
    {
        // Column being edited, -1 when none (read by the dialog's OnActivate).
        public int editando = -1;
        public DataGridView dataGridView1;
        private DataGridViewTextBoxColumn cdistancia;
        private DataGridViewTextBoxColumn ccota;
        private Container components;

        public TableTransversales()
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
            this.cdistancia = new DataGridViewTextBoxColumn { HeaderText = "Distancia", Name = "cdistancia", Width = 80 };
            this.ccota = new DataGridViewTextBoxColumn { HeaderText = "Cota", Name = "ccota", Width = 80 };
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            base.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.cdistancia, this.ccota });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.CellBeginEdit += (s, e) => editando = e.ColumnIndex;
            this.dataGridView1.CellEndEdit += (s, e) => editando = -1;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.dataGridView1);
            base.Name = "TableTransversales";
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
