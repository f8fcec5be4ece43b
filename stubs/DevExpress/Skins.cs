// Stand-in for DevExpress (DevExpress.Skins): the list of registered skins, each with the colour the stand-in
// paints it in.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Skins
{
    public class SkinContainer
    {
        public SkinContainer(string skinName, Color color) { SkinName = skinName; Color = color; }
        public string SkinName { get; }
        internal Color Color { get; }
    }

    public class SkinManager
    {
        readonly List<SkinContainer> skins = new List<SkinContainer>();
        public static SkinManager Default { get; } = new SkinManager();
        /// <summary>
        /// This stub registers just five fixed skin names, each with a colour, whereas DevExpress
        /// ships many more built-in skins.
        /// </summary>
        SkinManager()
        {
            Register("DevExpress Style", Color.SteelBlue);
            Register("DevExpress Dark Style", Color.DimGray);
            Register("Office 2013", Color.White);
            Register("Seven Classic", Color.LightSteelBlue);
            Register("VS2010", Color.SlateBlue);
        }
        public IEnumerable<SkinContainer> Skins { get { return skins; } }
        public void Register(string skinName, Color color) { if (!skins.Exists(s => s.SkinName == skinName)) skins.Add(new SkinContainer(skinName, color)); }
        internal Color GetColor(string skinName)
        {
            var s = skins.Find(x => x.SkinName == skinName);
            return s != null ? s.Color : SystemColors.Control;
        }
    }
}
