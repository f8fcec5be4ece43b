namespace GlobalSet
{
    /// <summary>
    /// Key material of this build (base64 of 24 random bytes each, a TripleDES key size): K is the
    /// key Globals.Gl hands out as APP.CONFIGURATION and REGISTRATION.KEY, UK as REGISTRATION.USERSKEY.
    /// </summary>
    public static class GlobalSet
    {
        public const string K = "VzRwK69KxwrDKDNuAakqh488hs7QksEI";
        public const string UK = "43i+4ClB7/ENTJ56CnnV3gPCIDR8vkNO";
    }
}
