using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace easyTrack.Tests
{
    /// <summary>SQL the tests run on the test database, values as parameters @p1, @p2, ...</summary>
    static class Db
    {
        /// <summary>Runs the statement; it must change a row.</summary>
        public static void Sql(string sql, params object[] values)
        {
            DataCon dc = new DataCon();
            Assert.True(dc.RunCommand(sql, values.Select((v, i) => "@p" + (i + 1)).ToArray(), values) > 0, dc.Err + " " + sql);
        }

        public static DataRow Row(string sql, params object[] values)
        {
            return new DataCon().RunQuery(sql, values.Select((v, i) => "@p" + (i + 1)).ToArray(), values).Rows[0];
        }

        public static object Field(string sql, params object[] values)
        {
            return Row(sql, values)[0];
        }

        /// <summary>The id an auto-id procedure hands out, read as the screens read it.</summary>
        public static int Next(SqlDataReader reader)
        {
            using (reader)
            {
                reader.Read();
                return int.Parse(reader[0].ToString());
            }
        }
    }
}
