/*
 * A three-column editable grid (parcel, surface, percent) that reports editing activity to a
 * native parent window. Papa must point at that parent before any cell is entered, because the
 * CellEnter and CellEndEdit handlers read an int handle at offset 32 of it and send message 2035
 * to that handle, with 0 on entering a cell and 13 after an edit. editando records which column is
 * being edited. When the pointer leaves the grid, the MouseLeave handler uses it to move to the
 * other column, which ends the edit. Row headers are painted with zero-padded row numbers.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;




namespace areas
{
    public class TableDividir : UserControl
    {
        /// <summary>
        /// Holds the column index of the cell being edited, or -1 when no cell is being edited; it
        /// is set in CellBeginEdit and reset in CellEndEdit.
        /// </summary>
        public int editando;

        /// <summary>
        /// Pointer to the native parent window; it is null after construction until the host
        /// assigns it.
        /// </summary>
        public unsafe CWnd* Papa;

        public DataGridView dataGridView1;

        private DataGridViewTextBoxColumn cparcela;

        private DataGridViewTextBoxColumn csuperficie;

        private DataGridViewTextBoxColumn cporciento;

        private Container components;

        public unsafe TableDividir()
        {
            bool flag = false;
            try
            {
                Papa = null;
                editando = -1;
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
                this.cparcela = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.csuperficie = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.cporciento = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
                this.dataGridView1.Columns.AddRange(new DataGridViewColumn[3]
                {
                    this.cparcela,
                    this.csuperficie,
                    this.cporciento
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
                DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
                dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dataGridViewCellStyle3.BackColor = Color.Red;
                dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
                dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
                dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
                dataGridViewCellStyle3.SelectionForeColor = SystemColors.WindowText;
                dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
                this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
                this.dataGridView1.RowHeadersWidth = 35;
                this.dataGridView1.RowTemplate.Height = 18;
                this.dataGridView1.RowTemplate.Resizable = DataGridViewTriState.True;
                this.dataGridView1.ShowCellErrors = false;
                this.dataGridView1.ShowCellToolTips = false;
                this.dataGridView1.ShowEditingIcon = false;
                this.dataGridView1.ShowRowErrors = false;
                this.dataGridView1.Size = new Size(295, 163);
                this.dataGridView1.TabIndex = 3;
                this.dataGridView1.CellBeginEdit += dataGridView1_CellBeginEdit;
                this.dataGridView1.RowEnter += dataGridView1_RowEnter;
                this.dataGridView1.RowPostPaint += dataGridView1_RowPostPaint;
                this.dataGridView1.CellEndEdit += dataGridView1_CellEndEdit;
                this.dataGridView1.MouseLeave += dataGridView1_MouseLeave;
                this.dataGridView1.CellEnter += dataGridView1_CellEnter;
                DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
                dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.TopLeft;
                dataGridViewCellStyle4.BackColor = Color.Silver;
                dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
                dataGridViewCellStyle4.ForeColor = Color.FromArgb(0, 0, 192);
                dataGridViewCellStyle4.NullValue = "0";
                this.cparcela.DefaultCellStyle = dataGridViewCellStyle4;
                this.cparcela.FillWeight = 80f;
                this.cparcela.Frozen = true;
                this.cparcela.HeaderText = "Parcela";
                this.cparcela.MaxInputLength = 24;
                this.cparcela.Name = "cparcela";
                this.cparcela.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.cparcela.Width = 110;
                DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
                dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridViewCellStyle5.BackColor = Color.White;
                this.csuperficie.DefaultCellStyle = dataGridViewCellStyle5;
                this.csuperficie.HeaderText = "Superficie";
                this.csuperficie.MaxInputLength = 25;
                this.csuperficie.Name = "csuperficie";
                this.csuperficie.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.csuperficie.Width = 85;
                DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
                dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridViewCellStyle6.BackColor = Color.White;
                this.cporciento.DefaultCellStyle = dataGridViewCellStyle6;
                this.cporciento.HeaderText = "%";
                this.cporciento.MaxInputLength = 16;
                this.cporciento.Name = "cporciento";
                this.cporciento.Resizable = DataGridViewTriState.True;
                this.cporciento.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.cporciento.Width = 45;
                base.AutoScaleDimensions = new SizeF(6f, 13f);
                base.AutoScaleMode = AutoScaleMode.Font;
                base.Controls.Add(this.dataGridView1);
                base.Name = "TableDividir";
                base.Size = new Size(295, 163);
                ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
                base.ResumeLayout(false);
            }
        }

        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            this.editando = e.ColumnIndex;
        }

        private unsafe void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The parent is notified first, and then editando is cleared so a later MouseLeave
            // does not move the current cell.
            Module1.SendMessageW(*(int*)((nint)(void*)Papa + 32), 2035u, 13u, 0);
            this.editando = -1;
        }

        private void dataGridView1_MouseLeave(object sender, EventArgs e)
        {
            // Mono raises MouseLeave when the cell's edit box appears under the pointer: act only once it has left the grid.
            if (dataGridView1.CurrentCell != null && !dataGridView1.ClientRectangle.Contains(dataGridView1.PointToClient(Control.MousePosition)))
            {
                int rowIndex = dataGridView1.CurrentCell.RowIndex;
                int editando = this.editando;
                if (editando >= 0)
                {
                    // Switches to the other column in the same row: editing column 0 moves to
                    // column 1, and editing column 1 or 2 moves to column 0.
                    int num = ((editando == 0) ? 1 : 0);
                    dataGridView1.CurrentCell = dataGridView1.Rows[rowIndex].Cells[num];
                }
            }
        }

        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Row numbers are 1-based and padded on the left with zeros to the digit count of
            // RowCount; for example, row index 4 of 120 rows prints 005.
            string str = checked(e.RowIndex + 1).ToString();
            while (str.Length < dataGridView1.RowCount.ToString().Length)
            {
                str = "0" + str;
            }
            SizeF sizeF = e.Graphics.MeasureString(str, dataGridView1.Font);
            // The header only ever widens, to the text width plus 10 pixels, so it never shrinks
            // when rows are removed.
            if (dataGridView1.RowHeadersWidth < (int)(sizeF.Width + 10.0))
            {
                dataGridView1.RowHeadersWidth = (int)(sizeF.Width + 10.0);
            }
            SolidBrush solidBrush = (((e.State & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected) ? new SolidBrush(dataGridView1.RowHeadersDefaultCellStyle.ForeColor) : new SolidBrush(dataGridView1.RowHeadersDefaultCellStyle.SelectionForeColor));
            Rectangle rowBounds = e.RowBounds;
            Point location = rowBounds.Location;
            Rectangle rowBounds2 = e.RowBounds;
            Rectangle rowBounds3 = e.RowBounds;
            Point location2 = rowBounds3.Location;
            float height = rowBounds2.Height;
            // Centres the text vertically: an 18-pixel row with 13-pixel text gives an offset of
            // 2.5, and the text is drawn 15 pixels in from the row's left edge.
            double num = (height - sizeF.Height) * 0.5;
            e.Graphics.DrawString(str, dataGridView1.RowHeadersDefaultCellStyle.Font, solidBrush, (float)(location2.X + 15), (float)((float)location.Y + num));
        }

        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private unsafe void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            Module1.SendMessageW(*(int*)((nint)(void*)Papa + 32), 2035u, 0u, 0);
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
