using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualC;
using Microsoft.VisualC.MFC;

namespace areas
{
    public class TableGestor : UserControl
    {
        public unsafe TableGestor()
        {
            bool flag = false;
            try
            {
                this.Papa = null;
                this.teclaPulsada = -1;
                this.editando = -1;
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

        private void DisposeComponents()
        {
            IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new global::System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new global::System.Windows.Forms.DataGridView();
            this.cnumero = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cx = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cy = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cz = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ccodigo = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.añadirFilatCtrlToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.insertarFilatInsertToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.borrarFilastSuprToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            ((global::System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.AutoSizeRowsMode = global::System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.BackColor = global::System.Drawing.SystemColors.Control;
            dataGridViewCellStyle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle.ForeColor = global::System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle.SelectionBackColor = global::System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = global::System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle.WrapMode = global::System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.dataGridView1.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[]
            {
                this.cnumero,
                this.cx,
                this.cy,
                this.cz,
                this.ccodigo
            });
            this.dataGridView1.Cursor = global::System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle2.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = global::System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = global::System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.Padding = new global::System.Windows.Forms.Padding(5, 0, 5, 0);
            dataGridViewCellStyle2.SelectionBackColor = global::System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle2.SelectionForeColor = global::System.Drawing.Color.Yellow;
            dataGridViewCellStyle2.WrapMode = global::System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EditMode = global::System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView1.Location = new global::System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle3.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = global::System.Drawing.Color.Red;
            dataGridViewCellStyle3.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = global::System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = global::System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = global::System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = global::System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowHeadersWidth = 20;
            this.dataGridView1.RowTemplate.Height = 18;
            this.dataGridView1.RowTemplate.Resizable = global::System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.Size = new global::System.Drawing.Size(495, 209);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellBeginEdit += new global::System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellEndEdit += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.dataGridView1_KeyPress);
            this.dataGridView1.MouseLeave += new global::System.EventHandler(this.dataGridView1_MouseLeave);
            this.dataGridView1.MouseClick += new global::System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseClick);
            dataGridViewCellStyle4.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle4.BackColor = global::System.Drawing.Color.Silver;
            dataGridViewCellStyle4.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = global::System.Drawing.Color.FromArgb(0, 0, 192);
            dataGridViewCellStyle4.NullValue = "0";
            this.cnumero.DefaultCellStyle = dataGridViewCellStyle4;
            this.cnumero.FillWeight = 80f;
            this.cnumero.Frozen = true;
            this.cnumero.HeaderText = "Número";
            this.cnumero.MaxInputLength = 29;
            this.cnumero.Name = "cnumero";
            this.cnumero.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cnumero.Width = 66;
            dataGridViewCellStyle5.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.BackColor = global::System.Drawing.Color.White;
            dataGridViewCellStyle5.NullValue = "0.000";
            this.cx.DefaultCellStyle = dataGridViewCellStyle5;
            this.cx.Frozen = true;
            this.cx.HeaderText = "X";
            this.cx.MaxInputLength = 16;
            this.cx.Name = "cx";
            this.cx.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cx.Width = 31;
            this.cy.DefaultCellStyle = new global::System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleRight,
                BackColor = global::System.Drawing.Color.White,
                NullValue = "0.000"
            };
            this.cy.Frozen = true;
            this.cy.HeaderText = "Y";
            this.cy.MaxInputLength = 16;
            this.cy.Name = "cy";
            this.cy.Resizable = global::System.Windows.Forms.DataGridViewTriState.True;
            this.cy.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cy.Width = 31;
            this.cz.DefaultCellStyle = new global::System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleRight,
                NullValue = "0.000"
            };
            this.cz.Frozen = true;
            this.cz.HeaderText = "Z";
            this.cz.MaxInputLength = 16;
            this.cz.Name = "cz";
            this.cz.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cz.Width = 31;
            this.ccodigo.HeaderText = "Código";
            this.ccodigo.MaxInputLength = 49;
            this.ccodigo.Name = "ccodigo";
            this.ccodigo.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ccodigo.Width = 62;
            this.contextMenuStrip1.ImageScalingSize = new global::System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.añadirFilatCtrlToolStripMenuItem,
                this.insertarFilatInsertToolStripMenuItem,
                this.borrarFilastSuprToolStripMenuItem
            });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.ShowItemToolTips = false;
            this.contextMenuStrip1.Size = new global::System.Drawing.Size(151, 70);
            this.añadirFilatCtrlToolStripMenuItem.Name = "añadirFilatCtrlToolStripMenuItem";
            this.añadirFilatCtrlToolStripMenuItem.ShortcutKeyDisplayString = "<Ctrl><+>";
            this.añadirFilatCtrlToolStripMenuItem.Size = new global::System.Drawing.Size(150, 22);
            this.añadirFilatCtrlToolStripMenuItem.Text = "Añadir";
            this.añadirFilatCtrlToolStripMenuItem.Click += new global::System.EventHandler(this.añadirFilatCtrlToolStripMenuItem_Click);
            this.insertarFilatInsertToolStripMenuItem.Name = "insertarFilatInsertToolStripMenuItem";
            this.insertarFilatInsertToolStripMenuItem.ShortcutKeyDisplayString = "<Insert>";
            this.insertarFilatInsertToolStripMenuItem.Size = new global::System.Drawing.Size(150, 22);
            this.insertarFilatInsertToolStripMenuItem.Text = "Insertar";
            this.insertarFilatInsertToolStripMenuItem.Click += new global::System.EventHandler(this.insertarFilatInsertToolStripMenuItem_Click);
            this.borrarFilastSuprToolStripMenuItem.Name = "borrarFilastSuprToolStripMenuItem";
            this.borrarFilastSuprToolStripMenuItem.ShortcutKeyDisplayString = "<Supr>";
            this.borrarFilastSuprToolStripMenuItem.Size = new global::System.Drawing.Size(150, 22);
            this.borrarFilastSuprToolStripMenuItem.Text = "Borrar";
            this.borrarFilastSuprToolStripMenuItem.Click += new global::System.EventHandler(this.borrarFilastSuprToolStripMenuItem_Click);
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.dataGridView1);
            base.Name = "TableGestor";
            base.Size = new global::System.Drawing.Size(495, 209);
            ((global::System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #region Event Handlers and Methods

        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            this.editando = e.ColumnIndex;
        }

        private unsafe void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Module1.SendMessageW(this.Papa->m_hWnd, 2034U, 13U, 0);
            this.editando = -1;
        }

        private unsafe void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            int b = 0;
            int b3;
            if (this.dataGridView1.RowCount != 0)
            {
                b3 = this.dataGridView1.CurrentCell.RowIndex;
            }
            else
            {
                b3 = 0;
            }
            if (this.dataGridView1.RowCount != 0)
            {
                b = this.dataGridView1.CurrentCell.ColumnIndex;
            }
            this.teclaPulsada = -1;
            if (e.KeyCode == Keys.Escape)
            {
                int b4 = this.editando;
                if (b4 >= 0)
                {
                    int columnIndex = b4 == 0 ? 1 : 0;
                    this.dataGridView1.CurrentCell = this.dataGridView1.Rows[b3].Cells[columnIndex];
                }
                this.teclaPulsada = 10;
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                if (this.dataGridView1.RowCount != 0)
                {
                    this.dataGridView1.CurrentCell = this.dataGridView1.Rows[b3].Cells[b];
                    this.teclaPulsada = 11;
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if (e.KeyCode == Keys.Delete && !e.Alt && !e.Control && !e.Shift)
                {
                    this.teclaPulsada = 1;
                }
                if (e.KeyCode == Keys.Insert && !e.Alt && !e.Control && !e.Shift)
                {
                    this.teclaPulsada = 2;
                }
                if (e.KeyCode == Keys.Add && e.Control)
                {
                    this.teclaPulsada = 3;
                }
                byte b5;
                if (this.teclaPulsada == -1)
                {
                    b5 = 0;
                }
                else
                {
                    b5 = 1;
                }
                byte b6 = b5;
                e.Handled = (b6 > 0);
                if (this.teclaPulsada != -1)
                {
                    Module1.SendMessageW(this.Papa->m_hWnd, 2034U, (uint)this.teclaPulsada, 0);
                }
            }
        }

        private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            byte b;
            if (this.teclaPulsada == -1)
            {
                b = 0;
            }
            else
            {
                b = 1;
            }
            byte b2 = b;
            e.Handled = (b2 > 0);
        }

        private void dataGridView1_MouseLeave(object sender, EventArgs e)
        {
            // Mono raises MouseLeave when the cell's edit box appears under the pointer: act only once it has left the grid.
            if (this.dataGridView1.CurrentCell != null && !this.dataGridView1.ClientRectangle.Contains(this.dataGridView1.PointToClient(Control.MousePosition)))
            {
                int b = this.dataGridView1.CurrentCell.RowIndex;
                int b2 = this.editando;
                if (b2 >= 0)
                {
                    int columnIndex = b2 == 0 ? 1 : 0;
                    this.dataGridView1.CurrentCell = this.dataGridView1.Rows[b].Cells[columnIndex];
                }
            }
        }

        private unsafe void añadirFilatCtrlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.SendMessageW(this.Papa->m_hWnd, 2034U, 3U, 0);
        }

        private unsafe void insertarFilatInsertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.SendMessageW(this.Papa->m_hWnd, 2034U, 2U, 0);
        }

        private unsafe void borrarFilastSuprToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.SendMessageW(this.Papa->m_hWnd, 2034U, 1U, 0);
        }

        private unsafe void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            this.celdaPulsada = true;
            if (e.ColumnIndex == -1)
            {
                int b = e.RowIndex;
                Module1.SendMessageW(this.Papa->m_hWnd, 2034U, 4U, b);
            }
        }

        /// <summary>
        /// Windows makes a clicked row header's row current and raises CellClick before MouseClick; Mono does
        /// neither, so a row-header click that brought no CellClick does both here.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = this.dataGridView1.HitTest(e.X, e.Y);
            if (!this.celdaPulsada && hit.Type == DataGridViewHitTestType.RowHeader)
            {
                this.dataGridView1.CurrentCell = this.dataGridView1.Rows[hit.RowIndex].Cells[0];
                this.dataGridView1_CellClick(sender, new DataGridViewCellEventArgs(-1, hit.RowIndex));
            }
            this.celdaPulsada = false;
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            base.Dispose(false);
        }
        #endregion

        #region Component Variables

        public int teclaPulsada;

        public int editando;

        private bool celdaPulsada;

        public unsafe CWnd* Papa;

        public DataGridView dataGridView1;

        private ContextMenuStrip contextMenuStrip1;

        private ToolStripMenuItem añadirFilatCtrlToolStripMenuItem;

        private ToolStripMenuItem insertarFilatInsertToolStripMenuItem;

        private ToolStripMenuItem borrarFilastSuprToolStripMenuItem;

        private DataGridViewTextBoxColumn cnumero;

        private DataGridViewTextBoxColumn cx;

        private DataGridViewTextBoxColumn cy;

        private DataGridViewTextBoxColumn cz;

        private DataGridViewTextBoxColumn ccodigo;

        private global::System.ComponentModel.IContainer components;
        #endregion
    }
}
