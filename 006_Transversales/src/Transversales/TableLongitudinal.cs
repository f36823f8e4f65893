/*
 * Shows a read-only, non-sortable grid of eight fixed-width columns that fills the control and
 * numbers each row in its header as the row is painted. Entering any cell sends a window message
 * to a handle read through the native pointer Papa. The constructor leaves Papa null, so it has to
 * be set before the user can enter a cell.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Transversales
{
	public class TableLongitudinal : UserControl
	{
		public unsafe CWnd* Papa;

		// Column being edited, -1 when none (read by 005's handlers, as on its TablePKs).
		public int editando = -1;

		private Container components;

		public DataGridView dataGridView1;

		private DataGridViewTextBoxColumn cdistancia;

		private DataGridViewTextBoxColumn ccota;

		private DataGridViewTextBoxColumn cpendiente;

		private DataGridViewTextBoxColumn clongitud;

		private DataGridViewTextBoxColumn ckv;

		private DataGridViewTextBoxColumn cbisectriz;

		private DataGridViewTextBoxColumn cs1;

		private DataGridViewTextBoxColumn cs2;

		public unsafe TableLongitudinal()
		{
			try
			{
				Papa = null;
				InitializeComponent();
			}
			catch
			{
				// If building the controls fails, the partly built control is disposed before the
				// exception is rethrown.
				base.Dispose(true);
				throw;
			}
		}

		private void DisposeComponents()
		{
			Container container = components;
			if (container != null)
			{
				((IDisposable)container).Dispose();
			}
		}

		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();

			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();

			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();

			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();

			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();

			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();

			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();

			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();

			this.dataGridView1 = new DataGridView();
			this.cdistancia = new DataGridViewTextBoxColumn();
			this.ccota = new DataGridViewTextBoxColumn();
			this.cpendiente = new DataGridViewTextBoxColumn();
			this.clongitud = new DataGridViewTextBoxColumn();
			this.ckv = new DataGridViewTextBoxColumn();
			this.cbisectriz = new DataGridViewTextBoxColumn();
			this.cs1 = new DataGridViewTextBoxColumn();
			this.cs2 = new DataGridViewTextBoxColumn();

			((ISupportInitialize)this.dataGridView1).BeginInit();
			base.SuspendLayout();

			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToResizeColumns = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle.BackColor = SystemColors.Control;
			dataGridViewCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = SystemColors.WindowText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new DataGridViewColumn[]
			{
				this.cdistancia,
				this.ccota,
				this.cpendiente,
				this.clongitud,
				this.ckv,
				this.cbisectriz,
				this.cs1,
				this.cs2
			});
			this.dataGridView1.Cursor = Cursors.Hand;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Window;
			dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = Color.Yellow;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridView1.Dock = DockStyle.Fill;
			this.dataGridView1.EditMode = DataGridViewEditMode.EditOnKeystroke;
			this.dataGridView1.Location = new Point(0, 0);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Sunken;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Control;
			dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.WindowText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridView1.RowTemplate.Height = 18;
			this.dataGridView1.RowTemplate.Resizable = DataGridViewTriState.True;
			this.dataGridView1.ShowCellErrors = false;
			this.dataGridView1.ShowCellToolTips = false;
			this.dataGridView1.ShowEditingIcon = false;
			this.dataGridView1.ShowRowErrors = false;
			this.dataGridView1.Size = new Size(566, 177);
			this.dataGridView1.TabIndex = 1;

			this.dataGridView1.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
			this.dataGridView1.CellEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellEnter);

			this.cdistancia.HeaderText = "Distancia";
			this.cdistancia.MaxInputLength = 15;
			this.cdistancia.Name = "cdistancia";
			this.cdistancia.ReadOnly = true;
			this.cdistancia.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.cdistancia.Width = 70;

			this.ccota.HeaderText = "Cota";
			this.ccota.MaxInputLength = 15;
			this.ccota.Name = "ccota";
			this.ccota.ReadOnly = true;
			this.ccota.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.ccota.Width = 70;

			this.cpendiente.HeaderText = "Pendiente %";
			this.cpendiente.MaxInputLength = 15;
			this.cpendiente.Name = "cpendiente";
			this.cpendiente.ReadOnly = true;
			this.cpendiente.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.cpendiente.Width = 85;

			dataGridViewCellStyle4.NullValue = "0.000";

			this.clongitud.DefaultCellStyle = dataGridViewCellStyle4;
			this.clongitud.HeaderText = "Longitud";
			this.clongitud.MaxInputLength = 15;
			this.clongitud.Name = "clongitud";
			this.clongitud.ReadOnly = true;
			this.clongitud.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.clongitud.Width = 75;

			dataGridViewCellStyle5.NullValue = "0.000";

			this.ckv.DefaultCellStyle = dataGridViewCellStyle5;
			this.ckv.HeaderText = "Kv";
			this.ckv.MaxInputLength = 15;
			this.ckv.Name = "ckv";
			this.ckv.ReadOnly = true;
			this.ckv.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.ckv.Width = 75;

			dataGridViewCellStyle6.NullValue = "0.000";

			this.cbisectriz.DefaultCellStyle = dataGridViewCellStyle6;
			this.cbisectriz.HeaderText = "Bisectriz";
			this.cbisectriz.MaxInputLength = 15;
			this.cbisectriz.Name = "cbisectriz";
			this.cbisectriz.ReadOnly = true;
			this.cbisectriz.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.cbisectriz.Width = 80;

			dataGridViewCellStyle7.NullValue = "---";

			this.cs1.DefaultCellStyle = dataGridViewCellStyle7;
			this.cs1.HeaderText = "S1";
			this.cs1.MaxInputLength = 15;
			this.cs1.Name = "cs1";
			this.cs1.ReadOnly = true;
			this.cs1.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.cs1.Width = 25;

			dataGridViewCellStyle8.NullValue = "---";

			this.cs2.DefaultCellStyle = dataGridViewCellStyle8;
			this.cs2.HeaderText = "S2";
			this.cs2.MaxInputLength = 15;
			this.cs2.Name = "cs2";
			this.cs2.ReadOnly = true;
			this.cs2.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.cs2.Width = 25;

			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.dataGridView1);
			base.Name = "TableLongitudinal";
			base.Size = new Size(566, 177);
			
			((ISupportInitialize)this.dataGridView1).EndInit();
			base.ResumeLayout(false);
		}

		private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			int num = e.RowIndex + 1;

			string text = num.ToString();

			// Pads with leading zeros to the digit count of RowCount, so with 120 rows the row at
			// index 4 shows as 005.
			while (text.Length < dataGridView1.RowCount.ToString().Length)
			{
				text = "0" + text;
			}

			SizeF sizeF = e.Graphics.MeasureString(text, dataGridView1.Font);

			// The header only ever widens, to the text width plus 20 pixels, so it does not shrink
			// when rows are removed.
			if (dataGridView1.RowHeadersWidth < (int)((double)sizeF.Width + 20.0))
			{
				dataGridView1.RowHeadersWidth = (int)((double)sizeF.Width + 20.0);
			}

			SolidBrush solidBrush;

			if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
			{

				solidBrush = new SolidBrush(dataGridView1.RowHeadersDefaultCellStyle.SelectionForeColor);
			}
			else
			{
				solidBrush = new SolidBrush(dataGridView1.RowHeadersDefaultCellStyle.ForeColor);
			}

			Point location = e.RowBounds.Location;

			double num2 = (double)e.RowBounds.Height;

			// Half the spare height centres the number vertically, and the text starts 15 pixels
			// in from the row's left edge.
			double num3 = (num2 - (double)sizeF.Height) * 0.5;
			e.Graphics.DrawString(text, dataGridView1.RowHeadersDefaultCellStyle.Font, solidBrush, (float)(e.RowBounds.Location.X + 15), (float)((double)location.Y + num3));
		}

		private unsafe void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			// The handle is read 32 bytes into the object Papa points to, so a null Papa fails
			// here.
			Module1.SendMessageW(*(int*)((byte*)Papa + 32), 2061u, 9u, 0);
		}

		protected override void Dispose(bool b)
		{
			if (b)
			{
				try
				{
					// The finally block makes base disposal run even if releasing the components
					// throws.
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
