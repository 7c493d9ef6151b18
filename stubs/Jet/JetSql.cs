// Stand-in for System.Data.OleDb (Jet 4.0), which cannot run here: hands on to SQLite through Mono.Data.Sqlite.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Turns the Jet SQL that the program sends into SQLite's: #MM/dd/yy# literals, SELECT TOP n,
    /// a trailing ";", and positional "?" markers. Dates are stored as text 'YYYY-MM-DD HH:MM:SS'.
    /// </summary>
    internal static class JetSql
    {
        private const string Stored = "yyyy-MM-dd HH:mm:ss";
        private static readonly CultureInfo Us = new CultureInfo("en-US");
        private static readonly Regex DateLiteral = new Regex(@"\G#\s*(\d{1,2})[/.-](\d{1,2})[/.-](\d{4}|\d{2})\s*#");
        private static readonly Regex Top = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
        private static readonly Regex Table = new Regex(@"\b(?:FROM|INTO|UPDATE)\s+\[?(\w+)", RegexOptions.IgnoreCase);
        private static readonly Regex Insert = new Regex(@"^\s*INSERT\s+INTO\s+\[?\w+\]?\s*\(([^)]*)\)\s*VALUES\s*\(", RegexOptions.IgnoreCase);
        private static readonly Regex Compared = new Regex(@"(\w+)\]?\s*(?:=|<>|<=|>=|<|>)\s*$");
        private static readonly Dictionary<string, Dictionary<string, string>> Types = new Dictionary<string, Dictionary<string, string>>();

        public static string Translate(string sql, OleDbConnection connection, List<object> values, SqliteParameterCollection target)
        {
            sql = sql.Trim().TrimEnd(';');
            string limit = "";
            Match top = Top.Match(sql);
            if (top.Success)
            {
                // TOP n becomes LIMIT n, which stops at exactly n rows, whereas Jet's TOP with
                // ORDER BY also returns any rows tied with the last one.
                limit = " LIMIT " + top.Groups[1].Value;
                sql = "SELECT " + sql.Substring(top.Length);
            }
            Match table = Table.Match(sql);
            Dictionary<string, string> types = table.Success ? ColumnTypes(connection, table.Groups[1].Value) : new Dictionary<string, string>();
            Match insert = Insert.Match(sql);
            string[] insertColumns = insert.Success ? insert.Groups[1].Value.Split(',') : null;
            int valueIndex = 0;
            bool quoted = false;
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                Match date;
                quoted ^= c == '\'';
                if (!quoted && c == '#' && (date = DateLiteral.Match(sql, i)).Success)
                {
                    text.Append("'" + LiteralDate(date).ToString(Stored, CultureInfo.InvariantCulture) + "'");
                    i += date.Length - 1;
                }
                else if (!quoted && c == '?')
                {
                    // The column that the "?" stands for: its place in the INSERT list, or "column op ?".
                    Match compared = Compared.Match(text.ToString());
                    string column = insert.Success && i >= insert.Length ? insertColumns[valueIndex].Trim().Trim('[', ']')
                        : compared.Success ? compared.Groups[1].Value : "";
                    if (target.Count >= values.Count)
                    {
                        throw new OleDbException("No value given for one or more required parameters.");
                    }
                    string type;
                    types.TryGetValue(column, out type);
                    string name = "@p" + target.Count;
                    target.Add(new SqliteParameter(name, Coerce(values[target.Count], type)));
                    text.Append(name);
                }
                else
                {
                    if (!quoted && c == ',' && insert.Success && i >= insert.Length)
                    {
                        valueIndex++;
                    }
                    text.Append(c);
                }
            }
            return text.Append(limit).ToString();
        }

        // Read month first, as Jet does (day first when the month is past 12); yy 00-29 is 20yy.
        private static DateTime LiteralDate(Match m)
        {
            int month = int.Parse(m.Groups[1].Value), day = int.Parse(m.Groups[2].Value), year = int.Parse(m.Groups[3].Value);
            if (month > 12)
            {
                int swap = month;
                month = day;
                day = swap;
            }
            if (m.Groups[3].Length == 2)
            {
                year += year < 30 ? 2000 : 1900;
            }
            try
            {
                return new DateTime(year, month, day);
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new OleDbException("Syntax error in date in query expression '" + m.Value + "'.");
            }
        }

        // Converts a bound value as Jet does with Locale Identifier 1033. bool is stored as 1/0.
        private static object Coerce(object value, string type)
        {
            if (value == null || value is DBNull || type == null)
            {
                return value ?? DBNull.Value;
            }
            type = type.ToUpperInvariant();
            if (type.Contains("DATE"))
            {
                DateTime date;
                if (value is DateTime)
                {
                    date = (DateTime)value;
                }
                else if (!DateTime.TryParse(Convert.ToString(value, Us), Us, DateTimeStyles.AllowWhiteSpaces, out date))
                {
                    throw Mismatch();
                }
                return date.ToString(Stored, CultureInfo.InvariantCulture);
            }
            if (!type.Contains("INT") && !type.Contains("REAL"))
            {
                return value;
            }
            double number;
            if (value is bool)
            {
                number = (bool)value ? 1 : 0;
            }
            else if (value is string || value is char)
            {
                if (!double.TryParse(value.ToString(), NumberStyles.Any, Us, out number))
                {
                    throw Mismatch();
                }
            }
            else if (value is IConvertible && !(value is DateTime))
            {
                number = Convert.ToDouble(value, Us);
            }
            else
            {
                throw Mismatch();
            }
            if (type.Contains("INT"))
            {
                number = Math.Round(number);
                if (number > int.MaxValue || number < int.MinValue)
                {
                    throw new OleDbException("Overflow");
                }
                return (long)number;
            }
            if (Math.Abs(number) > 922337203685477.5807)
            {
                throw new OleDbException("Overflow");
            }
            return number;
        }

        private static OleDbException Mismatch()
        {
            return new OleDbException("Data type mismatch in criteria expression.");
        }

        // Declared column types from PRAGMA table_info, kept per file and table.
        private static Dictionary<string, string> ColumnTypes(OleDbConnection connection, string table)
        {
            string key = connection.DataFile + "|" + table.ToUpperInvariant();
            Dictionary<string, string> types;
            if (!Types.TryGetValue(key, out types))
            {
                types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                using (SqliteCommand command = new SqliteCommand("PRAGMA table_info([" + table + "])", connection.OpenSqlite()))
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        types[reader["name"].ToString()] = reader["type"].ToString();
                    }
                }
                // The cached types are never cleared, so a column added or retyped after a table's
                // first lookup keeps its old type here, whereas Jet always uses the current
                // schema.
                Types[key] = types;
            }
            return types;
        }
    }
}
