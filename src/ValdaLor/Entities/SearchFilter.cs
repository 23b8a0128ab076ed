namespace ValdaLor.Entities
{
    /// <summary>
    /// A two-level sort: the column names and their directions. A null Sort1 means the list's
    /// default order.
    /// </summary>
    public class SearchFilter
    {
        public string Sort1 { get; set; }

        public string Sort2 { get; set; }

        public bool SortAsc1 { get; set; } = true;

        public bool SortAsc2 { get; set; } = true;
    }
}
