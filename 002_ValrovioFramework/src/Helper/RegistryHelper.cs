using Microsoft.Win32;

namespace Valrovio.Framework.Helper
{
    public static class RegistryHelper
    {
        /// <summary>
        /// Walks the subkeys below root, depth first, and returns the full name of the first key
        /// whose value valueName equals valueData; null when none does.
        /// </summary>
        public static string SearchSubKeysForValue(RegistryKey root, string valueName, string valueData)
        {
            foreach (string name in root.GetSubKeyNames())
            {
                using (RegistryKey subkey = root.OpenSubKey(name))
                {
                    if (subkey == null)
                    {
                        continue;
                    }
                    if (valueData == subkey.GetValue(valueName) as string)
                    {
                        return subkey.Name;
                    }
                    string found = SearchSubKeysForValue(subkey, valueName, valueData);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }
    }
}
