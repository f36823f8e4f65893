/*
 * A WinForms control that holds a two-column grid of "Radio" and "Peralte" values and passes row
 * commands to a native window through Module1.SendMessageW, with message number 2057 and a command
 * code as the third argument. KeyDown maps keys to codes in teclaPulsada, sends the row commands,
 * and leaves the code set so KeyPress can swallow the matching character. CellBeginEdit and
 * CellEndEdit track the edited column in editando, so Escape and MouseLeave can end an edit by
 * moving the current cell to the other column. Each send reads the target handle as the int at
 * byte offset 32 of the structure Papa points to, so Papa has to point at a valid structure before
 * any edit ends, key is handled or menu item is clicked.
 */
namespace Ixrotra
{
    using Microsoft.VisualC;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Windows.Forms;

    public class TableSeccionTipo4 : UserControl
    {
        /// <summary>
        /// Key code set by the last KeyDown: -1 for none, 1 Delete, 2 Insert, 3 Ctrl+Add, 10
        /// Escape, 11 Return.
        /// </summary>
        public int teclaPulsada;
        /// <summary>
        /// Column index of the cell being edited, or -1 when no edit is open.
        /// </summary>
        public int editando;
        /// <summary>
        /// The int at byte offset 32 of this structure is the window handle every command is sent
        /// to.
        /// </summary>
        public unsafe CWnd* Papa;
        public DataGridView dataGridView1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem añadirFilatCtrlToolStripMenuItem;
        private ToolStripMenuItem insertarFilatInsertToolStripMenuItem;
        private ToolStripMenuItem borrarFilastSuprToolStripMenuItem;
        private DataGridViewTextBoxColumn radio;
        private DataGridViewTextBoxColumn peralte;
        private IContainer components;

