/*
 * Sets up the application's database and reads and writes its configuration. CheckDatabase and
 * CreateDatabase look up and create a database by name over a given connection string. CreateTable
 * then runs the script file Garments.sql against it in batches split on GO lines, each batch on
 * its own connection through ExecuteSql. Connection strings are added and read through
 * ConfigurationManager, while app settings are edited directly as XML in Garments-RFID.exe.config,
 * loaded by loadConfigDocument and saved back to the same relative path. The database and
 * connection-string methods catch errors and report false or an empty string; the XML setting
 * methods throw instead.
 */
#region

using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using ConfigurationSettings=System.Configuration.ConfigurationSettings;
using FileAccess=System.IO.FileAccess;
using FileMode=System.IO.FileMode;
using FileStream=System.IO.FileStream;

#endregion

namespace DBConfiguration
{
    public class DBConfig
    {
        /// <summary>
        /// True whenever the key is present in appSettings, even with an empty value; false when it
        /// is missing or reading the section fails.
        /// </summary>
        public bool CheckConfig(string key)
        {
            try
            {
                string value = ConfigurationSettings.AppSettings[key];
                if (value == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Opens a fresh connection, looks the name up in sys.databases and closes the connection
        /// in finally.
        /// </summary>
        public bool CheckDatabase(string conString, string DBName)
        {
            SqlConnection sqlConnect = new SqlConnection(conString);
            string sqlStatement = "select * from sys.databases where name = @name";

            try
            {
                if (sqlConnect.State == ConnectionState.Closed)
                {
                    sqlConnect.Open();
                }
                var sqlCmd = new SqlCommand(sqlStatement, sqlConnect);
                // A null name is sent as the empty string, since a null parameter value would
                // count as not supplied.
                sqlCmd.Parameters.AddWithValue("@name", DBName ?? "");
                var sadapt = new SqlDataAdapter(sqlCmd);
                var _ds = new DataSet();
                sadapt.Fill(_ds, "table1");

                if (_ds != null && _ds.Tables.Count > 0 && _ds.Tables[0].Rows.Count > 0)
                {
                    // The first column of a sys.databases row is the name, so a found row reads as
                    // true. Any error, such as a failed login, gives false just as a missing
                    // database does.
                    return _ds.Tables[0].Rows[0][0].ToString() != "";
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                sqlConnect.Close();
            }
        }

        public bool CreateDatabase(string conString, string DBName)
        {
            SqlConnection sqlConnect = new SqlConnection(conString);
            // The existence test and the create run in one batch, and quotename brackets the name
            // so it is used as one identifier, not as SQL text. An existing database is left alone
            // and the call still returns true.
            const string sqlStatement =
                "if not exists(select * from sys.databases where name = @name) " +
                "begin declare @sql nvarchar(max) = N'create database ' + quotename(@name); exec(@sql) end";
            try
            {
                if (sqlConnect.State == ConnectionState.Closed)
                {
                    sqlConnect.Open();
                }
                var sqlCmd = new SqlCommand(sqlStatement, sqlConnect);
                sqlCmd.Parameters.AddWithValue("@name", DBName ?? "");
                sqlCmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                sqlConnect.Close();
            }
        }

        /// <summary>
        /// Adds a connection string to the executable's configuration file, saves only modified
        /// sections, and refreshes connectionStrings so ReadKey in the same process sees the new
        /// entry. Any failure, such as a file that cannot be written, gives false.
        /// </summary>
        public bool CreateKey(string key, string value)
        {
            try
            {
                Configuration configuration =
                    ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                configuration.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings(key,
                                                                                                   value));
                configuration.Save(ConfigurationSaveMode.Modified, true);
                ConfigurationManager.RefreshSection("connectionStrings");
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs the script file in the working directory batch by batch, splitting on "GO" lines
        /// the way a query tool would.
        /// </summary>
        public bool CreateTable(string conString)
        {
            StringBuilder sb = new StringBuilder();
            bool result = true;

            try
            {
                StreamReader r = new StreamReader("Garments.sql");
                
                string sqlScript = r.ReadToEnd();
                r.Close();
                // An empty or whitespace-only script throws here, which the catch below turns into
                // false, as it does a missing file.
                if (sqlScript.Trim().Length == 0)
                {
                    throw (new ApplicationException("Invalid Sql SCRIPT..."));
                }
                string sqlStatement = "";
                int index = 0;
                // A separator is "GO" alone on its line, so a word holding GO does not split a batch.
                index = NextSeparator(sqlScript, index);
                int startIndex = 0;
                if (index > 0)
                {
                    while (index > 0)
                    {
                        // A batch runs from startIndex up to the G of the next separator. For a
                        // script of A, a newline, GO, a newline and B, the separator is found at
                        // index 2, so the first batch is A with its newline, and startIndex then
                        // moves to 4, just past GO.
                        sqlStatement = sqlScript.Substring(startIndex, index - startIndex);
                        {
                            // A blank batch, as between two separators, has nothing to run.
                            bool exeSql = sqlStatement.Trim().Length == 0 || ExecuteSql(sqlStatement, conString);
                            if (exeSql)
                            {
                                // Adding 2 skips the two letters of GO; the rest of that line is
                                // whitespace that only leads the next batch.
                                startIndex = index + 2;
                                index = NextSeparator(sqlScript, startIndex);
                                // With no separator left, whatever follows the last GO runs as the
                                // final batch if it is not blank, and the loop ends because index
                                // is negative.
                                if (index < 0)
                                {
                                    sqlStatement = sqlScript.Substring(startIndex,
                                                                       sqlScript.Length - startIndex);
                                    if (sqlStatement.Trim().Length > 0)
                                    {
                                        if (!ExecuteSql(sqlStatement, conString))
                                        {
                                            result = false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A failed batch marks the whole run as failed but does not stop
                                // it; the remaining batches are still sent.
                                result = false;
                                startIndex = index + 2;
                                index = NextSeparator(sqlScript, startIndex);
                                if (index < 0)
                                {
                                    sqlStatement = sqlScript.Substring(startIndex,
                                                                       sqlScript.Length - startIndex);
                                    if (sqlStatement.Trim().Length > 0)
                                    {
                                        if (!ExecuteSql(sqlStatement, conString))
                                        {
                                            result = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With no separator, the whole script runs as a single batch.
                    if (!ExecuteSql(sqlScript, conString))
                    {
                        result = false;
                    }
                }
                if (!result)
                {
                    // Raising here lands in the catch below, so any failed batch makes the method
                    // return false after all batches have run.
                    throw (new ApplicationException(sb.ToString()));
                }
                return result;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs one batch on its own connection, which is closed in finally; errors come back as
        /// false rather than as an exception.
        /// </summary>
        private bool ExecuteSql(string sSql, string conString)
        {
            SqlConnection sqlConnect = new SqlConnection(conString);

            try
            {
                if (sqlConnect.State == ConnectionState.Closed)
                {
                    sqlConnect.Open();
                }
                var sqlCmd = new SqlCommand(sSql, sqlConnect);
                sqlCmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                sqlConnect.Close();
            }
        }

        /// <summary>
        /// The position of the next "GO" that stands alone on its line, from start; -1 when none.
        /// </summary>
        private static int NextSeparator(string sqlScript, int start)
        {
            // Multiline lets ^ and $ match at each line, and \r? allows CRLF endings, since $
            // matches only before \n. The match is case-sensitive, so a lowercase go does not
            // split. Group 1's index is the G itself, not the start of the line.
            Match separator = new Regex(@"^[ \t]*(GO)[ \t]*\r?$", RegexOptions.Multiline).Match(sqlScript, start);
            return separator.Success ? separator.Groups[1].Index : -1;
        }

        public static string getConfigFilePath()
        {
            // A relative path, resolved against the current working directory, not the
            // executable's folder.
            return "Garments-RFID.exe.config";
        }

        public static XmlDocument loadConfigDocument()
        {
            XmlDocument doc = null;
            try
            {
                doc = new XmlDocument();
                // With no resolver, DTDs and external entities referenced by the file are not
                // fetched.
                doc.XmlResolver = null;
                doc.Load(getConfigFilePath());
                return doc;
            }
            catch (System.IO.FileNotFoundException e)
            {
                // Only a missing file is rewrapped; other load errors, such as malformed XML,
                // propagate unchanged.
                throw new Exception("No configuration file found.", e);
            }
        }

        public string ReadKey(string key)
        {
            try
            {
                // A missing key makes the indexer return null, and reading ConnectionString from
                // it throws, so the caller gets an empty string.
                return ConfigurationManager.ConnectionStrings[key].ConnectionString;
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        public string ReadSetting(string key)
        {
            return ConfigurationSettings.AppSettings[key];
        }

        public void RemoveSetting(string key)
        {
            XmlDocument doc = loadConfigDocument();

            // retrieve appSettings node
            XmlNode node = doc.SelectSingleNode("//appSettings");

            try
            {
                if (node == null)
                    throw new InvalidOperationException("appSettings section not found in config file.");

                // The XPath starts from the document root, not from node. When no add element has
                // the key, the null from SelectSingleNode reaches RemoveChild, and the catch below
                // reports a NullReferenceException as a missing key.
                node.RemoveChild(node.SelectSingleNode(string.Format("//add[@key='{0}']", key)));
                doc.Save(getConfigFilePath());
            }
            catch (NullReferenceException e)
            {
                throw new Exception(string.Format("The key {0} does not exist.", key), e);
            }
        }

        /// <summary>
        /// Sets the value on an existing add element for key, or appends a new one under
        /// appSettings, then saves the whole document back to the same relative path.
        /// </summary>
        public void WriteSetting(string key, string value)
        {
            XmlDocument doc = loadConfigDocument();

            // retrieve appSettings node
            XmlNode node = doc.SelectSingleNode("//appSettings");

            if (node == null)
                throw new InvalidOperationException("appSettings section not found in config file.");

            try
            {
                // select the 'add' element that contains the key
                XmlElement elem = (XmlElement) node.SelectSingleNode(string.Format("//add[@key='{0}']", key));

                if (elem != null)
                {
                    // add value for key
                    elem.SetAttribute("value", value);
                }
                else
                {
                    // key was not found so create the 'add' element 
                    // and set it's key/value attributes 
                    elem = doc.CreateElement("add");
                    elem.SetAttribute("key", key);
                    elem.SetAttribute("value", value);
                    node.AppendChild(elem);
                }
                doc.Save(getConfigFilePath());
            }
            catch
            {
                throw;
            }
        }
    }
}
