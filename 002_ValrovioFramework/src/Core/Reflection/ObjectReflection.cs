/*
 * Turns an object's properties into a string dictionary keyed by property name, with each value
 * rendered through ToString. The shorter overloads fill in defaults and all end in the
 * four-argument one, which by default keeps key case, skips properties whose type is neither a
 * value type nor immutable (per ObjectType, with Nullable unwrapped), and reads only public
 * instance properties declared directly on the source's runtime type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Valrovio.Framework.Core.Reflection {
    public class ObjectReflection {
        public static Dictionary<string, string> AsStringDictionary(object source) {
            return AsStringDictionary(source, false, false);
        }

        public static Dictionary<string, string> AsStringDictionary(object source, bool makeKeysLowerCase) {
            return AsStringDictionary(source, makeKeysLowerCase, false);
        }

        public static Dictionary<string, string> AsStringDictionary(object source, bool makeKeysLowerCase, bool includeObjects) {
            return AsStringDictionary(source, makeKeysLowerCase, includeObjects, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        }

        public static Dictionary<string, string> AsStringDictionary(object source, bool makeKeysLowerCase, bool includeObjects, BindingFlags bindingAttr) {
            var dic = new Dictionary<string, string>();

            // Reflection uses the runtime type, so a derived object passed as a base still yields
            // the derived type's declared properties.
            foreach (PropertyInfo propertyInfo in source.GetType().GetProperties(bindingAttr)) {
                if (includeObjects || ObjectType.IsValueTypeOrImmutableIncludingNullable(propertyInfo.PropertyType)) {
                    // Indexers are skipped because GetValue with no index arguments cannot read
                    // them.
                    if (propertyInfo.GetIndexParameters().GetLength(0) == 0) {
                        object value = propertyInfo.GetValue(source, null);
                        // Lowercasing can make two names collide, such as "Id" and "ID", and the
                        // second Add then throws.
                        string key = makeKeysLowerCase ? propertyInfo.Name.ToLower() : propertyInfo.Name;
                        // A null value is stored as an empty string.
                        if (value == null) {
                            dic.Add(key, string.Empty);
                        } else {
                            dic.Add(key, value.ToString());
                        }
                    }
                }
            }

            return dic;
        }
    }
}
