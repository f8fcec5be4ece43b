namespace Valrovio.Framework.Model
{
    /// <summary>
    /// One column of a table as INFORMATION_SCHEMA.COLUMNS describes it.
    /// </summary>
    public class DatabaseColumn
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public bool IsNullable { get; set; }
    }
}
