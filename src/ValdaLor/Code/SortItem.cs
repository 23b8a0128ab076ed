namespace ValdaLor.Code
{
    /// <summary>
    /// A column a list can be sorted by: the column name, its caption and the default direction.
    /// </summary>
    public class SortItem
    {
        public string Field { get; set; }

        public string Title { get; set; }

        public bool Asc { get; set; }

        public SortItem(string field, string title, bool asc)
        {
            this.Field = field;
            this.Title = title;
            this.Asc = asc;
        }

        public override string ToString()
        {
            return Title;
        }
    }
}
