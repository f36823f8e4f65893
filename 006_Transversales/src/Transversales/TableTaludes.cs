namespace Transversales
{
    /// <summary>
    /// Grid of the slope rows of the slope type Activo (a _STPTALUD node, its _STPTALUDGRID list at +280). Sends
    /// message 2068 to Papa (TableBase).
    /// </summary>
    public class TableTaludes : TableBase
    {
        // The slope type shown; null when none.
        internal unsafe _STPTALUD* Activo;

        public TableTaludes()
            : base(2068u, new string[] { "cdesmonte1", "Desmonte", "w" }, new string[] { "cterraplen1", "Terraplén", "w" }, new string[] { "cdesmonte2", "Desmonte 2", "w" }, new string[] { "cterraplen2", "Terraplén 2", "w" })
        {
        }
    }
}
