/*
 * A user control that shows a linked list of points, reached through the unmanaged pointer pp, in
 * a six-column virtual-mode grid, and passes the user's commands to the window behind Papa. The
 * grid addresses rows by index, but the list can only be walked node by node. The control
 * therefore keeps a cursor, Actual at row Numero, which RowEnter moves one step at a time and
 * InicializaDatos resets to the head. Key presses, context menu clicks and double clicks become
 * numeric codes sent with SendMessageW to Papa's window handle. Edit state, sizes and the modified
 * flag are written through pointers into objects owned elsewhere.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using poli;
using xml;

namespace Ixrotra
{
    public partial class TableEditor1 : UserControl
    {
        /// <summary>
        /// Points at a flag owned elsewhere; it is set to true when a cell edit begins and after a
        /// header click rebuilds the rows. It is dereferenced with no null check, so it must be set
        /// before the user can edit.
        /// </summary>
        public unsafe bool *modificado;
        /// <summary>
        /// Receives column widths, row height and row header width whenever the user resizes them;
        /// while it is null the resize handlers do nothing.
        /// </summary>
        public unsafe CDefectoEditor *edidft;
        /// <summary>
        /// pp-&gt;primera is the first node; each node's segunda is the next node and its primera
        /// the previous one, as the walks in this control use them.
        /// </summary>
        public unsafe CPuntoProp *pp;
        /// <summary>
        /// Its m_hWnd is read on every command key, menu click and double click, with no null
        /// check, so it must be set before any of these can happen.
        /// </summary>
        public unsafe CWnd *Papa;
        /// <summary>
        /// Column index of the cell being edited, or -1 after CellEndEdit; Escape and OnMouseLeave
        /// use it to pick a different column to move to.
        /// </summary>
        public int editando;

        /// <summary>
        /// Cursor into the list, the node shown at grid row Numero; the two must change together,
        /// and while Actual is null, marking, row tracking and header clicks do nothing.
        /// </summary>
        public unsafe _PUNTOPROP *Actual;
        public int Numero;

        /// <summary>
        /// Last command code found by OnKeyDown, or -1 when the key was no command; OnKeyPress
        /// reads it to swallow the character that follows.
        /// </summary>
        public int teclaPulsada;

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem añadirFilatCtrlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertarFilatInsertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem borrarFilastSuprToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator separatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copiarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cortarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pegarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pegarAlFinalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.DataGridViewTextBoxColumn te_numero;
        private System.Windows.Forms.DataGridViewTextBoxColumn te_estacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn te_x;
        private System.Windows.Forms.DataGridViewTextBoxColumn te_y;
        private System.Windows.Forms.DataGridViewTextBoxColumn te_z;
        private System.Windows.Forms.DataGridViewTextBoxColumn te_codigo;
        public System.Windows.Forms.DataGridView dataGridView3;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The container owns the context menu, because InitializeComponent creates the menu with
        /// it.
        /// </summary>
        private void LiberaComponentes()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Setting RowCount to zero first discards every row the virtual grid had, so no cached row
        /// survives a rebuild with the same count. Row tracking is off while the rows are made, then
        /// starts again at the head of the list (row 0).
        /// </summary>
        public unsafe void InicializaDatos(int cuantos)
        {
            Actual = null;
            Numero = 0;

            dataGridView3.RowCount = 0;
            
            dataGridView3.RowCount = (int)cuantos;
            Actual = pp == null ? null : pp->primera;
        }

        /// <summary>
        /// Invalidating the visible rows makes the grid repaint them, so RowPrePaint reads each
        /// node's mark again. For example, first displayed row 40 with 12 rows shown, partial ones
        /// included, invalidates rows 40 to 51; rows out of view are read when scrolled in.
        /// </summary>
        public unsafe void UpdateDisplayedRows()
        {
            if (pp == null || pp->primera == null)
                return;

            int i;
            int primero = dataGridView3.FirstDisplayedScrollingRowIndex;
            int visibles = dataGridView3.DisplayedRowCount(true);

            for (i = primero; i < primero + visibles; i++)
                dataGridView3.InvalidateRow(i);
        }

        /// <summary>
        /// Sets estabonito to marcar on the nodes of the selected rows; when every cell is selected
        /// it walks the whole list, so all nodes change, not only rows counted by the grid.
        /// </summary>
        public unsafe void MarcarQuitarMarcaFilasSeleccionadas (bool marcar)
        {
            if (pp == null || pp->primera == null || Actual == null)
                return;

			if (dataGridView3.AreAllCellsSelected(false) == true)
			{
				_PUNTOPROP *p;

				for (p = pp->primera; p != null; p = p->segunda)
					p->estabonito = marcar;
				UpdateDisplayedRows();
			}
			else
			{
				int seleccionadas = dataGridView3.Rows.GetRowCount(System.Windows.Forms.DataGridViewElementStates.Selected);
				if (seleccionadas == 0)
					return;
				// The cursor starts at the head and moves forward or back to each selected index
				// in turn, since SelectedRows may list rows in any order. For example, selected
				// rows 5 then 2 take five steps forward, then three back, instead of restarting
				// from the head.
				_PUNTOPROP* hasta;

				hasta = pp->primera;
				int indicehasta = 0;
                for (int j = 0; j < seleccionadas; j++)
                {
                    int seleccionada_j = dataGridView3.SelectedRows[j].Index;
                 
                    while (hasta != null && indicehasta != seleccionada_j)
                    {
                        if (seleccionada_j > indicehasta)
                        {
                            hasta = hasta->segunda;
                            indicehasta++;
                        }
                        else
                        {
                            hasta = hasta->primera;
                            indicehasta--;
                        }
                    }

                    // An index past the end of the list stops the loop; rows already handled keep
                    // their new state.
                    if (hasta == null)
						break;
                    hasta->estabonito = marcar;
				}
                UpdateDisplayedRows();
			}
        }

        /// <summary>
        /// Users cannot add or delete rows, so rows exist only through RowCount in InicializaDatos.
        /// Columns are not sortable, so header clicks reach dataGridView3_ColumnHeaderMouseClick.
        /// EditOnKeystroke is the reason OnKeyPress must swallow command keys.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.te_numero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.te_estacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.te_x = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.te_y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.te_z = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.te_codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.añadirFilatCtrlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertarFilatInsertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.borrarFilastSuprToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.copiarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cortarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pegarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pegarAlFinalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.AllowUserToDeleteRows = false;
            this.dataGridView3.CausesValidation = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView3.ColumnHeadersHeight = 18;
			this.dataGridView3.Columns.AddRange(
				new System.Windows.Forms.DataGridViewColumn[] {
					this.te_numero,
					this.te_estacion,
					this.te_x,
					this.te_y,
					this.te_z,
					this.te_codigo});
            this.dataGridView3.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView3.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView3.EnableHeadersVisualStyles = false;
            this.dataGridView3.Location = new System.Drawing.Point(0, 0);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.RowHeadersWidth = 50;
            this.dataGridView3.RowTemplate.Height = 16;
            this.dataGridView3.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView3.ShowCellErrors = false;
            this.dataGridView3.ShowCellToolTips = false;
            this.dataGridView3.ShowEditingIcon = false;
            this.dataGridView3.ShowRowErrors = false;
            this.dataGridView3.Size = new System.Drawing.Size(678, 134);
            this.dataGridView3.TabIndex = 100;
            this.dataGridView3.VirtualMode = true;
            this.dataGridView3.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnCellMouseClick);
            this.dataGridView3.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.OnCellBeginEdit);
            this.dataGridView3.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView3_RowEnter);
            this.dataGridView3.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView3_ColumnHeaderMouseClick);
            this.dataGridView3.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dataGridView3_RowPrePaint);
            this.dataGridView3.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnRowPostPaint);
            this.dataGridView3.RowHeightChanged += new System.Windows.Forms.DataGridViewRowEventHandler(this.OnRowHeightChanged);
            this.dataGridView3.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.OnCellValueNeeded);
            this.dataGridView3.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellEndEdit);
            this.dataGridView3.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.dataGridView3.RowHeadersWidthChanged += new System.EventHandler(this.OnRowHeadersWidthChanged);
            this.dataGridView3.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView3_CellMouseDoubleClick);
            this.dataGridView3.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.OnCellValuePushed);
            this.dataGridView3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.dataGridView3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            this.dataGridView3.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.OnColumnWidthChanged);
            // 
            // te_numero
            // 
            this.te_numero.HeaderText = "Número";
            this.te_numero.MaxInputLength = 14;
            this.te_numero.Name = "te_numero";
            this.te_numero.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.te_numero.Width = 50;
            // 
            // te_estacion
            // 
            this.te_estacion.HeaderText = "Estación";
            this.te_estacion.MaxInputLength = 14;
            this.te_estacion.Name = "te_estacion";
            this.te_estacion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.te_estacion.Width = 60;
            // 
            // te_x
            // 
            this.te_x.HeaderText = "Coordenada X";
            this.te_x.MaxInputLength = 35;
            this.te_x.Name = "te_x";
            this.te_x.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // te_y
            // 
            this.te_y.HeaderText = "Coordenada Y";
            this.te_y.MaxInputLength = 35;
            this.te_y.Name = "te_y";
            this.te_y.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // te_z
            // 
            this.te_z.HeaderText = "Coordenada Z";
            this.te_z.MaxInputLength = 35;
            this.te_z.Name = "te_z";
            this.te_z.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // te_codigo
            // 
            this.te_codigo.HeaderText = "Código";
            this.te_codigo.MaxInputLength = 49;
            this.te_codigo.Name = "te_codigo";
            this.te_codigo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.te_codigo.Width = 200;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.añadirFilatCtrlToolStripMenuItem,
            this.insertarFilatInsertToolStripMenuItem,
            this.borrarFilastSuprToolStripMenuItem,
            this.separatorToolStripMenuItem,
            this.copiarToolStripMenuItem,
            this.cortarToolStripMenuItem,
            this.pegarToolStripMenuItem,
            this.pegarAlFinalToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.ShowItemToolTips = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(205, 214);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.ShortcutKeyDisplayString = "<F11>";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(204, 22);
            this.toolStripMenuItem2.Text = "Marcar";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.ShortcutKeyDisplayString = "<F12>";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(204, 22);
            this.toolStripMenuItem1.Text = "Quitar marca";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(201, 6);
            // 
            // añadirFilatCtrlToolStripMenuItem
            // 
            this.añadirFilatCtrlToolStripMenuItem.Name = "añadirFilatCtrlToolStripMenuItem";
            this.añadirFilatCtrlToolStripMenuItem.ShortcutKeyDisplayString = "<Ctrl><+>";
            this.añadirFilatCtrlToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.añadirFilatCtrlToolStripMenuItem.Text = "Añadir fila";
            this.añadirFilatCtrlToolStripMenuItem.Click += new System.EventHandler(this.añadirFilatCtrlToolStripMenuItem_Click);
            // 
            // insertarFilatInsertToolStripMenuItem
            // 
            this.insertarFilatInsertToolStripMenuItem.Name = "insertarFilatInsertToolStripMenuItem";
            this.insertarFilatInsertToolStripMenuItem.ShortcutKeyDisplayString = "<Insert>";
            this.insertarFilatInsertToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.insertarFilatInsertToolStripMenuItem.Text = "Insertar fila";
            this.insertarFilatInsertToolStripMenuItem.Click += new System.EventHandler(this.insertarFilatInsertToolStripMenuItem_Click);
            // 
            // borrarFilastSuprToolStripMenuItem
            // 
            this.borrarFilastSuprToolStripMenuItem.Name = "borrarFilastSuprToolStripMenuItem";
            this.borrarFilastSuprToolStripMenuItem.ShortcutKeyDisplayString = "<Supr>";
            this.borrarFilastSuprToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.borrarFilastSuprToolStripMenuItem.Text = "Borrar filas";
            this.borrarFilastSuprToolStripMenuItem.Click += new System.EventHandler(this.borrarFilastSuprToolStripMenuItem_Click);
            // 
            // separatorToolStripMenuItem
            // 
            this.separatorToolStripMenuItem.AccessibleRole = System.Windows.Forms.AccessibleRole.Separator;
            this.separatorToolStripMenuItem.Name = "separatorToolStripMenuItem";
            this.separatorToolStripMenuItem.Size = new System.Drawing.Size(201, 6);
            // 
            // copiarToolStripMenuItem
            // 
            this.copiarToolStripMenuItem.Name = "copiarToolStripMenuItem";
            this.copiarToolStripMenuItem.ShortcutKeyDisplayString = "<Ctrl + C>";
            this.copiarToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.copiarToolStripMenuItem.Text = "Copiar";
            this.copiarToolStripMenuItem.Click += new System.EventHandler(this.copiarToolStripMenuItem_Click);
            // 
            // cortarToolStripMenuItem
            // 
            this.cortarToolStripMenuItem.Name = "cortarToolStripMenuItem";
            this.cortarToolStripMenuItem.ShortcutKeyDisplayString = "<Ctrl + X>";
            this.cortarToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.cortarToolStripMenuItem.Text = "Cortar";
            this.cortarToolStripMenuItem.Click += new System.EventHandler(this.cortarToolStripMenuItem_Click);
            // 
            // pegarToolStripMenuItem
            // 
            this.pegarToolStripMenuItem.Name = "pegarToolStripMenuItem";
            this.pegarToolStripMenuItem.ShortcutKeyDisplayString = "<Ctrl + V>";
            this.pegarToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.pegarToolStripMenuItem.Text = "Pegar";
            this.pegarToolStripMenuItem.Click += new System.EventHandler(this.pegarToolStripMenuItem_Click);
            // 
            // pegarAlFinalToolStripMenuItem
            // 
            this.pegarAlFinalToolStripMenuItem.Name = "pegarAlFinalToolStripMenuItem";
            this.pegarAlFinalToolStripMenuItem.ShortcutKeyDisplayString = "<Mayus + Fin>";
            this.pegarAlFinalToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.pegarAlFinalToolStripMenuItem.Text = "Pegar al final";
            this.pegarAlFinalToolStripMenuItem.Click += new System.EventHandler(this.pegarAlFinalToolStripMenuItem_Click);
            // 
            // TableEditor1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.CausesValidation = false;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.dataGridView3);
            this.Name = "TableEditor1";
            this.Size = new System.Drawing.Size(678, 134);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Finds the row's node by walking from the head up to e.RowIndex, not through Actual, so
        /// painting never moves the cursor; a row past the end of the list is left unstyled.
        /// </summary>
        private unsafe void dataGridView3_RowPrePaint(object sender, System.Windows.Forms.DataGridViewRowPrePaintEventArgs e)
        {
            if (pp == null || pp->primera == null)
                return;

            _PUNTOPROP *act = pp->primera;
            int numero;
            
            for (numero = 0; act != null && numero != e.RowIndex; numero++)
                act = act->segunda;

            if (act == null)
                return;

            // The header text gets the Control colour, the same colour as an unmarked header's
            // background.
            dataGridView3.Rows[e.RowIndex].HeaderCell.Style.ForeColor = System.Drawing.SystemColors.Control;

            
            // Marked rows get a pale yellow header, or sky blue when selected; unmarked rows keep
            // the Control colour, or blue when selected.
            if (act->estabonito)
                dataGridView3.Rows[e.RowIndex].HeaderCell.Style.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            else
                dataGridView3.Rows[e.RowIndex].HeaderCell.Style.BackColor = System.Drawing.SystemColors.Control;

            if (act->estabonito)
                dataGridView3.Rows[e.RowIndex].HeaderCell.Style.SelectionForeColor = System.Drawing.SystemColors.Control;
            else
                dataGridView3.Rows[e.RowIndex].HeaderCell.Style.SelectionForeColor = System.Drawing.Color.White;

            if (act->estabonito)
                dataGridView3.Rows[e.RowIndex].HeaderCell.Style.SelectionBackColor = System.Drawing.Color.SkyBlue;
            else
                dataGridView3.Rows[e.RowIndex].HeaderCell.Style.SelectionBackColor = System.Drawing.Color.Blue;
        }

		private unsafe void OnMouseLeave(Object sender, System.EventArgs e)
		{
			// Mono raises MouseLeave when the cell's edit box appears under the pointer: act only once it has left the grid.
			if (editando >= 0 && !dataGridView3.ClientRectangle.Contains(dataGridView3.PointToClient(Control.MousePosition)))
			{
				// Moving the current cell to another column of the cursor's row ends the edit:
				// column 1 when column 0 is being edited, column 0 otherwise.
				if (pp != null && pp->primera != null && Actual != null)
				{
					int columna;
					if (editando == 0) columna = 1;
					else columna = 0;
					dataGridView3.CurrentCell = dataGridView3.Rows[Numero].Cells[columna];
				}
			}
		}

		/// <summary>
		/// The data counts as changed as soon as an edit begins, even if no value is pushed
		/// afterwards.
		/// </summary>
		private unsafe void OnCellBeginEdit(System.Object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
		{
			*modificado = true;
			editando = e.ColumnIndex;
		}
		private void OnCellEndEdit(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			editando = -1;
		}

        private unsafe void OnColumnWidthChanged (System.Object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
		{
            if (edidft == null)
				return;
			// Column index is used directly as the slot in columnanchos, so the array needs one
			// slot for each of the six columns.
			edidft->columnanchos[e.Column.Index] = e.Column.Width;
		}

        private unsafe void OnRowHeightChanged(System.Object sender, System.Windows.Forms.DataGridViewRowEventArgs e)
		{
			if (edidft == null)
				return;
			edidft->lineaanchura = e.Row.Height;
		}
		private unsafe void OnRowHeadersWidthChanged(System.Object sender, System.EventArgs e)
		{
			if (edidft == null)
				return;
			edidft->anchuracabecera = dataGridView3.RowHeadersWidth;
		}

		private void OnKeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Under EditOnKeystroke the character of a command key would otherwise start an edit;
			// setting Handled stops it.
			e.Handled = teclaPulsada != -1;
		}

		/// <summary>
		/// Turns a key into a command code from 0 to 11, sends it as wParam of message 2050, then
		/// puts the current cell back at the row and column it had before the key.
		/// </summary>
		private unsafe void OnKeyDown(System.Object sender, KeyEventArgs e)
        {
            int fila, fila_inicial;
            if (dataGridView3.CurrentCell != null)
                fila = dataGridView3.CurrentCell.RowIndex;
            else
                fila = 0;
			fila_inicial = fila;
			int columna, columna_inicial;
            if (dataGridView3.CurrentCell != null)
                columna = dataGridView3.CurrentCell.ColumnIndex;
            else
                columna = 0;
			columna_inicial = columna;
			teclaPulsada = -1;
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
				// While editing, Escape ends the edit the same way as OnMouseLeave. Code 10 is set
				// only so that OnKeyPress swallows the character; the method returns before any
				// message is sent.
				if (editando >= 0)
				{
					if (pp != null && pp->primera != null && Actual != null)
					{
						int columana;
						if (editando == 0) columana = 1;
						else columana = 0;
						dataGridView3.CurrentCell = dataGridView3.Rows[Numero].Cells[columana];
					}
				}
                teclaPulsada = 10;
                e.Handled = true;
				return;
            }
			// A later match would overwrite an earlier one, but the modifier tests keep the cases
			// apart. Shift+Insert skips this plain Insert case and gives 4, Ctrl+Insert gives 7,
			// and Shift+Delete gives 5.
			if (e.KeyCode == System.Windows.Forms.Keys.Insert && e.Alt == false && e.Control == false && e.Shift == false)
			{
				teclaPulsada = 0;
			}
			if (e.KeyCode == System.Windows.Forms.Keys.Add && e.Control == true)
			{
				teclaPulsada = 1;
			}
			if (e.KeyCode == System.Windows.Forms.Keys.Delete && e.Alt == false && e.Control == false && e.Shift == false)
			{
				teclaPulsada = 2;
			}
			if (e.KeyCode == System.Windows.Forms.Keys.F3 && e.Alt == false && e.Control == false && e.Shift == false)
			{
				teclaPulsada = 3;
			}
			if ((e.KeyCode == System.Windows.Forms.Keys.V && e.Control == true) || (e.KeyCode == System.Windows.Forms.Keys.Insert && e.Shift == true))
			{
				teclaPulsada = 4;
			}
			if ((e.KeyCode == System.Windows.Forms.Keys.X && e.Control == true) || (e.KeyCode == System.Windows.Forms.Keys.Delete && e.Shift == true))
			{
				teclaPulsada = 5;
			}
			if (e.KeyCode == System.Windows.Forms.Keys.End && e.Shift == true)
			{
				teclaPulsada = 6;
			}
			if ((e.KeyCode == System.Windows.Forms.Keys.C && e.Control == true) || (e.KeyCode == System.Windows.Forms.Keys.Insert && e.Control == true))
			{
				teclaPulsada = 7;
			}
			if (e.KeyCode == System.Windows.Forms.Keys.F && e.Control == true)
			{
				teclaPulsada = 8;
			}
			if (e.KeyCode == System.Windows.Forms.Keys.H && e.Control == true)
			{
				teclaPulsada = 9;
			}
			if (e.KeyCode == System.Windows.Forms.Keys.F11 && e.Alt == false && e.Control == false && e.Shift == false)
			{
				teclaPulsada = 10;
			}
			if (e.KeyCode == System.Windows.Forms.Keys.F12 && e.Alt == false && e.Control == false && e.Shift == false)
			{
				teclaPulsada = 11;
			}

			e.Handled = teclaPulsada != -1;

			if (teclaPulsada != -1)
			{
				// The menu handlers below send these same codes, so Ctrl+V and the Pegar item both
				// send 4.
				uint parm = (System.UInt32)teclaPulsada;
				Module1.SendMessageW((int)Papa->m_hWnd, 2050u, parm, 0);
			}

			// The saved cell is put back only while rows exist; with no rows, row 0 is not a valid
			// index.
			if (dataGridView3.RowCount > 0)
            {
                dataGridView3.CurrentCell = dataGridView3.Rows[fila_inicial].Cells[columna_inicial];
            }
		}

        private void OnCellMouseClick(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
		}

        /// <summary>
        /// Moves the cursor one node per step, back through primera or forward through segunda,
        /// keeping Numero equal to the node's row. For example, Numero 3 and entering row 7 takes
        /// four forward steps. If the list ends first, Actual becomes null and tracking stops until
        /// InicializaDatos resets it.
        /// </summary>
        private unsafe void dataGridView3_RowEnter (System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if (pp == null || pp->primera == null || Actual == null)
				return;

			while (Actual != null && (Numero != e.RowIndex))
			{
				if (e.RowIndex < Numero)
				{
					Actual = Actual->primera;
					Numero--;
				}
				else
				{
					Actual = Actual->segunda;
					Numero++;
				}
			}
		}

        private unsafe void dataGridView3_ColumnHeaderMouseClick (System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (pp == null || pp->primera == null || Actual == null)
                return;

            int tipo = 0;

            // Maps grid column to the code given to Module1.oae: 0 to 3, 1 to 4, 2 to 0, 3 to 1, 4
            // to 2, 5 to 5. Clicking Coordenada X therefore passes 0.
            switch (e.ColumnIndex)
            {
                case 0: tipo = 3; break;
                case 1: tipo = 4; break;
                case 2: tipo = 0; break;
                case 3: tipo = 1; break;
                case 4: tipo = 2; break;
                case 5: tipo = 5; break;
            }

			// Row count is taken from Module1.nzx before Module1.oae is called, and the grid is
			// rebuilt with that count, which also sets the cursor back to the head.
			int SaveNumeroFilas = Module1.nzx(pp);
			Module1.oae(pp, tipo);

            InicializaDatos(SaveNumeroFilas);
			UpdateDisplayedRows();

			// After sorting, the caret goes to the first row, where InicializaDatos starts the row
			// tracking again.
			dataGridView3.CurrentCell = dataGridView3.Rows[0].Cells[0];
			*modificado = true;
        }

        /// <summary>
        /// A double click on the column header has RowIndex -1, which the unchecked cast turns into
        /// 4294967295 before it is sent with message 2051.
        /// </summary>
        private unsafe void dataGridView3_CellMouseDoubleClick(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            uint parm = (uint)e.RowIndex;
            Module1.SendMessageW((int)Papa->m_hWnd, 2051u, parm, 0);
		}

		/// <summary>
		/// Each menu item sends the same code as its key in OnKeyDown: Marcar 10 like F11, Quitar
		/// marca 11 like F12, Añadir fila 1, Insertar fila 0, Borrar filas 2, Copiar 7, Cortar 5,
		/// Pegar 4, Pegar al final 6.
		/// </summary>
		private unsafe void toolStripMenuItem2_Click(System.Object sender, System.EventArgs e)
		{
			Module1.SendMessageW((int)Papa->m_hWnd, 2050u, 10u, 0);
		}
		private unsafe void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			Module1.SendMessageW((int)Papa->m_hWnd, 2050u, 11u, 0);
		}
		private unsafe void añadirFilatCtrlToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Module1.SendMessageW((int)Papa->m_hWnd, 2050u, 1u, 0);
		}
		private unsafe void insertarFilatInsertToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Module1.SendMessageW((int)Papa->m_hWnd, 2050u, 0u, 0);
		}
		private unsafe void borrarFilastSuprToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Module1.SendMessageW((int)Papa->m_hWnd, 2050u, 2u, 0);
		}
		private unsafe void copiarToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Module1.SendMessageW((int)Papa->m_hWnd, 2050u, 7u, 0);
		}
		private unsafe void cortarToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Module1.SendMessageW((int)Papa->m_hWnd, 2050u, 5u, 0);
		}
		private unsafe void pegarToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Module1.SendMessageW((int)Papa->m_hWnd, 2050u, 4u, 0);
		}
		private unsafe void pegarAlFinalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Module1.SendMessageW((int)Papa->m_hWnd, 2050u, 6u, 0);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// base.Dispose sits in finally so it still runs if releasing the components
				// throws.
				try
				{
					LiberaComponentes();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}
    }
}
