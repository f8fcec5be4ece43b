/*
 * Measures how many bytes an object graph takes when serialized with BinaryFormatter into memory.
 * This is not its heap size, and types that are not serializable throw.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Valrovio.Framework.Diagnostics.Memory
{
  public class ObjectMemoryUsage
  {
    public static long GetMemoryUsageForObject(object obj)
    {
      using (Stream s = new MemoryStream())
      {
        BinaryFormatter formatter = new BinaryFormatter();
        formatter.Serialize(s, obj); return s.Length;
      }
    }
  }
}
