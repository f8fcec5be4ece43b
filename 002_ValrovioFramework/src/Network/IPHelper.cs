namespace Valrovio.Framework.Network
{
    /// <summary>
    /// IPv4 addresses kept as four separate numbers (as settings of four numeric fields).
    /// </summary>
    public static class IPHelper
    {
        /// <summary>
        /// The dotted address of four parts, each a number from 0 to 255 ("192", "168", "0", "10"
        /// gives "192.168.0.10"); a part that is no such number throws FormatException or
        /// OverflowException.
        /// </summary>
        public static string getFullIpByString(string first, string second, string third, string fourth)
        {
            return byte.Parse(first.Trim()) + "." + byte.Parse(second.Trim()) + "." + byte.Parse(third.Trim()) + "." + byte.Parse(fourth.Trim());
        }
    }
}
