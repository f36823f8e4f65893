namespace Transversales
{
    /// <summary>
    /// Grid of the stations (P.K.) of the cross sections; the Marcar column flags the stations to copy. Sends message 2064 to Papa (TableBase).
    /// </summary>
    public class TablePKsTransv : TableBase
    {
        public TablePKsTransv()
            : base(2064u, new string[] { "cpk", "P.K.", "r" }, new string[] { "cnombre", "Nombre", "r" })
        {
        }
    }
}
