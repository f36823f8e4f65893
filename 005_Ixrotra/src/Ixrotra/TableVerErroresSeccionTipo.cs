/*
 * Read-only grid that fills its control and lists errors, one row per P.K. and message, for the
 * owner to fill through the public dataGridView1. The P.K. column is frozen so it stays visible
 * when the wide ERROR column scrolls horizontally. StandardTab makes Tab move focus out of the
 * grid instead of between cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixrotra
{
    public class TableVerErroresSeccionTipo : UserControl
    {
        public DataGridView dataGridView1;
        private DataGridViewTextBoxColumn cpk;
        private DataGridViewTextBoxColumn cerror;
        private Container components;

        public TableVerErroresSeccionTipo()
        {
            try
            {
                this.InitializeComponent();
            }
            catch
            {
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
            this.cpk = new DataGridViewTextBoxColumn();
            this.cerror = new DataGridViewTextBoxColumn();
            columnHeadersStyle = new DataGridViewCellStyle();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            base.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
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
            DataGridViewColumn[] array = new DataGridViewColumn[2];
            array[0] = this.cpk;
            array[1] = this.cerror;
            this.dataGridView1.Columns.AddRange(array);
            this.dataGridView1.Dock = DockStyle.Fill;
            Point point = new Point(0, 0);
            this.dataGridView1.Location = point;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            Size size = new Size(433, 261);
            this.dataGridView1.Size = size;
            this.dataGridView1.StandardTab = true;
            this.dataGridView1.TabIndex = 1;
            this.cpk.Frozen = true;
            this.cpk.HeaderText = "P.K.";
            this.cpk.Name = "cpk";
            this.cpk.ReadOnly = true;
            this.cpk.Width = 70;
            this.cerror.HeaderText = "ERROR";
            this.cerror.Name = "cerror";
            this.cerror.ReadOnly = true;
            this.cerror.Width = 300;
            SizeF sizeF = new SizeF(6f, 13f);
            base.AutoScaleDimensions = sizeF;
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.dataGridView1);
            base.Name = "TableVerErroresSeccionTipo";
            Size size2 = new Size(433, 261);
            base.Size = size2;
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            base.ResumeLayout(false);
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
