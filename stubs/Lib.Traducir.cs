// Stand-in for the product's translation library (LibTraducirVentana: puts a window's texts in the language chosen
// by the user): no language files ship with the code, so a window keeps the texts of its template.
public static unsafe partial class Lib
{
    public static void LibTraducirVentana(CWnd* window) { }
}
