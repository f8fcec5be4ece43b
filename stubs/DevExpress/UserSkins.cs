// Stand-in for DevExpress (DevExpress.UserSkins): registers the bonus skins with SkinManager.
using System.Drawing;
using DevExpress.Skins;

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register()
        {
            // Only names with hash-derived colours are registered here; DevExpress registers the
            // complete bonus skins.
            foreach (var s in new[] { "Black", "Blue", "Caramel", "Coffee", "Dark Side", "Foggy", "Glass Oceans", "High Contrast", "iMaginary", "Liquid Sky", "London Liquid Sky", "McSkin", "Money Twins", "Office 2010 Blue", "Office 2010 Black", "Office 2010 Silver", "Pumpkin", "Valentine", "Springtime", "Stardust", "Summer 2008", "Xmas 2008 Blue", "Lilian", "The Asphalt World" })
                SkinManager.Default.Register(s, Color.FromArgb(0xFF << 24 | (s.GetHashCode() & 0xFFFFFF)));
        }
    }
}
