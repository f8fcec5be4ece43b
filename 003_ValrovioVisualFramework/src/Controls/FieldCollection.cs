/*
 * Holds Field objects keyed by name, as a Dictionary whose indexer, Add and ContainsField pass
 * straight to the base dictionary.
 */
using System.Collections.Generic;

namespace Valrovio.VisualFramework.Controls
{
    public class FieldCollection : Dictionary<string, Field>
    {
        new public Field this[string FieldName]
        {
            get { return base[FieldName]; }

            set { base[FieldName] = value; }
        }

        /// <summary>
        /// A duplicate name throws ArgumentException from the base Add, while the indexer setter
        /// replaces the entry silently.
        /// </summary>
        new public void Add(string FieldName, Field Field)
        {
            base.Add(FieldName, Field);
        }

        public bool ContainsField(string FieldName)
        {
            return ContainsKey(FieldName);
        }
    }
}
