using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace DataLib.Core.Helper
{
    /// <summary>
    /// Makes a T from the current row of a reader: each public settable property whose name
    /// matches a column (ignoring letter case) gets the column's value, converted to the
    /// property's type. DBNull leaves the property at its default.
    /// </summary>
    public class DynamicBuilder<T>
    {
        private readonly List<KeyValuePair<int, PropertyInfo>> _map = new List<KeyValuePair<int, PropertyInfo>>();

        public static DynamicBuilder<T> CreateBuilder(IDataRecord record)
        {
            DynamicBuilder<T> builder = new DynamicBuilder<T>();
            if (record == null) return builder;
            for (int i = 0; i < record.FieldCount; i++)
            {
                PropertyInfo property = typeof(T).GetProperty(record.GetName(i),
                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property != null && property.CanWrite)
                    builder._map.Add(new KeyValuePair<int, PropertyInfo>(i, property));
            }
            return builder;
        }

        public T Build(IDataRecord record)
        {
            T result = Activator.CreateInstance<T>();
            foreach (KeyValuePair<int, PropertyInfo> column in _map)
            {
                object value = record.GetValue(column.Key);
                if (value == null || value == DBNull.Value) continue;
                Type type = Nullable.GetUnderlyingType(column.Value.PropertyType) ?? column.Value.PropertyType;
                column.Value.SetValue(result, type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type));
            }
            return result;
        }
    }
}
