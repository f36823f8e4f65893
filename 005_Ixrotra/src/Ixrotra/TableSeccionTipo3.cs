/*
 * Editable three-column grid of P.K., left and right values whose edit and key events are
 * forwarded to an owning window instead of being handled locally. Delete, Insert and Ctrl+Add, and
 * the matching context-menu items, send message 2056 with codes 1, 2 and 3 through
 * Module1.SendMessageW to the handle read at byte offset 32 of Papa; each finished cell edit sends
 * code 13. teclaPulsada carries the last recognised key from KeyDown to KeyPress. editando holds
 * the column being edited, so Escape and leaving the grid can end an edit by moving the current
 * cell.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixrotra
{
    public class TableSeccionTipo3 : UserControl
    {
    /// <summary>
    /// Code of the last key KeyDown recognised (1 Delete, 2 Insert, 3 Ctrl+Add, 10 Escape, 11
    /// Return), or -1; KeyPress reads it to swallow the matching character.
    /// </summary>
    public int teclaPulsada;
    /// <summary>
    /// Column index of the cell in edit mode, set by CellBeginEdit and reset to -1 by CellEndEdit.
    /// </summary>
    public int editando;
    /// <summary>
    /// Must point to the owner before any edit ends or a forwarding key or menu item is used, since
    /// each of those handlers reads an int at byte offset 32 of it; the constructor leaves it null.
    /// </summary>
    public unsafe CWnd* Papa;
        public DataGridView dataGridView1;
        private DataGridViewTextBoxColumn pk;
        private DataGridViewTextBoxColumn izquierda;
        private DataGridViewTextBoxColumn derecha;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem añadirFilatCtrlToolStripMenuItem;
    private ToolStripMenuItem insertarFilatInsertToolStripMenuItem;
    private ToolStripMenuItem borrarFilastSuprToolStripMenuItem;
        private IContainer components;

        public unsafe TableSeccionTipo3()
        {
            try
            {

                this.Papa = null;
                this.teclaPulsada = -1;
                this.editando = -1;

                this.InitializeComponent();
            }
            catch
            {
                // A failed InitializeComponent disposes the partly built control before
                // rethrowing.
                base.Dispose(true);
                throw;
            }
        }

        private void DisposeComponents()
        {
            IDisposable disposable;
            if (this.components != null)
            {
                disposable = this.components;
                disposable.Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle pkStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle izquierdaStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle derechaStyle = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.pk = new DataGridViewTextBoxColumn();
            this.izquierda = new DataGridViewTextBoxColumn();
            this.derecha = new DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.añadirFilatCtrlToolStripMenuItem = new ToolStripMenuItem();
            this.insertarFilatInsertToolStripMenuItem = new ToolStripMenuItem();
            this.borrarFilastSuprToolStripMenuItem = new ToolStripMenuItem();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            base.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.CausesValidation = false;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Color color = SystemColors.Control;
            columnHeadersStyle.BackColor = color;
            columnHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Color color2 = SystemColors.WindowText;
            columnHeadersStyle.ForeColor = color2;
            Color color3 = SystemColors.Highlight;
            columnHeadersStyle.SelectionBackColor = color3;
            Color color4 = SystemColors.HighlightText;
            columnHeadersStyle.SelectionForeColor = color4;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridViewColumn[] array = new DataGridViewColumn[3];
            array[0] = this.pk;
            array[1] = this.izquierda;
            array[2] = this.derecha;
            this.dataGridView1.Columns.AddRange(array);
            this.dataGridView1.Cursor = Cursors.Hand;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditOnKeystroke;
            Point point = new Point(0, 0);
            this.dataGridView1.Location = point;
            this.dataGridView1.Name = "dataGridView1";
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            Color color5 = SystemColors.Control;
            rowHeadersStyle.BackColor = color5;
            rowHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Color color6 = SystemColors.WindowText;
            rowHeadersStyle.ForeColor = color6;
            Color color7 = SystemColors.Highlight;
            rowHeadersStyle.SelectionBackColor = color7;
            Color color8 = SystemColors.WindowText;
            rowHeadersStyle.SelectionForeColor = color8;
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dataGridView1.RowHeadersWidth = 35;
            this.dataGridView1.RowTemplate.Height = 18;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            Size size = new Size(290, 301);
            this.dataGridView1.Size = size;
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.MouseLeave += new EventHandler(this.dataGridView1_MouseLeave);
            this.dataGridView1.KeyDown += new KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.KeyPress += new KeyPressEventHandler(this.dataGridView1_KeyPress);
            pkStyle.NullValue = "0.000";
            this.pk.DefaultCellStyle = pkStyle;
            this.pk.HeaderText = "Desde P.K.";
            this.pk.MaxInputLength = 15;
            this.pk.Name = "pk";
            this.pk.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.pk.Width = 75;
            izquierdaStyle.NullValue = "0.000";
            this.izquierda.DefaultCellStyle = izquierdaStyle;
            this.izquierda.HeaderText = "Izquierda";
            this.izquierda.MaxInputLength = 15;
            this.izquierda.Name = "izquierda";
            this.izquierda.Width = 75;
            derechaStyle.NullValue = "0.000";
            this.derecha.DefaultCellStyle = derechaStyle;
            this.derecha.HeaderText = "Derecha";
            this.derecha.MaxInputLength = 15;
            this.derecha.Name = "derecha";
            this.derecha.Width = 75;
            ToolStripItem[] toolStripItems = new ToolStripItem[3];
            toolStripItems[0] = this.añadirFilatCtrlToolStripMenuItem;
            toolStripItems[1] = this.insertarFilatInsertToolStripMenuItem;
            toolStripItems[2] = this.borrarFilastSuprToolStripMenuItem;
            this.contextMenuStrip1.Items.AddRange(toolStripItems);
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.ShowItemToolTips = false;
            Size size2 = new Size(173, 70);
            this.contextMenuStrip1.Size = size2;
            this.añadirFilatCtrlToolStripMenuItem.Name = "añadirFilatCtrlToolStripMenuItem";
            this.añadirFilatCtrlToolStripMenuItem.ShortcutKeyDisplayString = "<Ctrl><+>";
            Size size3 = new Size(172, 22);
            this.añadirFilatCtrlToolStripMenuItem.Size = size3;
            this.añadirFilatCtrlToolStripMenuItem.Text = "Añadir fila";
            this.añadirFilatCtrlToolStripMenuItem.Click += new EventHandler(this.añadirFilatCtrlToolStripMenuItem_Click);
            this.insertarFilatInsertToolStripMenuItem.Name = "insertarFilatInsertToolStripMenuItem";
            this.insertarFilatInsertToolStripMenuItem.ShortcutKeyDisplayString = "<Insert>";
            Size size4 = new Size(172, 22);
            this.insertarFilatInsertToolStripMenuItem.Size = size4;
            this.insertarFilatInsertToolStripMenuItem.Text = "Insertar fila";
            this.insertarFilatInsertToolStripMenuItem.Click += new EventHandler(this.insertarFilatInsertToolStripMenuItem_Click);
            this.borrarFilastSuprToolStripMenuItem.Name = "borrarFilastSuprToolStripMenuItem";
            this.borrarFilastSuprToolStripMenuItem.ShortcutKeyDisplayString = "<Supr>";
            Size size5 = new Size(172, 22);
            this.borrarFilastSuprToolStripMenuItem.Size = size5;
            this.borrarFilastSuprToolStripMenuItem.Text = "Borrar filas";
            this.borrarFilastSuprToolStripMenuItem.Click += new EventHandler(this.borrarFilastSuprToolStripMenuItem_Click);
            SizeF sizeF = new SizeF(6f, 13f);
            base.AutoScaleDimensions = sizeF;
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ContextMenuStrip = this.contextMenuStrip1;
            base.Controls.Add(this.dataGridView1);
            base.Name = "TableSeccionTipo3";
            Size size6 = new Size(290, 301);
            base.Size = size6;
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            this.editando = e.ColumnIndex;
        }

        private unsafe void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Code 13 is sent each time a cell leaves edit mode, before editando is cleared.
            Module1.SendMessageW(*(int*)((byte*)this.Papa + 32), 2056u, 13u, 0);
            this.editando = -1;
        }

        private unsafe void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            int rowIndex;
            // With no rows CurrentCell is null, so both indices fall back to 0.
            if (this.dataGridView1.RowCount != 0)
            {
                rowIndex = this.dataGridView1.CurrentCell.RowIndex;
            }
            else
            {
                rowIndex = 0;
            }
            int columnIndex;
            if (this.dataGridView1.RowCount != 0)
            {
                columnIndex = this.dataGridView1.CurrentCell.ColumnIndex;
            }
            else
            {
                columnIndex = 0;
            }
            this.teclaPulsada = -1;
            if (e.KeyCode == Keys.Escape)
            {
                // Escape during an edit moves to column 1 when column 0 is being edited, otherwise
                // to column 0, in the same row; changing CurrentCell ends the edit.
                if (this.editando >= 0)
                {
                    int otherColumn;
                    if (this.editando == 0)
                    {
                        otherColumn = 1;
                    }
                    else
                    {
                        otherColumn = 0;
                    }
                    this.dataGridView1.CurrentCell = this.dataGridView1.Rows[rowIndex].Cells[otherColumn];
                }
                // Codes 10 and 11 are only stored for KeyPress; no message is sent for Escape or
                // Return.
                this.teclaPulsada = 10;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (this.dataGridView1.RowCount != 0)
                {
                    // Re-selects the current cell and marks Enter handled, so the grid skips its
                    // default move to the next row.
                    this.dataGridView1.CurrentCell = this.dataGridView1.Rows[rowIndex].Cells[columnIndex];
                    this.teclaPulsada = 11;
                    e.Handled = true;
                }
            }
            else
            {
                // Delete and Insert count only without modifiers, while Ctrl+Add also matches with
                // Alt or Shift held.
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
                // Only recognised keys are marked handled and forwarded; any other key keeps the
                // grid's default behaviour.
                e.Handled = (this.teclaPulsada != -1);
                if (this.teclaPulsada != -1)
                {
                    uint tecla = (uint)this.teclaPulsada;
                    Module1.SendMessageW(*(int*)((byte*)this.Papa + 32), 2056u, tecla, 0);
                }
            }
        }

        private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Suppresses the character of a key already acted on in KeyDown, so it does not also
            // type into the cell.
            e.Handled = (this.teclaPulsada != -1);
        }

        private void dataGridView1_MouseLeave(object sender, EventArgs e)
        {
            // Mono raises MouseLeave when the cell's edit box appears under the pointer: act only once it has left the grid.
            if (this.dataGridView1.CurrentCell == null || this.dataGridView1.ClientRectangle.Contains(this.dataGridView1.PointToClient(Control.MousePosition)))
            {
                return;
            }
            int rowIndex = this.dataGridView1.CurrentCell.RowIndex;
            // Same end-edit step as Escape: the current cell jumps to the other of columns 0 and 1
            // in this row.
            if (this.editando >= 0)
            {
                int otherColumn;
                if (this.editando == 0)
                {
                    otherColumn = 1;
                }
                else
                {
                    otherColumn = 0;
                }
                this.dataGridView1.CurrentCell = this.dataGridView1.Rows[rowIndex].Cells[otherColumn];
            }
        }

        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Row numbers are padded with zeros to the digit count of RowCount (9 rows gives "3",
            // 10 rows gives "03").
            int number = e.RowIndex + 1;
            string rowNumber = number.ToString();
            while (rowNumber.Length < this.dataGridView1.RowCount.ToString().Length)
            {
                rowNumber = "0" + rowNumber;
            }
            SizeF sizeF = e.Graphics.MeasureString(rowNumber, this.dataGridView1.Font);
            // The header grows to text width plus 10 pixels when too narrow and is never shrunk.
            if (this.dataGridView1.RowHeadersWidth < (int)(sizeF.Width + 10.0))
            {
                this.dataGridView1.RowHeadersWidth = (int)(sizeF.Width + 10.0);
            }
            SolidBrush solidBrush;
            if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
            {
                solidBrush = new SolidBrush(this.dataGridView1.RowHeadersDefaultCellStyle.SelectionForeColor);
            }
            else
            {
                solidBrush = new SolidBrush(this.dataGridView1.RowHeadersDefaultCellStyle.ForeColor);
            }
            Point location = e.RowBounds.Location;
            e.Graphics.DrawString(rowNumber, this.dataGridView1.RowHeadersDefaultCellStyle.Font, solidBrush, (float)(e.RowBounds.Location.X + 15), (float)location.Y + ((float)e.RowBounds.Height - sizeF.Height) / 2f);
        }

        private unsafe void añadirFilatCtrlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Menu counterpart of Ctrl+Add: sends code 3 exactly as the key does.
            Module1.SendMessageW(*(int*)((byte*)this.Papa + 32), 2056u, 3u, 0);
        }

        private unsafe void insertarFilatInsertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Menu counterpart of Insert: sends code 2.
            Module1.SendMessageW(*(int*)((byte*)this.Papa + 32), 2056u, 2u, 0);
        }

        private unsafe void borrarFilastSuprToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Menu counterpart of Delete: sends code 1.
            Module1.SendMessageW(*(int*)((byte*)this.Papa + 32), 2056u, 1u, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    // base.Dispose runs in finally, so the control is released even if disposing
                    // the components throws.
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
