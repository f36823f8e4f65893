using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixrotra
{
    /// <summary>
    /// Grid of the clothoid values that CValoresClotoide hosts: two editable columns. The dialog reads which column is
    /// being edited (editando) when it is reactivated and moves the current cell to the other column of the row.
    /// </summary>
    public class TableClotoide : UserControl
    {
        /// <summary>
        /// Column index of the cell being edited, or -1 when no edit is open.
        /// </summary>
        public int editando;
        public DataGridView dataGridView1;
        private DataGridViewTextBoxColumn columna0;
        private DataGridViewTextBoxColumn columna1;

        public TableClotoide()
        {
            this.editando = -1;
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.columna0 = new DataGridViewTextBoxColumn();
            this.columna1 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            base.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.columna0, this.columna1 });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.columna0.Name = "columna0";
            this.columna0.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.columna1.Name = "columna1";
            this.columna1.SortMode = DataGridViewColumnSortMode.NotSortable;
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.dataGridView1);
            base.Name = "TableClotoide";
            base.Size = new Size(300, 200);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            base.ResumeLayout(false);
        }

        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            this.editando = e.ColumnIndex;
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            this.editando = -1;
        }
    }
}
