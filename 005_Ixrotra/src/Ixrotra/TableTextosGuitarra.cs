/*
 * A user control that shows a four-column grid (Capa, Estilo, Altura m/p, Decimales) with fixed
 * 165-pixel row headers, no scroll bars and single-cell selection. Users cannot add or delete
 * rows. editando records the column being edited, and when the pointer leaves the grid an open
 * edit is ended by moving the current cell to another column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixrotra
{
    public class TableTextosGuitarra : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Column index of the open edit, or -1 when none; set and cleared by the CellBeginEdit and
        /// CellEndEdit handlers.
        /// </summary>
        public int editando;

        public DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ccapa;
        private DataGridViewTextBoxColumn cestilo;
        private DataGridViewTextBoxColumn caltura;
        private DataGridViewTextBoxColumn cdecimales;

        private System.ComponentModel.Container components;

        public TableTextosGuitarra()
        {
            bool creado = false;
            try
            {
                this.editando = -1;
                this.InitializeComponent();
                creado = true;
            }
            finally
            {
                // If InitializeComponent threw, the partly built control is disposed before the
                // exception propagates.
                if (!creado)
                {
                    base.Dispose(true);
                }
            }
        }

        private void LiberarComponentes()
        {
            if (this.components != null)
            {
                IDisposable disposable = this.components;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.ccapa = new DataGridViewTextBoxColumn();
            this.cestilo = new DataGridViewTextBoxColumn();
            this.caltura = new DataGridViewTextBoxColumn();
            this.cdecimales = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.CausesValidation = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.ccapa,
                this.cestilo,
                this.caltura,
                this.cdecimales});
            this.dataGridView1.Cursor = Cursors.Hand;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.RowHeadersWidth = 165;
            this.dataGridView1.RowTemplate.Height = 18;
            this.dataGridView1.ScrollBars = ScrollBars.None;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.Size = new Size(508, 191);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.MouseLeave += new EventHandler(this.dataGridView1_MouseLeave);
            // 
            // ccapa
            // 
            this.ccapa.HeaderText = "Capa";
            this.ccapa.MaxInputLength = 255;
            this.ccapa.Name = "ccapa";
            this.ccapa.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // cestilo
            // 
            this.cestilo.HeaderText = "Estilo";
            this.cestilo.MaxInputLength = 255;
            this.cestilo.Name = "cestilo";
            this.cestilo.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // caltura
            // 
            dataGridViewCellStyle3.NullValue = "0.0000";
            this.caltura.DefaultCellStyle = dataGridViewCellStyle3;
            this.caltura.HeaderText = "Altura m/p";
            this.caltura.MaxInputLength = 12;
            this.caltura.Name = "caltura";
            this.caltura.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.caltura.Width = 80;
            // 
            // cdecimales
            // 
            dataGridViewCellStyle4.NullValue = "0";
            this.cdecimales.DefaultCellStyle = dataGridViewCellStyle4;
            this.cdecimales.HeaderText = "Decimales";
            this.cdecimales.MaxInputLength = 3;
            this.cdecimales.Name = "cdecimales";
            this.cdecimales.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.cdecimales.Width = 60;
            // 
            // TableTextosGuitarra
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Name = "TableTextosGuitarra";
            this.Size = new Size(508, 191);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }

        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            this.editando = e.ColumnIndex;
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            this.editando = -1;
        }

        private void dataGridView1_MouseLeave(object sender, EventArgs e)
        {
            // Mono raises MouseLeave when the cell's edit box appears under the pointer: act only once it has left the grid.
            if (this.dataGridView1.CurrentCell != null && !this.dataGridView1.ClientRectangle.Contains(this.dataGridView1.PointToClient(Control.MousePosition)))
            {
                int fila = this.dataGridView1.CurrentCell.RowIndex;
                if (this.editando >= 0)
                {
                    // Switching the current cell to another column of the same row ends the edit:
                    // column 0 moves to 1, and any other column moves to 0.
                    int otraColumna = this.editando == 0 ? 1 : 0;
                    this.dataGridView1.CurrentCell = this.dataGridView1.Rows[fila].Cells[otraColumna];
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.LiberarComponentes();
                }
                finally
                {
                    // Runs even if releasing the components throws, so the base control is always
                    // disposed.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
