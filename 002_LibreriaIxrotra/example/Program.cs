// Example: shows DameDirectorio in a window, asks for a folder and prints the one chosen.
// Usage: DameDirectorioExample.exe "description" start-folder
using System;
using System.Windows.Forms;
using LibreriaIxrotra;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        string descripcion = args.Length > 0 ? args[0] : "Elija una carpeta";
        string inicio = args.Length > 1 ? args[1] : Environment.CurrentDirectory;
        var form = new Form { Text = "DameDirectorio" };
        var control = new DameDirectorio { Dock = DockStyle.Fill };
        form.Controls.Add(control);
        form.Shown += (s, e) =>
        {
            string carpeta = control.SeleccionarDirectorio(descripcion, inicio);
            Console.WriteLine(carpeta == "" ? "No folder was chosen." : "Folder chosen: " + carpeta);
            form.Close();
        };
        Application.Run(form);
        return 0;
    }
}
