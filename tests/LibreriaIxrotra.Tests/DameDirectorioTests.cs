using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LibreriaIxrotra;
using Xunit;

public class DameDirectorioTests
{
    // Closes the folder dialog that SeleccionarDirectorio opens, as a user would, once it shows.
    static string Choose(bool accept, string start)
    {
        var control = new DameDirectorio();
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
            if (dialog == null) return;
            timer.Stop();
            dialog.DialogResult = accept ? DialogResult.OK : DialogResult.Cancel;
        };
        timer.Start();
        return control.SeleccionarDirectorio("Carpeta", start);
    }

    [Fact]
    public void CancelGivesEmptyAndAcceptGivesTheFolder()
    {
        string start = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dame_directorio")).FullName;
        Assert.Equal("", Choose(false, start));
        Assert.Equal(start.TrimEnd('/'), Choose(true, start).TrimEnd('/'));
    }
}
