/*
 * A grid control for editing a section table that carries out no row or clipboard commands itself.
 * It turns keystrokes and context-menu clicks into command codes and sends each one synchronously
 * to the native window in Papa, using message WM_SECCION. KeyDown stores the chosen code in
 * teclaPulsada so that the KeyPress that follows can swallow the character. The field editando
 * follows the column being edited, so that Escape and leaving the grid can end the edit by moving
 * the current cell. Papa must point to a live window before any key or menu event, because every
 * sending handler dereferences it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;


namespace Ixrotra
{
    public class TableSeccionTipo2 : UserControl
    {
        /// <summary>
        /// Message number the parent receives; wParam carries one of the codes below or
        /// MSG_SECTION_END_EDIT, and lParam is always 0.
        /// </summary>
        private const uint WM_SECCION = 2055;

        private const int PROT_MSG2_BORRARFILA = 1;
        private const int PROT_MSG2_INSERTARFILA = 2;
        private const int PROT_MSG2_AÑADIRFILA = 3;
        private const int PROT_MSG2_PEGAR = 4;
        private const int PROT_MSG2_CORTAR = 5;
        private const int PROT_MSG2_PEGARALFINAL = 6;
        private const int PROT_MSG2_COPIAR = 7;
        private const int PROT_MSG2_ESCAPE = 10;
        private const int PROT_MSG2_ENTER = 11;
        private const int MSG_SECTION_END_EDIT = 13;
        private const int PROT_MSG2_REPETIRTRAMO = 14;

        /// <summary>
        /// Native parent window whose m_hWnd receives every message; it is null until the host
        /// assigns it.
        /// </summary>
        public unsafe CWnd* Papa;
        /// <summary>
        /// teclaPulsada holds the command code chosen by the latest KeyDown, or -1 for none;
        /// editando holds the column index of the cell in edit, or -1.
        /// </summary>
        public int teclaPulsada, editando;

        public DataGridView dataGridView1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem añadirFilatCtrlToolStripMenuItem;
        private ToolStripMenuItem insertarFilatInsertToolStripMenuItem;
        private ToolStripMenuItem borrarFilastSuprToolStripMenuItem;
        private ToolStripSeparator separatorToolStripMenuItem;
        private ToolStripMenuItem copiarToolStripMenuItem;
        private ToolStripMenuItem cortarToolStripMenuItem;
        private ToolStripMenuItem pegarToolStripMenuItem;
        private ToolStripMenuItem pegarAlFinalToolStripMenuItem;
        private ToolStripSeparator separatorToolStripMenuItem1;
        private ToolStripMenuItem repetirTramoToolStripMenuItem;
        private DataGridViewTextBoxColumn hDes;
        private DataGridViewTextBoxColumn vDes;
        private DataGridViewTextBoxColumn hTer;
        private DataGridViewTextBoxColumn vTer;
        private DataGridViewCheckBoxColumn ancho;
        private IContainer components;

        public unsafe TableSeccionTipo2()
        {
            Papa = null;
            teclaPulsada = -1;
            editando = -1;

            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle hDesStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle vDesStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle hTerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle vTerStyle = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.hDes = new DataGridViewTextBoxColumn();
            this.vDes = new DataGridViewTextBoxColumn();
            this.hTer = new DataGridViewTextBoxColumn();
            this.vTer = new DataGridViewTextBoxColumn();
            this.ancho = new DataGridViewCheckBoxColumn();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.añadirFilatCtrlToolStripMenuItem = new ToolStripMenuItem();
            this.insertarFilatInsertToolStripMenuItem = new ToolStripMenuItem();
            this.borrarFilastSuprToolStripMenuItem = new ToolStripMenuItem();
            this.separatorToolStripMenuItem = new ToolStripSeparator();
            this.copiarToolStripMenuItem = new ToolStripMenuItem();
            this.cortarToolStripMenuItem = new ToolStripMenuItem();
            this.pegarToolStripMenuItem = new ToolStripMenuItem();
            this.pegarAlFinalToolStripMenuItem = new ToolStripMenuItem();
            this.separatorToolStripMenuItem1 = new ToolStripSeparator();
            this.repetirTramoToolStripMenuItem = new ToolStripMenuItem();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.CausesValidation = false;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeadersStyle.BackColor = SystemColors.Control;
            columnHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            columnHeadersStyle.ForeColor = SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.hDes,
                this.vDes,
                this.hTer,
                this.vTer,
                this.ancho});
            this.dataGridView1.Cursor = Cursors.Hand;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = SystemColors.Control;
            rowHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rowHeadersStyle.ForeColor = SystemColors.WindowText;
            rowHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeadersStyle.SelectionForeColor = SystemColors.WindowText;
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.Size = new Size(459, 182);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.MouseLeave += new EventHandler(this.dataGridView1_MouseLeave);
            this.dataGridView1.KeyDown += new KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.KeyPress += new KeyPressEventHandler(this.dataGridView1_KeyPress);
            // 
            // hDes
            // 
            hDesStyle.NullValue = "0.000";
            this.hDes.DefaultCellStyle = hDesStyle;
            this.hDes.HeaderText = "H.Desmonte";
            this.hDes.MaxInputLength = 15;
            this.hDes.Name = "hDes";
            this.hDes.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.hDes.Width = 75;
            // 
            // vDes
            // 
            vDesStyle.NullValue = "0.000";
            this.vDes.DefaultCellStyle = vDesStyle;
            this.vDes.HeaderText = "V.Desmonte";
            this.vDes.MaxInputLength = 15;
            this.vDes.Name = "vDes";
            this.vDes.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.vDes.Width = 75;
            // 
            // hTer
            // 
            hTerStyle.NullValue = "0.000";
            this.hTer.DefaultCellStyle = hTerStyle;
            this.hTer.HeaderText = "H.Terraplén";
            this.hTer.MaxInputLength = 15;
            this.hTer.Name = "hTer";
            this.hTer.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.hTer.Width = 75;
            // 
            // vTer
            // 
            vTerStyle.NullValue = "0.000";
            this.vTer.DefaultCellStyle = vTerStyle;
            this.vTer.HeaderText = "V.Terraplén";
            this.vTer.MaxInputLength = 15;
            this.vTer.Name = "vTer";
            this.vTer.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.vTer.Width = 75;
            // 
            // ancho
            // 
            this.ancho.FalseValue = "False";
            this.ancho.HeaderText = "Ancho";
            this.ancho.Name = "ancho";
            this.ancho.TrueValue = "True";
            this.ancho.Width = 45;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.añadirFilatCtrlToolStripMenuItem,
                this.insertarFilatInsertToolStripMenuItem,
                this.borrarFilastSuprToolStripMenuItem,
                this.separatorToolStripMenuItem,
                this.copiarToolStripMenuItem,
                this.cortarToolStripMenuItem,
                this.pegarToolStripMenuItem,
                this.pegarAlFinalToolStripMenuItem,
                this.separatorToolStripMenuItem1,
                this.repetirTramoToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.ShowItemToolTips = false;
            this.contextMenuStrip1.Size = new Size(205, 192);
            // 
            // añadirFilatCtrlToolStripMenuItem
            // 
            this.añadirFilatCtrlToolStripMenuItem.Name = "añadirFilatCtrlToolStripMenuItem";
            this.añadirFilatCtrlToolStripMenuItem.ShortcutKeyDisplayString = "<Ctrl><+>";
            this.añadirFilatCtrlToolStripMenuItem.Size = new Size(204, 22);
            this.añadirFilatCtrlToolStripMenuItem.Text = "Añadir fila";
            this.añadirFilatCtrlToolStripMenuItem.Click += new EventHandler(this.añadirFilatCtrlToolStripMenuItem_Click);
            // 
            // insertarFilatInsertToolStripMenuItem
            // 
            this.insertarFilatInsertToolStripMenuItem.Name = "insertarFilatInsertToolStripMenuItem";
            this.insertarFilatInsertToolStripMenuItem.ShortcutKeyDisplayString = "<Insert>";
            this.insertarFilatInsertToolStripMenuItem.Size = new Size(204, 22);
            this.insertarFilatInsertToolStripMenuItem.Text = "Insertar fila";
            this.insertarFilatInsertToolStripMenuItem.Click += new EventHandler(this.insertarFilatInsertToolStripMenuItem_Click);
            // 
            // borrarFilastSuprToolStripMenuItem
            // 
            this.borrarFilastSuprToolStripMenuItem.Name = "borrarFilastSuprToolStripMenuItem";
            this.borrarFilastSuprToolStripMenuItem.ShortcutKeyDisplayString = "<Supr>";
            this.borrarFilastSuprToolStripMenuItem.Size = new Size(204, 22);
            this.borrarFilastSuprToolStripMenuItem.Text = "Borrar filas";
            this.borrarFilastSuprToolStripMenuItem.Click += new EventHandler(this.borrarFilastSuprToolStripMenuItem_Click);
            // 
            // separatorToolStripMenuItem
            // 
            this.separatorToolStripMenuItem.AccessibleRole = AccessibleRole.Separator;
            this.separatorToolStripMenuItem.Name = "separatorToolStripMenuItem";
            this.separatorToolStripMenuItem.Size = new Size(201, 6);
            // 
            // copiarToolStripMenuItem
            // 
            this.copiarToolStripMenuItem.Name = "copiarToolStripMenuItem";
            this.copiarToolStripMenuItem.ShortcutKeyDisplayString = "<Ctrl + C>";
            this.copiarToolStripMenuItem.Size = new Size(204, 22);
            this.copiarToolStripMenuItem.Text = "Copiar";
            this.copiarToolStripMenuItem.Click += new EventHandler(this.copiarToolStripMenuItem_Click);
            // 
            // cortarToolStripMenuItem
            // 
            this.cortarToolStripMenuItem.Name = "cortarToolStripMenuItem";
            this.cortarToolStripMenuItem.ShortcutKeyDisplayString = "<Ctrl + X>";
            this.cortarToolStripMenuItem.Size = new Size(204, 22);
            this.cortarToolStripMenuItem.Text = "Cortar";
            this.cortarToolStripMenuItem.Click += new EventHandler(this.cortarToolStripMenuItem_Click);
            // 
            // pegarToolStripMenuItem
            // 
            this.pegarToolStripMenuItem.Name = "pegarToolStripMenuItem";
            this.pegarToolStripMenuItem.ShortcutKeyDisplayString = "<Ctrl + V>";
            this.pegarToolStripMenuItem.Size = new Size(204, 22);
            this.pegarToolStripMenuItem.Text = "Pegar";
            this.pegarToolStripMenuItem.Click += new EventHandler(this.pegarToolStripMenuItem_Click);
            // 
            // pegarAlFinalToolStripMenuItem
            // 
            this.pegarAlFinalToolStripMenuItem.Name = "pegarAlFinalToolStripMenuItem";
            this.pegarAlFinalToolStripMenuItem.ShortcutKeyDisplayString = "<Mayus + Fin>";
            this.pegarAlFinalToolStripMenuItem.Size = new Size(204, 22);
            this.pegarAlFinalToolStripMenuItem.Text = "Pegar al final";
            this.pegarAlFinalToolStripMenuItem.Click += new EventHandler(this.pegarAlFinalToolStripMenuItem_Click);
            // 
            // separatorToolStripMenuItem1
            // 
            this.separatorToolStripMenuItem1.Name = "separatorToolStripMenuItem1";
            this.separatorToolStripMenuItem1.Size = new Size(201, 6);
            // 
            // repetirTramoToolStripMenuItem
            // 
            this.repetirTramoToolStripMenuItem.Name = "repetirTramoToolStripMenuItem";
            this.repetirTramoToolStripMenuItem.Size = new Size(204, 22);
            this.repetirTramoToolStripMenuItem.Text = "Repetir tramo";
            this.repetirTramoToolStripMenuItem.Click += new EventHandler(this.repetirTramoToolStripMenuItem_Click);
            // 
            // TableSeccionTipo2
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.dataGridView1);
            this.Name = "TableSeccionTipo2";
            this.Size = new Size(459, 182);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            editando = e.ColumnIndex;
        }

        /// <summary>
        /// Tells the parent an edit has finished, then clears editando so Escape and MouseLeave
        /// stop forcing a cell change.
        /// </summary>
        private unsafe void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Module1.SendMessageW(Papa->m_hWnd, WM_SECCION, MSG_SECTION_END_EDIT, 0);
            editando = -1;
        }

        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private unsafe void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {

            // With no rows there is no current cell, so row and col fall back to 0; editing can't
            // be active then, so the Escape branch never indexes a missing row.
            int row = (dataGridView1.RowCount !=0) ? dataGridView1.CurrentCell.RowIndex : 0;
            int col = (dataGridView1.RowCount != 0) ? dataGridView1.CurrentCell.ColumnIndex : 0;

            // Reset on every key so a code left over from an earlier key can't make KeyPress
            // swallow the next character.
            teclaPulsada = -1;
            // Moving the current cell to another column ends the edit: column 0 moves to column 1,
            // and any other column (e.g. editando = 3) moves to column 0.
            if (e.KeyCode == Keys.Escape)
            {
                //ESCAPE
                if (editando >= 0)
                    dataGridView1.CurrentCell = dataGridView1.Rows[row].Cells[(editando == 0) ? 1 : 0];

                // Escape and Enter return before the send at the end, so their codes only make
                // KeyPress swallow the key.
                teclaPulsada = PROT_MSG2_ESCAPE;

                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dataGridView1.RowCount == 0)
                    return;
                //ENTER

                dataGridView1.CurrentCell = dataGridView1.Rows[row].Cells[col];
                // Setting the current cell to itself ends the edit in place, and marking the key
                // handled stops the grid from stepping to the next row.
                teclaPulsada = PROT_MSG2_ENTER;
                e.Handled = true;
                return;
            }

            //BORRAR FILA
            if (e.KeyCode == Keys.Delete && !e.Alt && !e.Control && !e.Shift)
            {
                // The checks are not exclusive, and a later match overwrites an earlier one; the
                // modifier tests keep them apart, so Shift+Delete gives CORTAR, Shift+Insert gives
                // PEGAR and Ctrl+Insert gives COPIAR.
                teclaPulsada = PROT_MSG2_BORRARFILA;
            }

            //INSERTAR FILA
            if (e.KeyCode == Keys.Insert && !e.Alt && !e.Control && !e.Shift)
            {
                teclaPulsada = PROT_MSG2_INSERTARFILA;
            }

            //AÑADIR FILA
            if (e.KeyCode == System.Windows.Forms.Keys.Add && e.Control)
            {
                teclaPulsada = PROT_MSG2_AÑADIRFILA;
            }

            //PEGAR
            if ((e.KeyCode == System.Windows.Forms.Keys.V && e.Control) ||
                (e.KeyCode == System.Windows.Forms.Keys.Insert && e.Shift))
            {
                teclaPulsada = PROT_MSG2_PEGAR;
            }

            //CORTAR
            if ((e.KeyCode == System.Windows.Forms.Keys.X && e.Control) ||
                (e.KeyCode == System.Windows.Forms.Keys.Delete && e.Shift))
            {
                teclaPulsada = PROT_MSG2_CORTAR;
            }

            //PEGAR AL FINAL
            if (e.KeyCode == System.Windows.Forms.Keys.End && e.Shift)
            {
                teclaPulsada = PROT_MSG2_PEGARALFINAL;
            }

            //COPIAR
            if ((e.KeyCode == System.Windows.Forms.Keys.C && e.Control) ||
                (e.KeyCode == System.Windows.Forms.Keys.Insert && e.Control))
            {
                teclaPulsada = PROT_MSG2_COPIAR;
            }


            // Only keys that map to a command are marked handled; every other key keeps its normal
            // grid behaviour.
            e.Handled = (teclaPulsada == -1) ? false : true;

            if (teclaPulsada != -1)
            {
                uint tec = (uint)teclaPulsada;
                // SendMessageW returns only after the parent has processed the command.
                Module1.SendMessageW(Papa->m_hWnd, WM_SECCION, tec, 0);
            }
        }

        private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Runs after KeyDown for the same key and drops the character when a command was
            // taken, so Ctrl+V, for example, never types into a cell.
            e.Handled = (teclaPulsada == -1) ? false : true;
        }

        /// <summary>
        /// Uses the same column switch as Escape to end an open edit when the pointer leaves the
        /// grid.
        /// </summary>
        private void dataGridView1_MouseLeave(object sender, EventArgs e)
        {
            // Mono raises MouseLeave when the cell's edit box appears under the pointer: act only once it has left the grid.
            if (dataGridView1.CurrentCell == null || dataGridView1.ClientRectangle.Contains(dataGridView1.PointToClient(Control.MousePosition)))
                return;
            int row = dataGridView1.CurrentCell.RowIndex;
            if (editando >= 0)
                dataGridView1.CurrentCell = dataGridView1.Rows[row].Cells[(editando == 0) ? 1 : 0];
        }

        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Row numbers are zero-padded to the digit count of RowCount; with 120 rows, row index
            // 4 shows "005".
            string rowNumber = null;

            rowNumber = (e.RowIndex + 1).ToString();
            while (rowNumber.Length < dataGridView1.RowCount.ToString().Length)
                rowNumber = "0" + rowNumber;

            SizeF size = e.Graphics.MeasureString(rowNumber, dataGridView1.Font);
            // The header width only ever grows, with 10 pixels of margin, so it never shrinks when
            // rows are removed.
            if (dataGridView1.RowHeadersWidth < (int)(size.Width + 10))
                dataGridView1.RowHeadersWidth = (int)(size.Width + 10);

            SolidBrush b;
            // Selected rows use the selection text colour so the number stays readable on the
            // highlight.
            if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                b = new SolidBrush(dataGridView1.RowHeadersDefaultCellStyle.SelectionForeColor);
            else b = new SolidBrush(dataGridView1.RowHeadersDefaultCellStyle.ForeColor);

            // Drawn 15 pixels from the row's left edge and centred vertically using the measured
            // text height.
            e.Graphics.DrawString(rowNumber, dataGridView1.RowHeadersDefaultCellStyle.Font, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + (e.RowBounds.Height - size.Height) / 2);
        }

        /// <summary>
        /// Each menu item sends the same code as its keyboard shortcut, so the parent handles both
        /// alike.
        /// </summary>
        private unsafe void insertarFilatInsertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.SendMessageW(Papa->m_hWnd, WM_SECCION, PROT_MSG2_INSERTARFILA, 0);
        }

        private unsafe void añadirFilatCtrlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.SendMessageW(Papa->m_hWnd, WM_SECCION, PROT_MSG2_AÑADIRFILA, 0);
        }

        private unsafe void borrarFilastSuprToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.SendMessageW(Papa->m_hWnd, WM_SECCION, PROT_MSG2_BORRARFILA, 0);
        }

        private unsafe void copiarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.SendMessageW(Papa->m_hWnd, WM_SECCION, PROT_MSG2_COPIAR, 0);
        }

        private unsafe void cortarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.SendMessageW(Papa->m_hWnd, WM_SECCION, PROT_MSG2_CORTAR, 0);

        }

        private unsafe void pegarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.SendMessageW(Papa->m_hWnd, WM_SECCION, PROT_MSG2_PEGAR, 0);

        }

        private unsafe void pegarAlFinalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.SendMessageW(Papa->m_hWnd, WM_SECCION, PROT_MSG2_PEGARALFINAL, 0);
        }

        /// <summary>
        /// REPETIRTRAMO has no key binding in KeyDown and is reachable only from this menu item.
        /// </summary>
        private unsafe void repetirTramoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.SendMessageW(Papa->m_hWnd, WM_SECCION, PROT_MSG2_REPETIRTRAMO, 0);
        }
    }
}
