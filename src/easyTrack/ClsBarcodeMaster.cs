/*
 * Builds SQL commands for barcode label queries, label changes and event logging, and hands each
 * one to a single shared DataCon object to run. The text-query methods run the SQL string exactly
 * as the caller passes it. Only LogEvent sends its values as parameters, to a stored procedure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace easyTrack
{
    public class ClsBarcodeMaster
    {
        /// <summary>
        /// One DataCon per instance, shared by every method here, so connection handling stays
        /// inside DataCon.
        /// </summary>
        DataCon conn = new DataCon();
        public DataTable GetBarcodeLabels(string SQL)
        {
            SqlCommand objSqlCommand = new SqlCommand();
            objSqlCommand.CommandType = CommandType.Text;
            objSqlCommand.CommandText = SQL;
            return conn.GetTable(objSqlCommand);
        }
        
        /// <summary>
        /// Returns whatever status string DataCon.ExecuteDB reports for the statement.
        /// </summary>
        public string LabelOperation(string SQL)
        {
            SqlCommand objSqlCommand = new SqlCommand();
            objSqlCommand.CommandType = CommandType.Text;
            objSqlCommand.CommandText = SQL;
            return conn.ExecuteDB(objSqlCommand);
        }
        /// <summary>
        /// Each argument is bound to its matching @-named parameter of dev_spLogevent.
        /// </summary>
        public string LogEvent(DateTime logdate, string logid, string logaction, string custid)
        {
            SqlCommand objSqlCommand = new SqlCommand();
            objSqlCommand.CommandType = CommandType.StoredProcedure;
            objSqlCommand.CommandText = "dev_spLogevent";
            objSqlCommand.Parameters.AddWithValue("@tdlogdate", logdate);
            objSqlCommand.Parameters.AddWithValue("@tcloginid", logid);
            objSqlCommand.Parameters.AddWithValue("@tclogaction", logaction);
            objSqlCommand.Parameters.AddWithValue("@tccustid", custid);
            return conn.ExecuteDB(objSqlCommand);
        }


        /// <summary>
        /// The caller must read and dispose the returned SqlDataReader.
        /// </summary>
        public SqlDataReader GetAutoLabelId(string SQL)
        {
            SqlCommand objSqlCommand = new SqlCommand();
            objSqlCommand.CommandType = CommandType.Text;
            objSqlCommand.CommandText = SQL;
            return conn.ExecuteReader(objSqlCommand);
        }

        }
}
