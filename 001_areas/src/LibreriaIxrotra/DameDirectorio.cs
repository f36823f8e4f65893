/*
 * Wraps a FolderBrowserDialog in a user control so a caller can ask for a folder in one call:
 * SeleccionarDirectorio sets the prompt and the starting folder, shows the dialog modally, and
 * returns the chosen path or an empty string.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;




namespace LibreriaIxrotra
{
    public class DameDirectorio : UserControl
    {
        private FolderBrowserDialog folderBrowserDialog1;

        private System.ComponentModel.Container components;

        public DameDirectorio()
        {
            // If InitializeComponent throws, flag stays false, so the finally block disposes the
            // half-built control before the exception propagates.
            bool flag = false;
            try
            {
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

        public string SeleccionarDirectorio(string descripcion, string dirActivo)
        {
            this.folderBrowserDialog1.Description = descripcion;
            this.folderBrowserDialog1.SelectedPath = dirActivo;
            string result;
            // Any result other than OK, such as Cancel, gives an empty string, so callers must
            // test for that instead of for null.
            if (this.folderBrowserDialog1.ShowDialog() != DialogResult.OK)
            {
                result = "";
            }
            else
            {
                result = this.folderBrowserDialog1.SelectedPath;
            }
            return result;
        }

		private void ReleaseComponents()
		{
			if (this.components != null)
			{
				IDisposable disposable = this.components;
				disposable.Dispose();
			}
		}

		private void InitializeComponent()
		{
			this.folderBrowserDialog1 = new FolderBrowserDialog();
			base.SuspendLayout();
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Name = "DameDirectorio";
			base.ResumeLayout(false);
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