        public unsafe TableSeccionTipo4()
        {
            // Stays false if InitializeComponent throws, so the finally block disposes the partly
            // built control.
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
            if (this.components != null)
            {
                IDisposable disposable;
                if ((disposable = this.components) != null)
                {
                    disposable.Dispose();
                }
            }
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = null;
            DataGridViewCellStyle dataGridViewCellStyle3 = null;
            ToolStripItem[] items;
            DataGridViewColumn[] columns;
            DataGridViewCellStyle dataGridViewCellStyle2;
            DataGridViewCellStyle dataGridViewCellStyle4;
            checked
            {
                this.components = new Container();
                dataGridViewCellStyle1 = new DataGridViewCellStyle();
                dataGridViewCellStyle3 = new DataGridViewCellStyle();
                dataGridViewCellStyle2 = new DataGridViewCellStyle();
                dataGridViewCellStyle4 = new DataGridViewCellStyle();
                this.dataGridView1 = new DataGridView();
                this.radio = new DataGridViewTextBoxColumn();
                this.peralte = new DataGridViewTextBoxColumn();
                this.contextMenuStrip1 = new ContextMenuStrip(this.components);
                this.añadirFilatCtrlToolStripMenuItem = new ToolStripMenuItem();
                this.insertarFilatInsertToolStripMenuItem = new ToolStripMenuItem();
                this.borrarFilastSuprToolStripMenuItem = new ToolStripMenuItem();
                ((ISupportInitialize)this.dataGridView1).BeginInit();
                this.contextMenuStrip1.SuspendLayout();
                base.SuspendLayout();
                this.dataGridView1.AllowUserToAddRows = false;
                this.dataGridView1.AllowUserToDeleteRows = false;
                this.dataGridView1.CausesValidation = false;
                dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridViewCellStyle1.BackColor = SystemColors.Control;
                dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
                dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
                dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
                dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
                dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
                this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
                this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                DataGridViewColumn[] columns2 = new DataGridViewColumn[2];
                columns = columns2;
                columns2[0] = this.radio;
                columns[1] = this.peralte;
                this.dataGridView1.Columns.AddRange(columns);
                this.dataGridView1.Cursor = Cursors.Hand;
                this.dataGridView1.EditMode = DataGridViewEditMode.EditOnKeystroke;
                this.dataGridView1.Location = new Point(0, 0);
                this.dataGridView1.Name = "dataGridView1";
                dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dataGridViewCellStyle3.BackColor = SystemColors.Control;
                dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
                dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
                dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
                dataGridViewCellStyle3.SelectionForeColor = SystemColors.WindowText;
                dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
                this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
                this.dataGridView1.RowTemplate.Height = 18;
                this.dataGridView1.ShowCellErrors = false;
                this.dataGridView1.ShowCellToolTips = false;
                this.dataGridView1.ShowEditingIcon = false;
                this.dataGridView1.ShowRowErrors = false;
                this.dataGridView1.Size = new Size(225, 309);
                this.dataGridView1.TabIndex = 0;
                this.dataGridView1.CellBeginEdit += dataGridView1_CellBeginEdit;
                this.dataGridView1.RowPostPaint += dataGridView1_RowPostPaint;
                this.dataGridView1.CellEndEdit += dataGridView1_CellEndEdit;
                this.dataGridView1.MouseLeave += dataGridView1_MouseLeave;
                this.dataGridView1.KeyDown += dataGridView1_KeyDown;
                this.dataGridView1.KeyPress += dataGridView1_KeyPress;
                dataGridViewCellStyle2.NullValue = "0.000";
                this.radio.DefaultCellStyle = dataGridViewCellStyle2;
                this.radio.HeaderText = "Radio";
                this.radio.MaxInputLength = 15;
                this.radio.Name = "radio";
                this.radio.Width = 80;
                dataGridViewCellStyle4.NullValue = "0.000";
                this.peralte.DefaultCellStyle = dataGridViewCellStyle4;
                this.peralte.HeaderText = "Peralte";
                this.peralte.MaxInputLength = 15;
                this.peralte.Name = "peralte";
                this.peralte.Width = 80;
                ToolStripItem[] items2 = new ToolStripItem[3];
                items = items2;
                items2[0] = this.añadirFilatCtrlToolStripMenuItem;
                items[1] = this.insertarFilatInsertToolStripMenuItem;
                items[2] = this.borrarFilastSuprToolStripMenuItem;
                this.contextMenuStrip1.Items.AddRange(items);
                this.contextMenuStrip1.Name = "contextMenuStrip1";
                this.contextMenuStrip1.ShowImageMargin = false;
                this.contextMenuStrip1.ShowItemToolTips = false;
                this.contextMenuStrip1.Size = new Size(173, 70);
                this.añadirFilatCtrlToolStripMenuItem.Name = "añadirFilatCtrlToolStripMenuItem";
                this.añadirFilatCtrlToolStripMenuItem.ShortcutKeyDisplayString = "<Ctrl><+>";
                this.añadirFilatCtrlToolStripMenuItem.Size = new Size(172, 22);
                this.añadirFilatCtrlToolStripMenuItem.Text = "Añadir fila";
                this.añadirFilatCtrlToolStripMenuItem.Click += añadirFilatCtrlToolStripMenuItem_Click;
                this.insertarFilatInsertToolStripMenuItem.Name = "insertarFilatInsertToolStripMenuItem";
                this.insertarFilatInsertToolStripMenuItem.ShortcutKeyDisplayString = "<Insert>";
                this.insertarFilatInsertToolStripMenuItem.Size = new Size(172, 22);
                this.insertarFilatInsertToolStripMenuItem.Text = "Insertar fila";
                this.insertarFilatInsertToolStripMenuItem.Click += insertarFilatInsertToolStripMenuItem_Click;
                this.borrarFilastSuprToolStripMenuItem.Name = "borrarFilastSuprToolStripMenuItem";
                this.borrarFilastSuprToolStripMenuItem.ShortcutKeyDisplayString = "<Supr>";
                this.borrarFilastSuprToolStripMenuItem.Size = new Size(172, 22);
                this.borrarFilastSuprToolStripMenuItem.Text = "Borrar filas";
                this.borrarFilastSuprToolStripMenuItem.Click += borrarFilastSuprToolStripMenuItem_Click;
                base.AutoScaleDimensions = new SizeF(6f, 13f);
                base.AutoScaleMode = AutoScaleMode.Font;
                base.ContextMenuStrip = this.contextMenuStrip1;
                base.Controls.Add(this.dataGridView1);
                base.Name = "TableSeccionTipo4";
                base.Size = new Size(225, 309);
                ((ISupportInitialize)this.dataGridView1).EndInit();
                this.contextMenuStrip1.ResumeLayout(false);
                base.ResumeLayout(false);
            }
        }

        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            this.editando = e.ColumnIndex;
        }

