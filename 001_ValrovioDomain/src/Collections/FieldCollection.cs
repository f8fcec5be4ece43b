#region Using Directives

using System;
using System.Collections.Generic;
using Valrovio.Domain.Models;

#endregion


namespace Valrovio.Domain.Collections
{
    /// <summary>
    /// Collection of Fields
    /// </summary>
    public class FieldCollection:Dictionary<String,Field>
    {

        /// <summary>
        /// Get or set a Field 
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public new Field this[string FieldName]
        {
            // Like Dictionary, an unknown name throws KeyNotFoundException on read, and writing
            // replaces any existing entry.
            get { return base[FieldName]; }
            set { base[FieldName] = value; }
        }

        /// <summary>
        /// Add a new Field
        /// </summary>
        /// <param name="FieldName"></param>
        /// <param name="Field"></param>
        public new void Add(string FieldName, Field Field)
        {
            // A duplicate name throws ArgumentException, as Dictionary.Add does.
            base.Add(FieldName, Field); 
        }

        /// <summary>
        /// Add a new Field by using the Field.Name
        /// </summary>
        /// <param name="Field"></param>
        public void Add(Field field)
        {
            // Keyed by field.Name; a null Name throws ArgumentNullException.
            Add(field.Name, field);
        }

        /// <summary>
        /// List of field names
        /// </summary>
        public List<string> FieldNames
        {
            // Returns a copy, so editing the list does not change the collection.
            get { return new List<string>(this.Keys); }
        }

        /// <summary>
        /// List of field values
        /// </summary>
        public List<Field> Fields
        {
            // Returns a copy of the Field references; editing a Field changes the one stored.
            get { return new List<Field>(this.Values); }
        }

        /// <summary>
        /// Determines if a Field exists
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public bool ContainsField(string FieldName)
        {
            return this.ContainsKey (FieldName);
        }
    }
}
