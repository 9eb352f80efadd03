using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Conversions between model values, the values a row holds (parameters and query results)
    /// and the text a tournament file holds. Enums are stored as integers, strings are never null.
    /// </summary>
    public static class DbValue
    {
        private const string kDateFormat = "yyyy-MM-ddTHH:mm:ss.FFFFFFF";

        /// <summary>
        /// An empty row: column names compare without case, since PostgreSQL folds them to lower case.
        /// </summary>
        public static IDictionary<string, object> NewRow()
        {
            return new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A copy of a query result row that compares column names without case.
        /// </summary>
        public static IDictionary<string, object> CopyRow(IDictionary<string, object> source)
        {
            IDictionary<string, object> row = NewRow();
            foreach (KeyValuePair<string, object> kv in source)
                row[kv.Key] = kv.Value is DBNull ? null : kv.Value;
            return row;
        }

        /// <summary>
        /// The value a column stores for a model value of the given type.
        /// </summary>
        public static object ToDb(object value, Type type)
        {
            if (value == null)
                return type == typeof(string) ? "" : null;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsEnum)
                return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            return value;
        }

        /// <summary>
        /// The model value of the given type for a value read from a column (or from a file).
        /// </summary>
        public static object FromDb(object raw, Type type)
        {
            if (raw == null || raw is DBNull)
            {
                if (type == typeof(string))
                    return "";
                if (type.IsValueType && Nullable.GetUnderlyingType(type) == null)
                    return Activator.CreateInstance(type);
                return null;
            }
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(raw))
                return raw;
            if (t.IsEnum)
                return Enum.ToObject(t, Convert.ToInt64(raw, CultureInfo.InvariantCulture));
            if (t == typeof(bool))
            {
                string s = raw as string;
                if (s != null)
                    return s == "1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase);
                return Convert.ToInt64(raw, CultureInfo.InvariantCulture) != 0;
            }
            if (t == typeof(DateTime))
            {
                string s = raw as string;
                if (s != null)
                    return DateTime.Parse(s, CultureInfo.InvariantCulture);
            }
            if (t == typeof(string))
                return Convert.ToString(raw, CultureInfo.InvariantCulture);
            return Convert.ChangeType(raw, t, CultureInfo.InvariantCulture);
        }

        public static long ToLong(object raw)
        {
            return Convert.ToInt64(raw, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The text a tournament file holds for a column value; null stays null.
        /// </summary>
        public static string ToText(object value)
        {
            if (value == null)
                return null;
            if (value is bool)
                return (bool)value ? "true" : "false";
            if (value is DateTime)
                return ((DateTime)value).ToString(kDateFormat, CultureInfo.InvariantCulture);
            IFormattable f = value as IFormattable;
            if (f != null)
                return f.ToString(null, CultureInfo.InvariantCulture);
            return value.ToString();
        }

        /// <summary>
        /// The value of the given type that ToText wrote as text.
        /// </summary>
        public static object FromText(string text, Type type)
        {
            if (text == null)
                return FromDb(null, type);
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t == typeof(string))
                return text;
            if (t == typeof(bool))
                return XmlConvert.ToBoolean(text);
            if (t == typeof(DateTime))
                return DateTime.ParseExact(text, kDateFormat, CultureInfo.InvariantCulture);
            if (t.IsEnum)
                return Enum.ToObject(t, long.Parse(text, CultureInfo.InvariantCulture));
            return Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// True when both rows hold the same columns with equal values.
        /// </summary>
        public static bool RowsEqual(IDictionary<string, object> a, IDictionary<string, object> b)
        {
            if (a == null || b == null)
                return a == b;
            if (a.Count != b.Count)
                return false;
            foreach (KeyValuePair<string, object> kv in a)
            {
                object other;
                if (!b.TryGetValue(kv.Key, out other) || !Equals(kv.Value, other))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True when both lists hold equal rows in the same order.
        /// </summary>
        public static bool RowListsEqual(IList<IDictionary<string, object>> a, IList<IDictionary<string, object>> b)
        {
            if (a == null || b == null)
                return a == b;
            if (a.Count != b.Count)
                return false;
            for (int i = 0; i < a.Count; i++)
            {
                if (!RowsEqual(a[i], b[i]))
                    return false;
            }
            return true;
        }
    }
}