        private unsafe void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Code 13 reports the end of an edit, and editando then returns to -1 so later Escape
            // or MouseLeave handling does nothing.
            Module1.SendMessageW(*(int*)((byte*)this.Papa + 32), 2057u, 13u, 0);
            this.editando = -1;
        }

        private unsafe void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // With no rows the current cell is not read and row and column fall back to 0.
            int num = (this.dataGridView1.RowCount == 0) ? 0 : this.dataGridView1.CurrentCell.RowIndex;
            int num2 = num;
            int num3 = (this.dataGridView1.RowCount == 0) ? 0 : this.dataGridView1.CurrentCell.ColumnIndex;
            int num4 = num3;
            this.teclaPulsada = -1;
            if (e.KeyCode == Keys.Escape)
            {
                if (this.editando >= 0)
                {
                    // Moving the current cell to the other column (0 to 1, anything else to 0)
                    // ends the open edit.
                    this.dataGridView1.CurrentCell = this.dataGridView1.Rows[num2].Cells[checked((this.editando != 0) ? 0 : 1)];
                }
                // Code 10 is not sent; it only makes KeyPress swallow the Escape character.
                this.teclaPulsada = 10;
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                if (this.dataGridView1.RowCount == 0)
                {
                    return;
                }
                // Reassigns the cell already current and records 11 so KeyPress swallows Enter;
                // code 11 is not sent.
                this.dataGridView1.CurrentCell = this.dataGridView1.Rows[num2].Cells[num4];
                this.teclaPulsada = 11;
                e.Handled = true;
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
                // Keys.Add is the numeric keypad plus, so Ctrl with that key is code 3.
                if (e.KeyCode == Keys.Add && e.Control)
                {
                    this.teclaPulsada = 3;
                }
                // Only keys that set a code are marked handled; all other keys reach the grid as
                // usual.
                e.Handled = (this.teclaPulsada != -1);
                if (this.teclaPulsada != -1)
                {
                    Module1.SendMessageW(*(int*)((byte*)this.Papa + 32), 2057u, checked((uint)this.teclaPulsada), 0);
                }
            }
        }

        private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Relies on KeyDown having run first for the same keystroke.
            e.Handled = (this.teclaPulsada != -1);
        }

        private void dataGridView1_MouseLeave(object sender, EventArgs e)
        {
            // Mono raises MouseLeave when the cell's edit box appears under the pointer: act only once it has left the grid.
            if (this.dataGridView1.CurrentCell == null || this.dataGridView1.ClientRectangle.Contains(this.dataGridView1.PointToClient(Control.MousePosition)))
            {
                return;
            }
            // Same column swap as Escape, so leaving the grid ends an open edit.
            int rowIndex = this.dataGridView1.CurrentCell.RowIndex;
            if (this.editando >= 0)
            {
                this.dataGridView1.CurrentCell = this.dataGridView1.Rows[rowIndex].Cells[checked((this.editando != 0) ? 0 : 1)];
            }
        }

        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Numbers are 1-based and zero-padded to the digit count of RowCount; with 120 rows,
            // row index 4 is drawn as "005".
            string text = checked(e.RowIndex + 1).ToString();
            checked
            {
                while (text.Length < this.dataGridView1.RowCount.ToString().Length)
                {
                    text = "0" + text;
                }
                SizeF sizeF = e.Graphics.MeasureString(text, this.dataGridView1.Font);
                // The header width only ever grows, to the text width plus 10 pixels.
                if (this.dataGridView1.RowHeadersWidth < (int)((double)sizeF.Width + 10.0))
                {
                    this.dataGridView1.RowHeadersWidth = (int)((double)sizeF.Width + 10.0);
                }
                SolidBrush brush;
                if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                {
                    brush = new SolidBrush(this.dataGridView1.RowHeadersDefaultCellStyle.SelectionForeColor);
                }
                else
                {
                    brush = new SolidBrush(this.dataGridView1.RowHeadersDefaultCellStyle.ForeColor);
                }
                SolidBrush brush2 = brush;
                Point location = e.RowBounds.Location;
                int height = e.RowBounds.Height;
                Rectangle rowBounds2 = e.RowBounds;
                Point location2 = rowBounds2.Location;
                // Drawn 15 pixels from the row's left edge and centered vertically by subtracting
                // the text height from the row height and halving it.
                e.Graphics.DrawString(text, this.dataGridView1.RowHeadersDefaultCellStyle.Font, brush2,
                    (float)(location2.X + 15), (float)((float)location.Y + ((double)(float)height - (double)sizeF.Height) / 2.0));
            }
        }

        private unsafe void añadirFilatCtrlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 3 is the same command as Ctrl+Add in KeyDown.
            Module1.SendMessageW(*(int*)((byte*)this.Papa + 32), 2057u, 3u, 0);
        }

        private unsafe void insertarFilatInsertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 2 is the same command as Insert in KeyDown.
            Module1.SendMessageW(*(int*)((byte*)this.Papa + 32), 2057u, 2u, 0);
        }

        private unsafe void borrarFilastSuprToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 1 is the same command as Delete in KeyDown.
            Module1.SendMessageW(*(int*)((byte*)this.Papa + 32), 2057u, 1u, 0);
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The managed components are released only when disposing is true, and the base
            // dispose runs even if that release throws.
            if (disposing)
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
