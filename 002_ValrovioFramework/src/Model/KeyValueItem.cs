namespace Valrovio.Framework.Model
{
    /// <summary>
    /// A pick-list item: Key is the text shown, Value the code stored.
    /// </summary>
    public class KeyValueItem
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
