using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixrotra
{
    /// <summary>
    /// Volumes by chainage, read only: cut and fill.
    /// </summary>
    public class TableVerVolumen : UserControl
    {
        public DataGridView dataGridView1;
        private DataGridViewTextBoxColumn cpk;
        private DataGridViewTextBoxColumn cdesmonte;
        private DataGridViewTextBoxColumn cterraplen;
        private Container components;

        public TableVerVolumen()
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
            this.cpk = new DataGridViewTextBoxColumn { HeaderText = "P.K.", Name = "cpk", Width = 80 };
            this.cdesmonte = new DataGridViewTextBoxColumn { HeaderText = "Desmonte", Name = "cdesmonte", Width = 90 };
            this.cterraplen = new DataGridViewTextBoxColumn { HeaderText = "Terraplén", Name = "cterraplen", Width = 90 };
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            base.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.cpk, this.cdesmonte, this.cterraplen });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.dataGridView1);
            base.Name = "TableVerVolumen";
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
