using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System;

namespace Valrovio.Framework.Database
{
    public static class IDataReaderExtension
    {
        /// <summary>
        /// This method will map all of the passed in data to the object T
        /// </summary>
        public static List<T> MapToObjects<T>(this IDataReader reader)
        {
            List<T> retVal = new List<T>();
            T objectForMapping = default(T);
            
            while(reader.Read())
            {
                objectForMapping = System.Activator.CreateInstance<T>();
                foreach (PropertyInfo property in objectForMapping.GetType().GetProperties())
                {
                    if(!Equals(reader[property.Name],System.DBNull.Value))
                        property.SetValue(objectForMapping, reader[property.Name], null);
                }
                retVal.Add(objectForMapping);
            }
            return retVal;
        }

        /// <summary>
        /// Load the current row into an custom object using a user defined delegate function
        /// </summary>
        public static IEnumerable<T> Select<T>(this IDataReader reader, Func<IDataReader, T> projection)
        {
            while (reader.Read())
            {
                yield return projection(reader);
            }
        }
    }
}
