namespace Ixrotra
{
    /// <summary>
    /// Volumes by chainage, read only: cut and fill.
    /// </summary>
    public class TableVerVolumen : TableSencilla
    {
        public TableVerVolumen() : base(true, ("cpk", "P.K.", 80), ("cdesmonte", "Desmonte", 90), ("cterraplen", "Terraplén", 90))
        {
        }
    }
}
