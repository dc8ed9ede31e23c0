/*
 * Maps CLR types to ADO.NET DbType values through a fixed lookup table, unwrapping Nullable<T>
 * first so that int? maps the same as int.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CalraBex.Utility
{
    /// <summary>
    /// .NET の型と DbType の対応
    /// </summary>
    public static class TypeDbTypeConvertor
    {
        /// <summary>
        /// Only exact types match: enums and derived types are absent and end in the exception.
        /// Note that char maps to a fixed-length string, while char[] maps to String.
        /// </summary>
        private static readonly Dictionary<Type, DbType> TypeToDbType = new Dictionary<Type, DbType>
        {
            { typeof(string), DbType.String },
            { typeof(char), DbType.StringFixedLength },
            { typeof(char[]), DbType.String },
            { typeof(bool), DbType.Boolean },
            { typeof(byte), DbType.Byte },
            { typeof(sbyte), DbType.SByte },
            { typeof(short), DbType.Int16 },
            { typeof(ushort), DbType.UInt16 },
            { typeof(int), DbType.Int32 },
            { typeof(uint), DbType.UInt32 },
            { typeof(long), DbType.Int64 },
            { typeof(ulong), DbType.UInt64 },
            { typeof(float), DbType.Single },
            { typeof(double), DbType.Double },
            { typeof(decimal), DbType.Decimal },
            { typeof(DateTime), DbType.DateTime },
            { typeof(DateTimeOffset), DbType.DateTimeOffset },
            { typeof(TimeSpan), DbType.Time },
            { typeof(Guid), DbType.Guid },
            { typeof(byte[]), DbType.Binary },
            { typeof(object), DbType.Object },
        };

        /// <summary>
        /// 型に対応する DbType を返す（対応がなければ ArgumentException）
        /// </summary>
        public static DbType ToDbType(Type type)
        {
            DbType dbType;
            // GetUnderlyingType gives null for non-nullable types, so ?? falls back to the type
            // itself; for example, typeof(DateTime?) looks up DateTime. A null type throws before
            // the lookup.
            if (!TypeToDbType.TryGetValue(Nullable.GetUnderlyingType(type) ?? type, out dbType))
            {
                // The exception message is only the full name of the type.
                throw new ArgumentException(type.FullName);
            }
            return dbType;
        }
    }
}
