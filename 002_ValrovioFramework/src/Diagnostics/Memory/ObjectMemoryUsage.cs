using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Valrovio.Framework.Diagnostics.Memory
{
  public class ObjectMemoryUsage
  {
    public static long GetMemoryUsageForObject(object obj)
    {
      object before = new object();
      using (Stream s = new MemoryStream())
      {
        BinaryFormatter formatter = new BinaryFormatter();
        formatter.Serialize(s, before); return s.Length;
      }
    }
  }
}
