using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Transversales
{
	/// <summary>
	/// Grid of the slope rows of the slope type Activo (a _STPTALUD node, its _STPTALUDGRID list at +280). Row headers are painted with 1-based numbers. Entering a cell sends message 2068
	/// (wParam 9, lParam 0) to Papa, and an edited value sends it with lParam 2 (the dialog's table notification).
	/// </summary>
	public class TableTaludes : UserControl
	{
		public unsafe CWnd* Papa;

		// The slope type shown; null when none.
		internal unsafe _STPTALUD* Activo;

		private Container components;

		public DataGridView dataGridView1;

		public unsafe TableTaludes()
		{
			Papa = null;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			dataGridView1 = new DataGridView();
			((ISupportInitialize)dataGridView1).BeginInit();
			SuspendLayout();
			dataGridView1.AllowUserToAddRows = false;
			dataGridView1.AllowUserToDeleteRows = false;
			dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			foreach (string[] c in new string[][] { new string[] { "cdesmonte1", "Desmonte", "w" }, new string[] { "cterraplen1", "Terraplén", "w" }, new string[] { "cdesmonte2", "Desmonte 2", "w" }, new string[] { "cterraplen2", "Terraplén 2", "w" } })
			{
				DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
				column.Name = c[0];
				column.HeaderText = c[1];
				column.ReadOnly = c[2] == "r";
				column.SortMode = DataGridViewColumnSortMode.NotSortable;
				column.Width = 80;
				dataGridView1.Columns.Add(column);
			}
			dataGridView1.Dock = DockStyle.Fill;
			dataGridView1.EditMode = DataGridViewEditMode.EditOnKeystroke;
			dataGridView1.Location = new Point(0, 0);
			dataGridView1.Name = "dataGridView1";
			dataGridView1.RowTemplate.Height = 18;
			dataGridView1.Size = new Size(600, 226);
			dataGridView1.TabIndex = 0;
			dataGridView1.RowPostPaint += dataGridView1_RowPostPaint;
			dataGridView1.CellEnter += dataGridView1_CellEnter;
			dataGridView1.CellEndEdit += dataGridView1_CellEndEdit;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(dataGridView1);
			Name = "TableTaludes";
			Size = new Size(600, 226);
			((ISupportInitialize)dataGridView1).EndInit();
			ResumeLayout(false);
		}

		private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			string text = (e.RowIndex + 1).ToString();
			while (text.Length < dataGridView1.RowCount.ToString().Length)
			{
				text = "0" + text;
			}
			SizeF size = e.Graphics.MeasureString(text, dataGridView1.Font);
			if (dataGridView1.RowHeadersWidth < (int)(size.Width + 20f))
			{
				dataGridView1.RowHeadersWidth = (int)(size.Width + 20f);
			}
			e.Graphics.DrawString(text, dataGridView1.Font, SystemBrushes.ControlText, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + (e.RowBounds.Height - size.Height) / 2f);
		}

		private unsafe void Notify(int code)
		{
			if (Papa != null)
			{
				Module1.SendMessageW(*(int*)((byte*)Papa + 32), 2068u, 9u, code);
			}
		}

		private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			Notify(0);
		}

		private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			Notify(2);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
