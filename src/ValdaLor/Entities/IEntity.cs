namespace ValdaLor.Entities
{
    /// <summary>
    /// Marks a class that is stored as a database row.
    /// </summary>
    public interface IEntity
    {
    }
}
