/*
 * Wraps the department stored procedures the same way as ClsCompany. Each method builds a new
 * SqlCommand, binds its arguments by name and passes it to the instance's shared DataCon. It gets
 * back a DataTable, a SqlDataReader or the string from ExecuteDB. The asset and custodian lookups
 * are keyed by department id alone, and the other procedure calls by customer id as well.
 * CheckDepartmentDuplicate is the exception, running inline SQL through a DataCon of its own.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using easyTrack;

public class ClsDepartment
    {
        //DataBase Connection
        DataCon conn = new DataCon();

        public ClsDepartment()
        {
        }

        public DataTable GetDepartment(string custid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetDepartment";
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(cmd);
        }

        /// <summary>
        /// The reader is returned as ExecuteReader gives it; this method neither reads nor closes
        /// it.
        /// </summary>
        public SqlDataReader GetAutoDepartmentId(string custid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetAutoDepartmentId";
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.ExecuteReader(cmd);
        }

        public string InsertDepartment(int deptid, string deptname,string usrid,DateTime udatedate,string custid,string rmk)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spInsertDepartment";
            cmd.Parameters.AddWithValue("@tndeptid", deptid);
            cmd.Parameters.AddWithValue("@tcdeptnname", deptname);
            cmd.Parameters.AddWithValue("@tcuserid", usrid);
            cmd.Parameters.AddWithValue("@tdupdatedate", udatedate);
            cmd.Parameters.AddWithValue("@tccustid", custid);
            cmd.Parameters.AddWithValue("@tcremarks", rmk);
            return conn.ExecuteDB(cmd);
        }

        public string UpdateDepartment(int deptid, string deptname, string usrid, DateTime udatedate, string custid, string rmk)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spUpdateDepartment";
            cmd.Parameters.AddWithValue("@tndeptid", deptid);
            cmd.Parameters.AddWithValue("@tcdeptname", deptname);
            cmd.Parameters.AddWithValue("@tcuserid", usrid);
            cmd.Parameters.AddWithValue("@tdupdatedate", udatedate);
            cmd.Parameters.AddWithValue("@tccustid", custid);
            cmd.Parameters.AddWithValue("@tcremarks", rmk);
            return conn.ExecuteDB(cmd);
        }

        public string DeleteDepartment(int deptid,string custid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spDeleteDepartment";
            // The id is bound as @tndeptd here, unlike the @tndeptid used by the other department
            // calls.
            cmd.Parameters.AddWithValue("@tndeptd", deptid);
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.ExecuteDB(cmd);
        }

        /// <summary>
        /// Keyed only by department id, with no customer id, and returns the rows
        /// dev_spGetassetWithDepartment gives for it.
        /// </summary>
        public DataTable GetAssetWithDepartment(int deptid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetassetWithDepartment";
            cmd.Parameters.AddWithValue("@tndeptid", deptid);
            return conn.GetTable(cmd);
        }

        /// <summary>
        /// Same procedure and parameters as ClsCompany.LogEvent.
        /// </summary>
        public string LogEvent(DateTime logdate, string logid, string logaction, string custid)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spLogevent";
        cmd.Parameters.AddWithValue("@tdlogdate", logdate);
        cmd.Parameters.AddWithValue("@tcloginid", logid);
        cmd.Parameters.AddWithValue("@tclogaction", logaction);
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.ExecuteDB(cmd);
    }


        /// <summary>
        /// Like GetAssetWithDepartment, takes only a department id, here for
        /// dev_spGetCustodianWithDepartment.
        /// </summary>
        public DataTable GetCustodianWithDepartment(int deptid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetCustodianWithDepartment";
            cmd.Parameters.AddWithValue("@tndeptid", deptid);
            return conn.GetTable(cmd);
        }

        /// <summary>
        /// Returns true when at least one row of tbl_fa_department has exactly this department_name
        /// and false otherwise; no other column narrows the match.
        /// </summary>
        public Boolean CheckDepartmentDuplicate(string name)
        {
            // A separate DataCon is created here instead of using the conn field.
            DataCon db = new DataCon();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = "select count(*) from tbl_fa_department where department_name=@tcdeptname";
            // A null name is sent as an empty string, so the parameter always carries a value.
            cmd.Parameters.AddWithValue("@tcdeptname", name ?? string.Empty);
            DataTable result = db.GetTable(cmd);
            // count(*) with no GROUP BY always yields one row, so Rows[0][0] exists even when
            // nothing matches; two matching rows give 2 and return true, none give 0 and return
            // false.
            int count = Convert.ToInt32(result.Rows[0][0]);
            if (count > 0)
            {
                return true;
            }
            else
                return false;
        }
    }
