/*
 * Tells whether a value or a type is one of the built-in numeric primitives by switching on its
 * TypeCode.
 */
#region Using Directives

using System;

#endregion

namespace Valrovio.Domain.System
{
    public static class ObjectType
    {
        /// <summary>
        /// Find the type of object
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsNumericType(object o)
        {
            // A null argument throws here, because GetType needs an instance.
            return IsNumericType(o.GetType());
        }

        /// <summary>
        /// Test the given type
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsNumericType(Type t)
        {
            // Enums map to the TypeCode of their underlying type and so count as numeric. Char,
            // Boolean and nullable numerics such as int? (TypeCode.Object) return false.
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                case TypeCode.Decimal:
                case TypeCode.Double:
                case TypeCode.Single:

                    return true;
                default:
                    return false;

            }
        }



    }
}
