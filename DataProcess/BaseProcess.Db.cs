using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using FuncUtility;
using Mono.Data.Sqlite;

namespace DataProcess
{
    /// <summary>
    /// The database: one SQLite file in the program folder, made from the embedded schema.sql on
    /// first use. Tables are named after their data-access class (CoinsRule, CoinsAccount ...) and
    /// their columns after the entity's properties, so rows map onto entities by name.
    /// SQL placeholders are @p0, @p1 ... bound from the args in order.
    /// </summary>
    public partial class BaseProcess
    {
        private static readonly object DbLock = new object();
        private static string _DbFile;
        private static readonly Dictionary<string, HashSet<string>> TableColumns = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The database file; "IxriVex.db" in the program folder unless set (tests point it elsewhere)
        /// </summary>
        public static string DbFile
        {
            get { return _DbFile ?? Utils.GetMapPath("IxriVex.db"); }
            set { lock (DbLock) { _DbFile = value; TableColumns.Clear(); } }
        }

        /// <summary>
        /// An open connection; the file is created from schema.sql when it does not exist yet
        /// </summary>
        public static SqliteConnection GetConnection()
        {
            string file = DbFile;
            lock (DbLock)
            {
                bool isNew = !File.Exists(file);
                SqliteConnection conn = new SqliteConnection("Data Source=" + file + ";Version=3;");
                conn.Open();
                if (isNew)
                {
                    using (Stream s = typeof(BaseProcess).Assembly.GetManifestResourceStream("DataProcess.schema.sql"))
                    using (StreamReader reader = new StreamReader(s))
                    using (SqliteCommand cmd = new SqliteCommand(reader.ReadToEnd(), conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
                using (SqliteCommand cmd = new SqliteCommand("PRAGMA busy_timeout=5000;", conn))
                {
                    cmd.ExecuteNonQuery();
                }
                return conn;
            }
        }

        private static SqliteCommand BuildCommand(SqliteConnection conn, string sql, object[] args)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            for (int i = 0; args != null && i < args.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, ToDbValue(args[i]));
            }
            return cmd;
        }

        private static object ToDbValue(object value)
        {
            if (value == null)
            {
                return DBNull.Value;
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            }
            if (value is decimal)
            {
                return (double)(decimal)value;
            }
            if (value is bool)
            {
                return (bool)value ? 1 : 0;
            }
            if (value is Enum)
            {
                return Convert.ToInt32(value);
            }
            return value;
        }

        /// <summary>
        /// Runs SQL that returns no rows; the number of rows changed
        /// </summary>
        public static int ExecuteNonQuery(string sql, params object[] args)
        {
            using (SqliteConnection conn = GetConnection())
            using (SqliteCommand cmd = BuildCommand(conn, sql, args))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The first column of the first row, or null
        /// </summary>
        public static object ExecuteScalar(string sql, params object[] args)
        {
            using (SqliteConnection conn = GetConnection())
            using (SqliteCommand cmd = BuildCommand(conn, sql, args))
            {
                object ret = cmd.ExecuteScalar();
                return ret == DBNull.Value ? null : ret;
            }
        }

        /// <summary>
        /// The rows of a query as entities: each column sets the property of the same name
        /// </summary>
        public static T[] Query<T>(string sql, params object[] args) where T : new()
        {
            List<T> list = new List<T>();
            using (SqliteConnection conn = GetConnection())
            using (SqliteCommand cmd = BuildCommand(conn, sql, args))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                PropertyInfo[] props = new PropertyInfo[reader.FieldCount];
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    PropertyInfo p = typeof(T).GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    props[i] = (p != null && p.CanWrite) ? p : null;
                }
                while (reader.Read())
                {
                    T item = new T();
                    for (int i = 0; i < props.Length; i++)
                    {
                        if (props[i] != null && !reader.IsDBNull(i))
                        {
                            props[i].SetValue(item, FromDbValue(reader.GetValue(i), props[i].PropertyType), null);
                        }
                    }
                    list.Add(item);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// The first row of a query as an entity, or null
        /// </summary>
        public static T QueryItem<T>(string sql, params object[] args) where T : class, new()
        {
            T[] list = Query<T>(sql, args);
            return list.Length > 0 ? list[0] : null;
        }

        private static object FromDbValue(object value, Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t == typeof(string))
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            if (t == typeof(DateTime))
            {
                return value is DateTime ? value : Utils.GetDateTimeFromString(Convert.ToString(value, CultureInfo.InvariantCulture));
            }
            if (t == typeof(decimal))
            {
                return Utils.GetDecimal(value is double ? ((double)value).ToString("R", CultureInfo.InvariantCulture) : value);
            }
            if (t == typeof(bool))
            {
                return Convert.ToInt64(value) != 0;
            }
            if (t.IsEnum)
            {
                return Enum.ToObject(t, Convert.ToInt32(value));
            }
            return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        }

        private static HashSet<string> GetColumns(string table)
        {
            lock (DbLock)
            {
                HashSet<string> cols;
                if (!TableColumns.TryGetValue(table, out cols))
                {
                    cols = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    using (SqliteConnection conn = GetConnection())
                    using (SqliteCommand cmd = new SqliteCommand("PRAGMA table_info(" + table + ")", conn))
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            cols.Add(reader["name"].ToString());
                        }
                    }
                    TableColumns[table] = cols;
                }
                return cols;
            }
        }

