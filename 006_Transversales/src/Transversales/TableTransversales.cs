namespace Transversales
{
    /// <summary>
    /// Grid of the cross-section points of the selected station and configuration (distance, elevation). Sends message 2062 to Papa (TableBase).
    /// </summary>
    public class TableTransversales : TableBase
    {
        public TableTransversales()
            : base(2062u, new string[] { "cdistancia", "Distancia", "w" }, new string[] { "ccota", "Cota", "w" })
        {
        }
    }
}
