namespace Transversales
{
    /// <summary>
    /// Grid of the cross-section configurations (number and name). Sends message 2066 to Papa (TableBase).
    /// </summary>
    public class TableConfig : TableBase
    {
        public TableConfig()
            : base(2066u, new string[] { "cnumero", "Nº", "r" }, new string[] { "cnombre", "Nombre", "w" })
        {
        }
    }
}
