/*
 * A read-only, full-row-select grid that lists points by number, X, Y, Z and code, and whose only
 * behaviour is to tell a native parent window about double-clicks. Papa must be set before the
 * first double-click, because the handler reads an int handle at offset 32 of it and sends message
 * 2036 with 1 to that handle.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;




namespace areas
{
    public class TablePuntos : UserControl
    {
        /// <summary>
        /// Pointer to the native parent window; it is null after construction until the host
        /// assigns it.
        /// </summary>
        public unsafe CWnd* Papa;
        public DataGridView dataGridView1;

        private DataGridViewTextBoxColumn cnumero;

        private DataGridViewTextBoxColumn cx;

        private DataGridViewTextBoxColumn cy;

        private DataGridViewTextBoxColumn cz;

        private DataGridViewTextBoxColumn ccodigo;

        private Container components;

        public unsafe TablePuntos()
        {
            bool flag = false;
            try
            {
                Papa = null;
                this.InitializeComponent();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        private void ReleaseComponents()
        {
            Container container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        private void InitializeComponent()
        {
            checked
            {
                this.dataGridView1 = new System.Windows.Forms.DataGridView();
                this.cnumero = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.cx = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.cy = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.cz = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.ccodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
                ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
                base.SuspendLayout();
                this.dataGridView1.AllowUserToAddRows = false;
                this.dataGridView1.AllowUserToDeleteRows = false;
                DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
                dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridViewCellStyle.BackColor = SystemColors.Control;
                dataGridViewCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
                dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
                dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
                dataGridViewCellStyle.SelectionForeColor = SystemColors.WindowText;
                dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
                this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
                this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                this.dataGridView1.Columns.AddRange(new DataGridViewColumn[5]
                {
                    this.cnumero,
                    this.cx,
                    this.cy,
                    this.cz,
                    this.ccodigo
                });
                this.dataGridView1.Cursor = Cursors.Hand;
                DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
                dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dataGridViewCellStyle2.BackColor = SystemColors.Window;
                dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
                dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
                dataGridViewCellStyle2.SelectionBackColor = Color.RoyalBlue;
                dataGridViewCellStyle2.SelectionForeColor = Color.Yellow;
                dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
                this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
                this.dataGridView1.Dock = DockStyle.Fill;
                this.dataGridView1.EditMode = DataGridViewEditMode.EditOnKeystroke;
                this.dataGridView1.Location = new Point(0, 0);
                this.dataGridView1.Name = "dataGridView1";
                this.dataGridView1.ReadOnly = true;
                DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
                dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dataGridViewCellStyle3.BackColor = Color.Red;
                dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
                dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
                dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
                dataGridViewCellStyle3.SelectionForeColor = SystemColors.WindowText;
                dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
                this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
                this.dataGridView1.RowHeadersWidth = 15;
                this.dataGridView1.RowTemplate.Height = 18;
                this.dataGridView1.RowTemplate.Resizable = DataGridViewTriState.True;
                this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dataGridView1.ShowCellErrors = false;
                this.dataGridView1.ShowCellToolTips = false;
                this.dataGridView1.ShowEditingIcon = false;
                this.dataGridView1.ShowRowErrors = false;
                this.dataGridView1.Size = new Size(497, 176);
                this.dataGridView1.TabIndex = 3;
                this.dataGridView1.CellMouseDoubleClick += dataGridView1_CellMouseDoubleClick;
                DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
                dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.TopLeft;
                dataGridViewCellStyle4.BackColor = Color.Silver;
                dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
                dataGridViewCellStyle4.ForeColor = Color.FromArgb(0, 0, 192);
                dataGridViewCellStyle4.NullValue = "0";
                this.cnumero.DefaultCellStyle = dataGridViewCellStyle4;
                this.cnumero.FillWeight = 80f;
                this.cnumero.Frozen = true;
                this.cnumero.HeaderText = "Número";
                this.cnumero.MaxInputLength = 14;
                this.cnumero.Name = "cnumero";
                this.cnumero.ReadOnly = true;
                this.cnumero.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.cnumero.Width = 70;
                DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
                dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridViewCellStyle5.BackColor = Color.White;
                dataGridViewCellStyle5.NullValue = "0.000";
                this.cx.DefaultCellStyle = dataGridViewCellStyle5;
                this.cx.HeaderText = "X";
                this.cx.MaxInputLength = 16;
                this.cx.Name = "cx";
                this.cx.ReadOnly = true;
                this.cx.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.cx.Width = 80;
                DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
                dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridViewCellStyle6.BackColor = Color.White;
                dataGridViewCellStyle6.NullValue = "0.000";
                this.cy.DefaultCellStyle = dataGridViewCellStyle6;
                this.cy.HeaderText = "Y";
                this.cy.MaxInputLength = 16;
                this.cy.Name = "cy";
                this.cy.ReadOnly = true;
                this.cy.Resizable = DataGridViewTriState.True;
                this.cy.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.cy.Width = 80;
                DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
                dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridViewCellStyle7.NullValue = "0.000";
                this.cz.DefaultCellStyle = dataGridViewCellStyle7;
                this.cz.HeaderText = "Z";
                this.cz.MaxInputLength = 16;
                this.cz.Name = "cz";
                this.cz.ReadOnly = true;
                this.cz.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.cz.Width = 80;
                this.ccodigo.HeaderText = "Código";
                this.ccodigo.MaxInputLength = 49;
                this.ccodigo.Name = "ccodigo";
                this.ccodigo.ReadOnly = true;
                this.ccodigo.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.ccodigo.Width = 150;
                base.AutoScaleDimensions = new SizeF(6f, 13f);
                base.AutoScaleMode = AutoScaleMode.Font;
                base.Controls.Add(this.dataGridView1);
                base.Name = "TablePuntos";
                base.Size = new Size(497, 176);
                ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
                base.ResumeLayout(false);
            }
        }

        /// <summary>
        /// This handler also fires for header cells, where the row or column index is -1, and none
        /// of the event data is passed on.
        /// </summary>
        private unsafe void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            Module1.SendMessageW(*(int*)((nint)(void*)Papa + 32), 2036u, 1u, 0);
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseComponents();
                }
                finally
                {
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
