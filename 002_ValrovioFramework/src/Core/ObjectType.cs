using System;
using System.Collections.Generic;

namespace Valrovio.Framework.Core {
    public static class ObjectType {
        /// <summary>
        /// Maps CLR type names to C# keywords. Guid and DateTime map to themselves because C# has
        /// no keyword for them.
        /// </summary>
        public static Dictionary<string, string> GetNetToCsharpTypeMappings() {
            Dictionary<string, string> dictionary = new Dictionary<string, string> {
                {"Boolean", "bool"},
                {"Byte", "byte"},
                {"SByte", "sbyte"},
                {"Char", "char"},
                {"Decimal", "decimal"},
                {"Double", "double"},
                {"Single", "float"},
                {"Int32", "int"},
                {"UInt32", "uint"},
                {"Int64", "long"},
                {"UInt64", "ulong"},
                {"Object", "object"},
                {"Int16", "short"},
                {"UInt16", "ushort"},
                {"String", "string"},
                {"Guid", "Guid"},
                {"DateTime", "DateTime"}
            };
            return dictionary;
        }

        /// <summary>
        /// This method will inform the user if the object type being passed in is an integer.
        /// </summary>
        public static bool IsInteger(ValueType value) {
            // A boxed value is matched only by its exact type, so a nullable holding a value is
            // boxed to its underlying type first, and an enum is never counted as an integer.
            return value is sbyte
                || value is Int16
                || value is Int32
                || value is Int64
                || value is byte
                || value is UInt16
                || value is UInt32
                || value is UInt64;
        }

        /// <summary>
        /// This method will inform the user if the object type being passed in is a floating point number.
        /// </summary>
        public static bool IsFloat(ValueType value) {
            // Uses non-short-circuit | on bools; all three checks run but the result is the same
            // as ||.
            return value is Single | value is Double | value is Decimal;
        }

        /// <summary>
        /// This method will inform the user if the type of the object being passed in is numeric.
        /// </summary>
        public static bool IsNumeric(object o) {
            // Throws when o is null because GetType is called on it.
            return IsNumericType(o.GetType());
        }

        /// <summary>
        /// This method will inform the user if the object type being passed in is numeric.
        /// </summary>
        public static bool IsNumeric(ValueType value) {
            return value is Byte
                || value is Int16
                || value is Int32
                || value is Int64
                || value is SByte
                || value is UInt16
                || value is UInt32
                || value is UInt64
                || value is Decimal
                || value is Double
                || value is Single;
        }

        /// <summary>
        /// Enums report the type code of their underlying type, so an enum type counts as numeric
        /// here, unlike the ValueType overloads.
        /// </summary>
        public static bool IsNumericType(Type t) {
            switch (Type.GetTypeCode(t)) {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// If a type is immutable, then you can share references in the object graph during cloning, rather than
        /// having to deep-clone. If it's a value type, then obviously it can be cloned by creating a perfect copy
        /// for system purposes. If it's one of a bunch of known immutable types, we can also just share references.
        /// We assume that a class is not immutable, unless it's 'string'.
        /// </summary>
        public static bool IsValueTypeOrImmutable(Type type) {
            return type.IsValueType || type.IsPrimitive ||
                   type == typeof(String) ||
                   type == typeof(Decimal) ||
                   type == typeof(DateTime) ||
                   type == typeof(DateTimeOffset) ||
                   type == typeof(TimeSpan) ||
                   type == typeof(Guid) ||
                   Convert.GetTypeCode(type) != TypeCode.Object;
        }

        public static bool IsValueTypeOrImmutableIncludingNullable(Type t) {
            // For Nullable<T> the test is made on T, so int? is treated like int.
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>)) {
                Type realType = t.GetGenericArguments()[0];
                return IsValueTypeOrImmutable(realType);
            }

            return IsValueTypeOrImmutable(t);
        }
    }
}
