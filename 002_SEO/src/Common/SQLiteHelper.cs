/*
 * The local database: healper.sqlite in the startup folder, through Mono.Data.Sqlite. Rows map to
 * models by column and property name; a DateTime is stored as yyyy-MM-dd text. Values go in as
 * parameters; the caller's condition text is used as given.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace WinformMng.Data
{
    /// <summary>
    /// Each public method opens its own connection through Open and disposes it, along with its
    /// commands and reader, before it returns, so no connection is held between calls.
    /// </summary>
    public static class SQLiteHelper
    {
        public static string DatabasePath
        {
            get { return Path.Combine(Application.StartupPath, "healper.sqlite"); }
        }

        /// <summary>Creates the database file if needed, and the table by createSql unless it exists.</summary>
        public static void CreateTable(string table, string createSql)
        {
            using (SqliteConnection connection = Open())
            {
                using (SqliteCommand check = connection.CreateCommand())
                {
                    // The table name goes in as a parameter, and SQLite's = compares text
                    // case-sensitively, so the name must match the stored spelling exactly for the
                    // table to count as existing.
                    check.CommandText = "SELECT count(*) FROM sqlite_master WHERE type='table' AND name=@name";
                    check.Parameters.AddWithValue("@name", table);
                    // count(*) is 0 or 1 here; on 1 the method returns early, so createSql never
                    // runs and an existing table keeps its rows.
                    if (Convert.ToInt64(check.ExecuteScalar()) > 0)
                        return;
                }
                using (SqliteCommand create = connection.CreateCommand())
                {
                    // createSql runs exactly as given; the table argument is used only in the
                    // check above, so both must name the same table.
                    create.CommandText = createSql;
                    create.ExecuteNonQuery();
                }
            }
        }

        /// <summary>Every row of "SELECT * FROM table condition" as a model.</summary>
        public static List<T> DatabaseToModels<T>(string table, string condition) where T : new()
        {
            List<T> models = new List<T>();
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = connection.CreateCommand())
            {
                // Example: table "Keys" with condition "WHERE Url=@u" gives "SELECT * FROM [Keys]
                // WHERE Url=@u"; an empty condition returns every row.
                command.CommandText = "SELECT * FROM [" + table + "] " + condition;
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        T model = new T();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // GetProperty matches public properties by exact, case-sensitive name,
                            // so a column named "url" leaves a property named "Url" unfilled;
                            // columns with no matching property are skipped.
                            PropertyInfo property = typeof(T).GetProperty(reader.GetName(i));
                            object value = reader.GetValue(i);
                            // A NULL column leaves the property at whatever new T() gave it.
                            if (property != null && property.CanWrite && value != DBNull.Value)
                                property.SetValue(model, ToPropertyType(value, property.PropertyType), null);
                        }
                        models.Add(model);
                    }
                }
            }
            return models;
        }

        /// <summary>Inserts the model's properties, leaving out keyColumn (filled by the database).</summary>
        public static void ModelToDatabase<T>(string table, T model, string keyColumn)
        {
            // Indexers are excluded because GetValue with no index arguments cannot read them;
            // every remaining property name must exist as a column in the table.
            PropertyInfo[] properties = typeof(T).GetProperties()
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && p.Name != keyColumn).ToArray();
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = connection.CreateCommand())
            {
                // Example: properties Keyword and Url give "INSERT INTO [t] ([Keyword], [Url])
                // VALUES (@p0, @p1)"; the shared index keeps each column paired with its value.
                command.CommandText = string.Format("INSERT INTO [{0}] ({1}) VALUES ({2})", table,
                    string.Join(", ", properties.Select(p => "[" + p.Name + "]")),
                    string.Join(", ", properties.Select((p, i) => "@p" + i)));
                for (int i = 0; i < properties.Length; i++)
                {
                    object value = properties[i].GetValue(model, null);
                    // Only the date is kept, so the time of day is lost; read back, it becomes
                    // midnight of that day.
                    if (value is DateTime)
                        value = ((DateTime)value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                    command.Parameters.AddWithValue("@p" + i, value ?? DBNull.Value);
                }
                command.ExecuteNonQuery();
            }
        }

        private static SqliteConnection Open()
        {
            SqliteConnection connection = new SqliteConnection("Data Source=" + DatabasePath + ";Version=3");
            connection.Open();
            return connection;
        }

        private static object ToPropertyType(object value, Type type)
        {
            // Unwrapping Nullable lets an int? property be filled through int; a null value never
            // reaches this method.
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(DateTime) && value is string)
                return DateTime.Parse((string)value, CultureInfo.InvariantCulture);
            // SQLite returns integers as long; ChangeType narrows them, so 3L becomes 3, and a
            // value outside the target type's range throws OverflowException.
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
