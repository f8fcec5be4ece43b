namespace Valrovio.Framework.Helper
{
    /// <summary>
    /// Replaces null strings with a fallback.
    /// </summary>
    public static class NullHelpers
    {
        public static string NullToEmpty(string value)
        {
            return NullToValue(value, string.Empty);
        }

        public static string NullToValue(string value, string fallback)
        {
            return value ?? fallback;
        }
    }
}
