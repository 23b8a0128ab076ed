namespace Persistence
{
    /// <summary>
    /// How DatabaseHelper writes a field's value: StringTrim trims the text, Now writes the
    /// current time whatever Value holds.
    /// </summary>
    public enum DBDataType
    {
        String,
        StringTrim,
        Integer,
        Boolean,
        Now
    }

    /// <summary>
    /// One column and its value for the record helpers of DatabaseHelper. In a list the first
    /// field is the record's key.
    /// </summary>
    public class DBQueryField
    {
        public string Name { get; set; }

        public object Value { get; set; }

        public DBDataType Type { get; set; }

        public DBQueryField(string name, object value, DBDataType type)
        {
            this.Name = name;
            this.Value = value;
            this.Type = type;
        }
    }
}
