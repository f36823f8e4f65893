/*
 * Wraps a folder-picker dialog in a user control and returns the chosen folder path as a string.
 * The constructor builds the dialog through InitializeComponent. SeleccionarDirectorio then reuses
 * that same dialog for every call.
 */
#pragma warning disable 1591

namespace LibreriaIxrotra
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class DameDirectorio : System.Windows.Forms.UserControl
    {
        protected override void Dispose(bool disposing)
        {
            // When disposing, the component container is released first, and the finally block
            // makes sure base disposal still runs if that throws.
            if (disposing)
            {
                try {
                    DisposeComponents();
                }

                finally {
                    base.Dispose(disposing);
                }
            }
            else
                base.Dispose(disposing);
            return;
        }

		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DameDirectorio()
		{
			// This call is required by the GUI designer.
            
            bool createdNew = false;
            try
            {
			    InitializeComponent();

                createdNew = true;
            }
            finally
            {
                // If InitializeComponent throws, createdNew stays false, so the partly built
                // control is disposed before the exception propagates.
                if (!createdNew)
                    base.Dispose(true);
            }
		}
        public string SeleccionarDirectorio (string descripcion, string dirActivo)
        {
            folderBrowserDialog1.Description = descripcion;
            // Seeds the dialog with the caller's current folder so browsing starts there.
            folderBrowserDialog1.SelectedPath=dirActivo;
            // Any result other than OK, such as Cancel, returns an empty string instead of the
            // seeded path.
            if (folderBrowserDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return "";
            return folderBrowserDialog1.SelectedPath;
        }
        private void DisposeComponents()
        {
            System.ComponentModel.Container cs = this.components;
            if (cs != null)
            {
                cs.Dispose();
            }
        }



		// NOTE: The following procedure is required by the Component Designer
		// It can be modified using the Component Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // DameDirectorio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DameDirectorio";
            this.ResumeLayout(false);
        }
	}
}
#pragma warning restore 1591
