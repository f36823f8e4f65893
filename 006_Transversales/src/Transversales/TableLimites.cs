namespace Transversales
{
    /// <summary>
    /// Grid of the limits of the selected configuration (left and right offsets). Sends message 2065 to Papa (TableBase).
    /// </summary>
    public class TableLimites : TableBase
    {
        public TableLimites()
            : base(2065u, new string[] { "cizquierda", "Izquierda", "w" }, new string[] { "cderecha", "Derecha", "w" })
        {
        }
    }
}
