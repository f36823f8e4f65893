/*
 * A read-only WinForms grid control that shows a table of alignment elements, one per row, in
 * fifteen fixed columns, and paints zero-padded row numbers in the row headers. Entering any cell
 * sends message 2060 with wParam 9 to a native window whose handle comes from the Papa pointer, so
 * the host must assign Papa before the grid can take focus.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Transversales
{
    public class TablePlanta : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Null until the host assigns it; the cell-enter handler reads an int window handle at
        /// byte offset 32 of the structure it points to.
        /// </summary>
        public unsafe CWnd* Papa;
        // Column being edited, -1 when none (read by 005's handlers, as on TableLongitudinal).
        public int editando = -1;
        /// <summary>
        /// Public so other code can fill rows and read cells; users cannot add or delete rows, and
        /// every column is read-only.
        /// </summary>
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cpk;
        private System.Windows.Forms.DataGridViewComboBoxColumn ctipo;
        private System.Windows.Forms.DataGridViewComboBoxColumn celemento;
        private System.Windows.Forms.DataGridViewTextBoxColumn cradio;
        private System.Windows.Forms.DataGridViewTextBoxColumn cparametro;
        private System.Windows.Forms.DataGridViewTextBoxColumn clongitud;
        private System.Windows.Forms.DataGridViewTextBoxColumn cxinicial;
        private System.Windows.Forms.DataGridViewTextBoxColumn cyinicial;
        private System.Windows.Forms.DataGridViewTextBoxColumn cxfinal;
        private System.Windows.Forms.DataGridViewTextBoxColumn cyfinal;
        private System.Windows.Forms.DataGridViewTextBoxColumn cxcentro;
        private System.Windows.Forms.DataGridViewTextBoxColumn cycentro;
        private System.Windows.Forms.DataGridViewTextBoxColumn cLongitud1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cLongitud2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cLongitud3;

        private System.ComponentModel.Container components;

        /// <summary>
        /// Casts the IntPtr and UIntPtr arguments to the int and uint parameters that
        /// Win32.SendMessageW takes.
        /// </summary>
        private static IntPtr SendMessageW(IntPtr hWnd, uint msg, UIntPtr wParam, IntPtr lParam) => (IntPtr)Win32.SendMessageW((int)hWnd, msg, (uint)wParam, lParam);

        public unsafe TablePlanta()
        {
            this.Papa = null;
            InitializeComponent();
        }

        /// <summary>
        /// Columns are added in array order, so a column's index is its slot here; the last three
        /// columns start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = (new System.Windows.Forms.DataGridView());
            this.cpk = (new System.Windows.Forms.DataGridViewTextBoxColumn());
            this.ctipo = (new System.Windows.Forms.DataGridViewComboBoxColumn());
            this.celemento = (new System.Windows.Forms.DataGridViewComboBoxColumn());
            this.cradio = (new System.Windows.Forms.DataGridViewTextBoxColumn());
            this.cparametro = (new System.Windows.Forms.DataGridViewTextBoxColumn());
            this.clongitud = (new System.Windows.Forms.DataGridViewTextBoxColumn());
            this.cxinicial = (new System.Windows.Forms.DataGridViewTextBoxColumn());
            this.cyinicial = (new System.Windows.Forms.DataGridViewTextBoxColumn());
            this.cxfinal = (new System.Windows.Forms.DataGridViewTextBoxColumn());
            this.cyfinal = (new System.Windows.Forms.DataGridViewTextBoxColumn());
            this.cxcentro = (new System.Windows.Forms.DataGridViewTextBoxColumn());
            this.cycentro = (new System.Windows.Forms.DataGridViewTextBoxColumn());
            this.cLongitud1 = (new System.Windows.Forms.DataGridViewTextBoxColumn());
            this.cLongitud2 = (new System.Windows.Forms.DataGridViewTextBoxColumn());
            this.cLongitud3 = (new System.Windows.Forms.DataGridViewTextBoxColumn());
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            //
            //dataGridView1
            //
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            System.Windows.Forms.DataGridViewCellStyle columnHeadersCellStyle = (new System.Windows.Forms.DataGridViewCellStyle());
            columnHeadersCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            columnHeadersCellStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeadersCellStyle.Font = (new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            columnHeadersCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeadersCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeadersCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            columnHeadersCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            System.Windows.Forms.DataGridViewColumn[] columns = new System.Windows.Forms.DataGridViewColumn[15];
            columns[0] = this.cpk;
            columns[1] = this.ctipo;
            columns[2] = this.celemento;
            columns[3] = this.cradio;
            columns[4] = this.cparametro;
            columns[5] = this.clongitud;
            columns[6] = this.cxinicial;
            columns[7] = this.cyinicial;
            columns[8] = this.cxfinal;
            columns[9] = this.cyfinal;
            columns[10] = this.cxcentro;
            columns[11] = this.cycentro;
            columns[12] = this.cLongitud1;
            columns[13] = this.cLongitud2;
            columns[14] = this.cLongitud3;
            System.Windows.Forms.DataGridViewColumn[] columnRange = columns;
            this.dataGridView1.Columns.AddRange(columnRange);
            this.dataGridView1.Cursor = System.Windows.Forms.Cursors.Hand;
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = (new System.Windows.Forms.DataGridViewCellStyle());
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = (new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = defaultCellStyle;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView1.Location = (new System.Drawing.Point(0, 0));
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            System.Windows.Forms.DataGridViewCellStyle rowHeadersCellStyle = (new System.Windows.Forms.DataGridViewCellStyle());
            rowHeadersCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeadersCellStyle.BackColor = System.Drawing.Color.LightSalmon;
            rowHeadersCellStyle.Font = (new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            rowHeadersCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeadersCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeadersCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            rowHeadersCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = rowHeadersCellStyle;
            this.dataGridView1.RowTemplate.Height = 18;
            this.dataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.Size = (new System.Drawing.Size(1012, 226));
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            //
            //cpk
            //
            System.Windows.Forms.DataGridViewCellStyle cpkCellStyle = (new System.Windows.Forms.DataGridViewCellStyle());
            cpkCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            cpkCellStyle.BackColor = System.Drawing.Color.Silver;
            cpkCellStyle.Font = (new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            cpkCellStyle.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.cpk.DefaultCellStyle = cpkCellStyle;
            this.cpk.FillWeight = 80F;
            this.cpk.Frozen = true;
            this.cpk.HeaderText = "P.K.";
            this.cpk.MaxInputLength = 29;
            this.cpk.Name = "cpk";
            this.cpk.ReadOnly = true;
            this.cpk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cpk.Width = 80;
            //
            //ctipo
            //
            System.Windows.Forms.DataGridViewCellStyle ctipoCellStyle = (new System.Windows.Forms.DataGridViewCellStyle());
            ctipoCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            ctipoCellStyle.NullValue = "Fijo";
            this.ctipo.DefaultCellStyle = ctipoCellStyle;
            this.ctipo.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ctipo.Frozen = true;
            this.ctipo.HeaderText = "Tipo";
            object[] ctipoItems = new object[3];
            ctipoItems[0] = "Fijo";
            ctipoItems[1] = "Acoplado";
            ctipoItems[2] = "Móvil";
            object[] ctipoItemRange = ctipoItems;
            this.ctipo.Items.AddRange(ctipoItemRange);
            this.ctipo.Name = "ctipo";
            this.ctipo.ReadOnly = true;
            this.ctipo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ctipo.Width = 70;
            //
            //celemento
            //
            System.Windows.Forms.DataGridViewCellStyle celementoCellStyle = (new System.Windows.Forms.DataGridViewCellStyle());
            celementoCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            celementoCellStyle.NullValue = "Recta";
            this.celemento.DefaultCellStyle = celementoCellStyle;
            this.celemento.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.celemento.Frozen = true;
            this.celemento.HeaderText = "Elemento";
            object[] celementoItems = new object[4];
            celementoItems[0] = "Recta";
            celementoItems[1] = "Arco";
            celementoItems[2] = "Clotoide";
            celementoItems[3] = "Encaje";
            object[] celementoItemRange = celementoItems;
            this.celemento.Items.AddRange(celementoItemRange);
            this.celemento.Name = "celemento";
            this.celemento.ReadOnly = true;
            this.celemento.Width = 80;
            //
            //cradio
            //
            System.Windows.Forms.DataGridViewCellStyle cradioCellStyle = (new System.Windows.Forms.DataGridViewCellStyle());
            cradioCellStyle.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.cradio.DefaultCellStyle = cradioCellStyle;
            this.cradio.HeaderText = "Radio";
            this.cradio.MaxInputLength = 16;
            this.cradio.Name = "cradio";
            this.cradio.ReadOnly = true;
            this.cradio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cradio.Width = 80;
            //
            //cparametro
            //
            System.Windows.Forms.DataGridViewCellStyle cparametroCellStyle = (new System.Windows.Forms.DataGridViewCellStyle());
            cparametroCellStyle.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.cparametro.DefaultCellStyle = cparametroCellStyle;
            this.cparametro.HeaderText = "Parámetro";
            this.cparametro.MaxInputLength = 16;
            this.cparametro.Name = "cparametro";
            this.cparametro.ReadOnly = true;
            this.cparametro.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cparametro.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cparametro.Width = 80;
            //
            //clongitud
            //
            System.Windows.Forms.DataGridViewCellStyle clongitudCellStyle = (new System.Windows.Forms.DataGridViewCellStyle());
            clongitudCellStyle.NullValue = "0.000";
            this.clongitud.DefaultCellStyle = clongitudCellStyle;
            this.clongitud.HeaderText = "Longitud";
            this.clongitud.MaxInputLength = 31;
            this.clongitud.Name = "clongitud";
            this.clongitud.ReadOnly = true;
            this.clongitud.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clongitud.Width = 80;
            //
            //cxinicial
            //
            System.Windows.Forms.DataGridViewCellStyle cxinicialCellStyle = (new System.Windows.Forms.DataGridViewCellStyle());
            cxinicialCellStyle.NullValue = "0.000";
            this.cxinicial.DefaultCellStyle = cxinicialCellStyle;
            this.cxinicial.HeaderText = "X inicial";
            this.cxinicial.MaxInputLength = 26;
            this.cxinicial.Name = "cxinicial";
            this.cxinicial.ReadOnly = true;
            this.cxinicial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cxinicial.Width = 80;
            //
            //cyinicial
            //
            System.Windows.Forms.DataGridViewCellStyle cyinicialCellStyle = (new System.Windows.Forms.DataGridViewCellStyle());
            cyinicialCellStyle.NullValue = "0.000";
            this.cyinicial.DefaultCellStyle = cyinicialCellStyle;
            this.cyinicial.HeaderText = "Y inicial";
            this.cyinicial.MaxInputLength = 26;
            this.cyinicial.Name = "cyinicial";
            this.cyinicial.ReadOnly = true;
            this.cyinicial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cyinicial.Width = 80;
            //
            //cxfinal
            //
            System.Windows.Forms.DataGridViewCellStyle cxfinalCellStyle = (new System.Windows.Forms.DataGridViewCellStyle());
            cxfinalCellStyle.NullValue = "0.000";
            this.cxfinal.DefaultCellStyle = cxfinalCellStyle;
            this.cxfinal.HeaderText = "X final";
            this.cxfinal.MaxInputLength = 26;
            this.cxfinal.Name = "cxfinal";
            this.cxfinal.ReadOnly = true;
            this.cxfinal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cxfinal.Width = 80;
            //
            //cyfinal
            //
            System.Windows.Forms.DataGridViewCellStyle cyfinalCellStyle = (new System.Windows.Forms.DataGridViewCellStyle());
            cyfinalCellStyle.NullValue = "0.000";
            this.cyfinal.DefaultCellStyle = cyfinalCellStyle;
            this.cyfinal.HeaderText = "Y final";
            this.cyfinal.MaxInputLength = 26;
            this.cyfinal.Name = "cyfinal";
            this.cyfinal.ReadOnly = true;
            this.cyfinal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cyfinal.Width = 80;
            //
            //cxcentro
            //
            System.Windows.Forms.DataGridViewCellStyle cxcentroCellStyle = (new System.Windows.Forms.DataGridViewCellStyle());
            cxcentroCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cxcentroCellStyle.BackColor = System.Drawing.Color.LightSkyBlue;
            this.cxcentro.DefaultCellStyle = cxcentroCellStyle;
            this.cxcentro.HeaderText = "X centro";
            this.cxcentro.MaxInputLength = 26;
            this.cxcentro.Name = "cxcentro";
            this.cxcentro.ReadOnly = true;
            this.cxcentro.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cxcentro.Width = 80;
            //
            //cycentro
            //
            System.Windows.Forms.DataGridViewCellStyle cycentroCellStyle = (new System.Windows.Forms.DataGridViewCellStyle());
            cycentroCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cycentroCellStyle.BackColor = System.Drawing.Color.LightSkyBlue;
            this.cycentro.DefaultCellStyle = cycentroCellStyle;
            this.cycentro.HeaderText = "Y centro";
            this.cycentro.MaxInputLength = 26;
            this.cycentro.Name = "cycentro";
            this.cycentro.ReadOnly = true;
            this.cycentro.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cycentro.Width = 80;
            //
            //cLongitud1
            //
            this.cLongitud1.HeaderText = "M";
            this.cLongitud1.Name = "cLongitud1";
            this.cLongitud1.ReadOnly = true;
            this.cLongitud1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cLongitud1.Visible = false;
            this.cLongitud1.Width = 20;
            //
            //cLongitud2
            //
            this.cLongitud2.HeaderText = "N";
            this.cLongitud2.Name = "cLongitud2";
            this.cLongitud2.ReadOnly = true;
            this.cLongitud2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cLongitud2.Visible = false;
            this.cLongitud2.Width = 20;
            //
            //cLongitud3
            //
            this.cLongitud3.HeaderText = "O";
            this.cLongitud3.Name = "cLongitud3";
            this.cLongitud3.ReadOnly = true;
            this.cLongitud3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cLongitud3.Visible = false;
            this.cLongitud3.Width = 20;
            //
            //TablePlanta
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Name = "TablePlanta";
            this.Size = (new System.Drawing.Size(1012, 226));
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Disposes the components container only when it was created and disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void dataGridView1_RowPostPaint(object sender, System.Windows.Forms.DataGridViewRowPostPaintEventArgs e)
        {
            string rowNumber = (e.RowIndex + 1).ToString();
            // Pads the number to the digit count of RowCount, so with 120 rows row index 4 shows
            // as "005".
            while (rowNumber.Length < this.dataGridView1.RowCount.ToString().Length)
            {
                rowNumber = "0" + rowNumber;
            }

            System.Drawing.SizeF size = e.Graphics.MeasureString(rowNumber, this.dataGridView1.Font);
            // The header width only grows to fit the text plus 10 pixels, never shrinks.
            if (this.dataGridView1.RowHeadersWidth < (int)(size.Width + 10))
            {
                this.dataGridView1.RowHeadersWidth = (int)(size.Width + 10);
            }

            System.Drawing.SolidBrush brush;
            if ((e.State & System.Windows.Forms.DataGridViewElementStates.Selected) == System.Windows.Forms.DataGridViewElementStates.Selected)
            {
                brush = new System.Drawing.SolidBrush(this.dataGridView1.RowHeadersDefaultCellStyle.SelectionForeColor);
            }
            else
            {
                brush = new System.Drawing.SolidBrush(this.dataGridView1.RowHeadersDefaultCellStyle.ForeColor);
            }

            // Drawn 15 pixels from the row's left edge and centred vertically in the row.
            e.Graphics.DrawString(rowNumber, this.dataGridView1.RowHeadersDefaultCellStyle.Font, brush,
                e.RowBounds.Location.X + 15,
                e.RowBounds.Location.Y + ((e.RowBounds.Height - size.Height) / 2));
        }

        private unsafe void dataGridView1_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            SendMessageW(new IntPtr(*(int*)((byte*)this.Papa + 32)), 2060u, new UIntPtr(9u), IntPtr.Zero);
        }
    }
}
