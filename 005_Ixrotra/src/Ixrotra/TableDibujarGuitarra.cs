/*
 * A user control that shows a three-column grid (P.K., a V check box and Texto) with its own row
 * numbering and a context menu. It keeps two public fields for the host to read: teclaPulsada, the
 * code of the last key the KeyDown handler dealt with, and editando, the column whose cell is
 * being edited. Insert and Ctrl+Add change the grid directly. Every context-menu item only sends
 * an action number as a window message to the window whose handle is read through Papa. Both Gtr
 * and Papa start out null, so the host has to set them before those keys or menu items are used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using mp_struct;

namespace Ixrotra
{
    public class TableDibujarGuitarra : System.Windows.Forms.UserControl

    {
        private const uint MensajeAccionTabla = 2054u;
        private const int DesplazamientoHwnd = 32;

        /// <summary>
        /// Converts the handle and parameters to int/uint for Module1.SendMessageW and wraps the
        /// returned int back into an IntPtr.
        /// </summary>
        private static IntPtr SendMessageW(IntPtr hWnd, uint Msg, UIntPtr wParam, IntPtr lParam) => (IntPtr)Module1.SendMessageW((int)hWnd, Msg, (uint)wParam, (int)lParam);

        /// <summary>
        /// Code of the key the last KeyDown handled (10 Escape, 11 Return, 2 Insert, 1 Ctrl+Add),
        /// or -1 when no key was handled; KeyPress reads it to swallow the character.
        /// </summary>
        public int teclaPulsada;
        /// <summary>
        /// Column index of the cell being edited, or -1 when no edit is open; set by CellBeginEdit
        /// and cleared by CellEndEdit.
        /// </summary>
        public int editando;
        /// <summary>
        /// Dereferenced by KeyDown as an int to decide whether Insert and Ctrl+Add may add rows, so
        /// it must point to readable memory before those keys arrive.
        /// </summary>
        public unsafe _GUITARRA** Gtr;
        /// <summary>
        /// EnviarAccion reads the target window handle from this pointer at offset
        /// DesplazamientoHwnd.
        /// </summary>
        public unsafe CWnd* Papa;

        public DataGridView dataGridView1;
        private DataGridViewTextBoxColumn cpk;
        private DataGridViewCheckBoxColumn cver;
        private DataGridViewTextBoxColumn ctexto;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem añadirFilatCtrlToolStripMenuItem;
        private ToolStripMenuItem insertarFilatInsertToolStripMenuItem;
        private ToolStripMenuItem borrarFilastSuprToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem activarVerTextosToolStripMenuItem;
        private ToolStripMenuItem desactivarVerTextosToolStripMenuItem;
        private ToolStripMenuItem copiarPKsToolStripMenuItem;
        private ToolStripMenuItem ordenarPKsToolStripMenuItem;
        private IContainer components;

        public unsafe TableDibujarGuitarra()
        {
            bool creado = false;
            try
            {
                this.Gtr = null;
                this.Papa = null;
                this.teclaPulsada = -1;
                this.editando = -1;
                this.InitializeComponent();
                creado = true;
            }
            finally
            {
                // If InitializeComponent threw, the partly built control is disposed before the
                // exception leaves the constructor.
                if (!creado)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// The components container owns the context menu, because contextMenuStrip1 was created
        /// with it, so disposing it also releases the menu.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.cpk = new DataGridViewTextBoxColumn();
            this.cver = new DataGridViewCheckBoxColumn();
            this.ctexto = new DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.añadirFilatCtrlToolStripMenuItem = new ToolStripMenuItem();
            this.insertarFilatInsertToolStripMenuItem = new ToolStripMenuItem();
            this.borrarFilastSuprToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.activarVerTextosToolStripMenuItem = new ToolStripMenuItem();
            this.desactivarVerTextosToolStripMenuItem = new ToolStripMenuItem();
            this.copiarPKsToolStripMenuItem = new ToolStripMenuItem();
            this.ordenarPKsToolStripMenuItem = new ToolStripMenuItem();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.CausesValidation = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.cpk,
                this.cver,
                this.ctexto});
            this.dataGridView1.Cursor = Cursors.Hand;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.Size = new Size(214, 145);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.MouseLeave += new EventHandler(this.dataGridView1_MouseLeave);
            this.dataGridView1.KeyDown += new KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.KeyPress += new KeyPressEventHandler(this.dataGridView1_KeyPress);
            // 
            // cpk
            // 
            dataGridViewCellStyle3.NullValue = "0.0000";
            this.cpk.DefaultCellStyle = dataGridViewCellStyle3;
            this.cpk.HeaderText = "P.K.";
            this.cpk.MaxInputLength = 15;
            this.cpk.Name = "cpk";
            this.cpk.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.cpk.Width = 50;
            // 
            // cver
            // 
            this.cver.FalseValue = "False";
            this.cver.HeaderText = "V";
            this.cver.Name = "cver";
            this.cver.TrueValue = "True";
            this.cver.Width = 20;
            // 
            // ctexto
            // 
            this.ctexto.HeaderText = "Texto";
            this.ctexto.MaxInputLength = 32;
            this.ctexto.Name = "ctexto";
            this.ctexto.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripMenuItem1,
                this.toolStripMenuItem2,
                this.toolStripMenuItem3,
                this.toolStripSeparator1,
                this.añadirFilatCtrlToolStripMenuItem,
                this.insertarFilatInsertToolStripMenuItem,
                this.borrarFilastSuprToolStripMenuItem,
                this.toolStripSeparator2,
                this.activarVerTextosToolStripMenuItem,
                this.desactivarVerTextosToolStripMenuItem,
                this.copiarPKsToolStripMenuItem,
                this.ordenarPKsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.ShowItemToolTips = false;
            this.contextMenuStrip1.Size = new Size(173, 236);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(172, 22);
            this.toolStripMenuItem1.Text = "PKs automáticos";
            this.toolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(172, 22);
            this.toolStripMenuItem2.Text = "Textos automáticos";
            this.toolStripMenuItem2.Click += new EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new Size(172, 22);
            this.toolStripMenuItem3.Text = "Crear archivo ASCII";
            this.toolStripMenuItem3.Click += new EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(169, 6);
            // 
            // añadirFilatCtrlToolStripMenuItem
            // 
            this.añadirFilatCtrlToolStripMenuItem.Name = "añadirFilatCtrlToolStripMenuItem";
            this.añadirFilatCtrlToolStripMenuItem.ShortcutKeyDisplayString = "<Ctrl><+>";
            this.añadirFilatCtrlToolStripMenuItem.Size = new Size(172, 22);
            this.añadirFilatCtrlToolStripMenuItem.Text = "Añadir fila";
            this.añadirFilatCtrlToolStripMenuItem.Click += new EventHandler(this.añadirFilatCtrlToolStripMenuItem_Click);
            // 
            // insertarFilatInsertToolStripMenuItem
            // 
            this.insertarFilatInsertToolStripMenuItem.Name = "insertarFilatInsertToolStripMenuItem";
            this.insertarFilatInsertToolStripMenuItem.ShortcutKeyDisplayString = "<Insert>";
            this.insertarFilatInsertToolStripMenuItem.Size = new Size(172, 22);
            this.insertarFilatInsertToolStripMenuItem.Text = "Insertar fila";
            this.insertarFilatInsertToolStripMenuItem.Click += new EventHandler(this.insertarFilatInsertToolStripMenuItem_Click);
            // 
            // borrarFilastSuprToolStripMenuItem
            // 
            this.borrarFilastSuprToolStripMenuItem.Name = "borrarFilastSuprToolStripMenuItem";
            this.borrarFilastSuprToolStripMenuItem.ShortcutKeyDisplayString = "<Supr>";
            this.borrarFilastSuprToolStripMenuItem.Size = new Size(172, 22);
            this.borrarFilastSuprToolStripMenuItem.Text = "Borrar filas";
            this.borrarFilastSuprToolStripMenuItem.Click += new EventHandler(this.borrarFilastSuprToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(169, 6);
            // 
            // activarVerTextosToolStripMenuItem
            // 
            this.activarVerTextosToolStripMenuItem.Name = "activarVerTextosToolStripMenuItem";
            this.activarVerTextosToolStripMenuItem.Size = new Size(172, 22);
            this.activarVerTextosToolStripMenuItem.Text = "Activar ver textos";
            this.activarVerTextosToolStripMenuItem.Click += new EventHandler(this.activarVerTextosToolStripMenuItem_Click);
            // 
            // desactivarVerTextosToolStripMenuItem
            // 
            this.desactivarVerTextosToolStripMenuItem.Name = "desactivarVerTextosToolStripMenuItem";
            this.desactivarVerTextosToolStripMenuItem.Size = new Size(172, 22);
            this.desactivarVerTextosToolStripMenuItem.Text = "Desactivar ver textos";
            this.desactivarVerTextosToolStripMenuItem.Click += new EventHandler(this.desactivarVerTextosToolStripMenuItem_Click);
            // 
            // copiarPKsToolStripMenuItem
            // 
            this.copiarPKsToolStripMenuItem.Name = "copiarPKsToolStripMenuItem";
            this.copiarPKsToolStripMenuItem.Size = new Size(172, 22);
            this.copiarPKsToolStripMenuItem.Text = "Copiar PKs";
            this.copiarPKsToolStripMenuItem.Click += new EventHandler(this.copiarPKsToolStripMenuItem_Click);
            // 
            // ordenarPKsToolStripMenuItem
            // 
            this.ordenarPKsToolStripMenuItem.Name = "ordenarPKsToolStripMenuItem";
            this.ordenarPKsToolStripMenuItem.Size = new Size(172, 22);
            this.ordenarPKsToolStripMenuItem.Text = "Ordenar PKs";
            this.ordenarPKsToolStripMenuItem.Click += new EventHandler(this.ordenarPKsToolStripMenuItem_Click);
            // 
            // TableDibujarGuitarra
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.dataGridView1);
            this.Name = "TableDibujarGuitarra";
            this.Size = new Size(214, 145);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Pads the 1-based row number with zeros to the digit count of RowCount, so all
            // headers have the same width; with 12 rows, row 3 is drawn as "03".
            string numero = (e.RowIndex + 1).ToString();
            while (numero.Length < this.dataGridView1.RowCount.ToString().Length)
            {
                numero = "0" + numero;
            }

            SizeF tamaño = e.Graphics.MeasureString(numero, this.dataGridView1.Font);
            // The header column only ever grows, to the text width plus 10 pixels, and it is never
            // narrowed when rows are removed.
            if (this.dataGridView1.RowHeadersWidth < (int)(tamaño.Width + 10.0))
            {
                this.dataGridView1.RowHeadersWidth = (int)(tamaño.Width + 10.0);
            }

            SolidBrush pincel;
            if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
            {
                pincel = new SolidBrush(this.dataGridView1.RowHeadersDefaultCellStyle.SelectionForeColor);
            }
            else
            {
                pincel = new SolidBrush(this.dataGridView1.RowHeadersDefaultCellStyle.ForeColor);
            }

            // The number is drawn 15 pixels in from the row's left edge and centred vertically:
            // for a 22-pixel row and 13-pixel text, it sits 4.5 pixels below the row top.
            e.Graphics.DrawString(numero, this.dataGridView1.RowHeadersDefaultCellStyle.Font, pincel,
                (float)(e.RowBounds.Location.X + 15),
                (float)(e.RowBounds.Location.Y + ((double)e.RowBounds.Height - (double)tamaño.Height) / 2.0));
        }

        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            this.editando = e.ColumnIndex;
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            this.editando = -1;
        }

        private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Because the grid uses EditOnKeystroke, a key that KeyDown already handled would
            // otherwise also open an edit with its character.
            e.Handled = this.teclaPulsada != -1;
        }

        private unsafe void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // CurrentCell is null on an empty grid, so row and column fall back to 0; Insert then
            // adds the first row at index 0.
            int fila = this.dataGridView1.RowCount != 0 ? this.dataGridView1.CurrentCell.RowIndex : 0;
            int columna = this.dataGridView1.RowCount != 0 ? this.dataGridView1.CurrentCell.ColumnIndex : 0;
            this.teclaPulsada = -1;

            if (e.KeyCode == Keys.Escape)
            {
                if (this.editando >= 0)
                {
                    // Moving the current cell to another column of the same row ends the open
                    // edit: column 0 goes to column 1, and any other column goes to column 0.
                    int otraColumna = this.editando == 0 ? 1 : 0;
                    this.dataGridView1.CurrentCell = this.dataGridView1.Rows[fila].Cells[otraColumna];
                }
                this.teclaPulsada = 10;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (this.dataGridView1.RowCount != 0)
                {
                    // Setting CurrentCell to the cell it already is commits the pending edit
                    // without moving. On an empty grid nothing happens and teclaPulsada stays -1.
                    this.dataGridView1.CurrentCell = this.dataGridView1.Rows[fila].Cells[columna];
                    this.teclaPulsada = 11;
                    e.Handled = true;
                }
            }
            else if (*(int*)this.Gtr != 0 && e.KeyCode == Keys.Insert && !e.Alt && !e.Control && !e.Shift)
            {
                // The blank row goes in at the current row index, above the current row, and its
                // first cell becomes current.
                this.dataGridView1.Rows.Insert(fila, 1);
                this.teclaPulsada = 2;
                this.dataGridView1.CurrentCell = this.dataGridView1.Rows[fila].Cells[0];
                e.Handled = true;
            }
            else if (*(int*)this.Gtr != 0 && e.KeyCode == Keys.Add && e.Control)
            {
                this.teclaPulsada = 1;
                // Rows.Add appends the row at the end and returns its index, which is then used to
                // select its first cell.
                fila = this.dataGridView1.Rows.Add();
                this.dataGridView1.CurrentCell = this.dataGridView1.Rows[fila].Cells[0];
                e.Handled = true;
            }
            else
            {
                e.Handled = this.teclaPulsada != -1;
            }
        }

        private void dataGridView1_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the grid with an edit open moves the current cell to another column of the
            // same row, ending the edit.
            // Mono raises MouseLeave when the cell's edit box appears under the pointer: act only once it has left the grid.
            if (this.dataGridView1.CurrentCell != null && !this.dataGridView1.ClientRectangle.Contains(this.dataGridView1.PointToClient(Control.MousePosition)))
            {
                int fila = this.dataGridView1.CurrentCell.RowIndex;
                if (this.editando >= 0)
                {
                    // The same column switch as in the Escape branch.
                    int otraColumna = this.editando == 0 ? 1 : 0;
                    this.dataGridView1.CurrentCell = this.dataGridView1.Rows[fila].Cells[otraColumna];
                }
            }
        }

        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private unsafe void EnviarAccion(uint accion)
        {
            // Reads a 32-bit value 32 bytes into the object Papa points to and uses it as the
            // window handle.
            IntPtr hwnd = new IntPtr(*(int*)((byte*)this.Papa + DesplazamientoHwnd));
            // SendMessageW is synchronous, so this returns only after the target window has
            // processed the action. The action goes in wParam and lParam is always zero.
            SendMessageW(hwnd, MensajeAccionTabla, new UIntPtr(accion), IntPtr.Zero);
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Each menu item sends its own fixed action number, and the receiving window decides
            // what it does.
            this.EnviarAccion(8u);
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.EnviarAccion(9u);
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            this.EnviarAccion(10u);
        }

        private void añadirFilatCtrlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.EnviarAccion(3u);
        }

        private void insertarFilatInsertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.EnviarAccion(2u);
        }

        private void borrarFilastSuprToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.EnviarAccion(1u);
        }

        private void activarVerTextosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.EnviarAccion(11u);
        }

        private void desactivarVerTextosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.EnviarAccion(12u);
        }

        private void copiarPKsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.EnviarAccion(13u);
        }

        private void ordenarPKsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.EnviarAccion(14u);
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
                    // The finally block makes sure the base control is disposed even when
                    // releasing the components throws.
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
