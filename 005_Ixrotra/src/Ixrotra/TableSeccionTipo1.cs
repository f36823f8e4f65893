/*
 * Builds a fixed-size, read-only section table: a maroon title label above a grid with four text
 * columns for Desmonte and Terraplén values and an Ancho check column. The grid and label are
 * public, so the owner fills the rows and sets the title. Users cannot add, delete, sort or resize
 * anything, and clipboard copy is disabled. The only runtime behaviour is row-header painting,
 * which numbers each row after the grid draws it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixrotra
{
    public class TableSeccionTipo1 : UserControl
    {
    public DataGridView dataGridView1;
    private DataGridViewTextBoxColumn hDes;
        private DataGridViewTextBoxColumn vDes;
    private DataGridViewTextBoxColumn hTer;
        private DataGridViewTextBoxColumn vTer;
        private DataGridViewCheckBoxColumn ancho;
    public Label label1;
        private Container components;

        public TableSeccionTipo1()
        {
            try
            {
                this.InitializeComponent();
            }
            catch
            {
                // If InitializeComponent throws, the half-built control is disposed before the
                // exception is rethrown.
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
            System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = null;

            this.dataGridView1 = new DataGridView();
            this.hDes = new DataGridViewTextBoxColumn();
            this.vDes = new DataGridViewTextBoxColumn();
            this.hTer = new DataGridViewTextBoxColumn();
            this.vTer = new DataGridViewTextBoxColumn();
            this.ancho = new DataGridViewCheckBoxColumn();
            this.label1 = new Label();
            columnHeadersStyle = new DataGridViewCellStyle();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            base.SuspendLayout();
            this.dataGridView1.AccessibleRole = AccessibleRole.None;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dataGridView1.CausesValidation = false;
            this.dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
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
            DataGridViewColumn[] array = new DataGridViewColumn[5];
            array[0] = this.hDes;
            array[1] = this.vDes;
            array[2] = this.hTer;
            array[3] = this.vTer;
            array[4] = this.ancho;
            this.dataGridView1.Columns.AddRange(array);
            this.dataGridView1.EditMode = DataGridViewEditMode.EditOnKeystroke;
            Point point = new Point(0, 26);
            this.dataGridView1.Location = point;
            Padding padding = new Padding(0);
            this.dataGridView1.Margin = padding;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 18;
            this.dataGridView1.ScrollBars = ScrollBars.Vertical;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            Size size = new Size(400, 127);
            this.dataGridView1.Size = size;
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.hDes.HeaderText = "H.Desmonte";
            this.hDes.Name = "hDes";
            this.hDes.ReadOnly = true;
            this.hDes.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.hDes.Width = 75;
            this.vDes.HeaderText = "V.Desmonte";
            this.vDes.Name = "vDes";
            this.vDes.ReadOnly = true;
            this.vDes.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.vDes.Width = 75;
            this.hTer.HeaderText = "H.Terraplén";
            this.hTer.Name = "hTer";
            this.hTer.ReadOnly = true;
            this.hTer.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.hTer.Width = 75;
            this.vTer.HeaderText = "V.Terraplén";
            this.vTer.Name = "vTer";
            this.vTer.ReadOnly = true;
            this.vTer.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.vTer.Width = 75;
            this.ancho.FalseValue = "False";
            this.ancho.HeaderText = "Ancho";
            this.ancho.Name = "ancho";
            this.ancho.ReadOnly = true;
            this.ancho.Resizable = DataGridViewTriState.True;
            this.ancho.TrueValue = "True";
            this.ancho.Width = 45;
            this.label1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            Color color5 = SystemColors.Control;
            this.label1.BackColor = color5;
            this.label1.CausesValidation = false;
            this.label1.Font = new Font("Times New Roman", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Color color6 = Color.Maroon;
            this.label1.ForeColor = color6;
            Point point2 = new Point(0, 0);
            this.label1.Location = point2;
            Padding padding2 = new Padding(0);
            this.label1.Margin = padding2;
            this.label1.Name = "label1";
            Size size2 = new Size(400, 25);
            this.label1.Size = size2;
            this.label1.TabIndex = 2;
            this.label1.Text = "1. Cuneta";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            SizeF sizeF = new SizeF(6f, 13f);
            base.AutoScaleDimensions = sizeF;
            base.AutoScaleMode = AutoScaleMode.Font;
            base.AutoValidate = AutoValidate.Disable;
            Color color7 = SystemColors.Control;
            this.BackColor = color7;
            this.BackgroundImageLayout = ImageLayout.None;
            this.CausesValidation = false;
            base.Controls.Add(this.label1);
            base.Controls.Add(this.dataGridView1);
            base.Name = "TableSeccionTipo1";
            Size size3 = new Size(400, 153);
            base.Size = size3;
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            base.ResumeLayout(false);
        }

        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Row numbers are 1-based and left-padded with zeros to the digit count of RowCount;
            // with 120 rows, row index 4 shows as 005.
            int number = e.RowIndex + 1;
            string rowNumber = number.ToString();
            while (rowNumber.Length < this.dataGridView1.RowCount.ToString().Length)
            {
                rowNumber = "0" + rowNumber;
            }
            SizeF sizeF = e.Graphics.MeasureString(rowNumber, this.dataGridView1.Font);
            // The row header only ever grows: it is widened to text width plus 20 pixels when too
            // narrow, never shrunk.
            if (this.dataGridView1.RowHeadersWidth < (int)(sizeF.Width + 20.0))
            {
                this.dataGridView1.RowHeadersWidth = (int)(sizeF.Width + 20.0);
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
            // Text starts 15 pixels in and is centred vertically; an 18-pixel row with 13-pixel
            // text gets a 2.5-pixel top offset.
            e.Graphics.DrawString(rowNumber, this.dataGridView1.RowHeadersDefaultCellStyle.Font, solidBrush, (float)(e.RowBounds.Location.X + 15), (float)location.Y + ((float)e.RowBounds.Height - sizeF.Height) / 2f);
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
