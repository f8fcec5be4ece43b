namespace Valrovio.Framework.Model
{
    /// <summary>
    /// The geographic position of an IP address.
    /// </summary>
    public class IPAddressInformation
    {
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
    }
}
