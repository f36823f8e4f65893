using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LibreriaIxrotra
{
	/// <summary>
	/// Sumario de DameDirectorio.
	/// </summary>
	public class DameDirectorio : System.Windows.Forms.UserControl
	{
		private FolderBrowserDialog folderBrowserDialog1;
		/// <summary>
		/// Variable del diseador requerida.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DameDirectorio()
		{
			// Llamada necesaria para el Diseador de Windows Forms
			InitializeComponent();
		}

		public string SeleccionarDirectorio(string descripcion,string dirActivo)
		{
			// The same dialog instance is reused on every call, so both values are set each time
			// to replace the previous call's.
			folderBrowserDialog1.Description=descripcion;
			folderBrowserDialog1.SelectedPath=dirActivo;
			string tmpressss;
			// Blocks until the user closes the dialog.
			DialogResult result=folderBrowserDialog1.ShowDialog();

			// Any result other than OK, including closing the window, gives an empty string, so
			// callers treat empty as "nothing chosen".
			if(result!=DialogResult.OK)
				tmpressss="";
			else
				tmpressss=folderBrowserDialog1.SelectedPath;
			return tmpressss;
		}

		/// <summary>
		/// Limpiar los recursos que se estn utilizando.
		/// </summary>
		private void clr()
		{
			// Stays null unless the designer adds a component container.
			if(components != null)
			{
				((IDisposable)components).Dispose();
			}
		}

		#region Cdigo generado por el Diseador de Windows Forms
		/// <summary>
		/// Mtodo necesario para admitir el Diseador. No se puede modificar
		/// el contenido del mtodo con el editor de cdigo.
		/// </summary>
		private void InitializeComponent()
		{
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.SuspendLayout();
			// 
			// DameDirectorio
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "DameDirectorio";
			this.ResumeLayout(false);

		}
		#endregion
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The finally ensures base.Dispose still runs if releasing components throws.
				try
				{
					clr();
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			
			else
				
				base.Dispose( disposing );
		}

		
	}
}