        private static List<PropertyInfo> ColumnProperties(string table, object entity, string keyColumn)
        {
            HashSet<string> cols = GetColumns(table);
            List<PropertyInfo> props = new List<PropertyInfo>();
            foreach (PropertyInfo p in entity.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.CanRead && p.CanWrite && cols.Contains(p.Name) && !string.Equals(p.Name, keyColumn, StringComparison.OrdinalIgnoreCase))
                {
                    props.Add(p);
                }
            }
            return props;
        }

        /// <summary>
        /// Inserts the entity's properties that the table has as columns (all but ID; null ones
        /// keep the column's default); the new ID
        /// </summary>
        public static long InsertEntity(string table, object entity)
        {
            List<PropertyInfo> props = ColumnProperties(table, entity, "ID");
            props.RemoveAll(p => p.GetValue(entity, null) == null);
            string[] names = new string[props.Count];
            string[] marks = new string[props.Count];
            object[] args = new object[props.Count];
            for (int i = 0; i < props.Count; i++)
            {
                names[i] = props[i].Name;
                marks[i] = "@p" + i;
                args[i] = props[i].GetValue(entity, null);
            }
            using (SqliteConnection conn = GetConnection())
            {
                using (SqliteCommand cmd = BuildCommand(conn, "INSERT INTO " + table + " (" + string.Join(",", names) + ") VALUES (" + string.Join(",", marks) + ")", args))
                {
                    cmd.ExecuteNonQuery();
                }
                using (SqliteCommand cmd = new SqliteCommand("SELECT last_insert_rowid()", conn))
                {
                    return Convert.ToInt64(cmd.ExecuteScalar());
                }
            }
        }

        /// <summary>
        /// Writes the entity's properties that the table has as columns onto the row of its ID;
        /// the number of rows changed
        /// </summary>
        public static int UpdateEntity(string table, object entity)
        {
            return UpdateEntity(table, entity, ColumnProperties(table, entity, "ID").ConvertAll(p => p.Name));
        }

        /// <summary>
        /// Writes the entity's properties named in columns onto the row of its ID; the number of rows changed
        /// </summary>
        internal static int UpdateEntity(string table, object entity, IList<string> columns)
        {
            List<object> args = new List<object>();
            string sql = "UPDATE " + table + " SET " + SetClause(entity, columns, args) + " WHERE ID=@p" + args.Count;
            args.Add(entity.GetType().GetProperty("ID").GetValue(entity, null));
            return ExecuteNonQuery(sql, args.ToArray());
        }

        /// <summary>
        /// "a=@pN,b=@pN+1..." for the entity's properties named in columns, their values appended to args
        /// </summary>
        internal static string SetClause(object entity, IList<string> columns, List<object> args)
        {
            string[] sets = new string[columns.Count];
            for (int i = 0; i < columns.Count; i++)
            {
                sets[i] = columns[i] + "=@p" + args.Count;
                args.Add(entity.GetType().GetProperty(columns[i]).GetValue(entity, null));
            }
            return string.Join(",", sets);
        }

        /// <summary>
        /// " AND column=@pN" when value is not empty (column ends with its operator, e.g. "r.ApiCode="), the value appended to args
        /// </summary>
        internal static string Filter(string column, string value, List<object> args)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }
            args.Add(value);
            return " AND " + column + "@p" + (args.Count - 1);
        }

        /// <summary>
        /// A comma list ("12,15" or "'ba','bac'") as placeholders, the values appended to args; quotes around
        /// items are dropped, empty items skipped, numeric lists take whole numbers only. "" when no value is left
        /// </summary>
        internal static string InList(string list, List<object> args, bool numeric)
        {
            List<string> marks = new List<string>();
            foreach (string part in (list ?? "").Split(','))
            {
                string value = part.Trim().Trim('\'').Trim();
                long id = 0;
                if (value == "" || (numeric && !long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out id)))
                {
                    continue;
                }
                marks.Add("@p" + args.Count);
                args.Add(numeric ? (object)id : value);
            }
            return string.Join(",", marks.ToArray());
        }
    }
}
