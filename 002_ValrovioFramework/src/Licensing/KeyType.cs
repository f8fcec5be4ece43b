namespace Valrovio.Framework.Licensing
{
    /// <summary>
    /// The kind of a licence key. Trial and Unlimited are the licence counts a key stores for them;
    /// any positive count is Limited.
    /// </summary>
    public enum KeyType
    {
        Limited = 1,
        Unlimited = -10000,
        Trial = -10001
    }
}
