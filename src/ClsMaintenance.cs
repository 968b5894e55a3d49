/*
 * Wraps a set of SQL Server stored procedures for asset maintenance records. Each method builds
 * one SqlCommand, binds its arguments as named parameters and hands it to the shared DataCon
 * field. Read methods return the result as a DataTable through GetTable, while the insert, update
 * and log methods go through ExecuteDB and pass back its string result unchanged. Every call is
 * scoped by a customer id, and no state is kept between calls other than the DataCon instance, so
 * the methods can be called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using easyTrack;

 public class ClsMaintenance
    {
        /// <summary>
        /// One DataCon per ClsMaintenance object, reused by every method; the commands built below
        /// never set a Connection themselves, so running them is left entirely to this field.
        /// </summary>
        DataCon conn = new DataCon();
        public ClsMaintenance()
        {
        }
        /// <summary>
        /// Unlike the other lookups, this one filters by customer and company id instead of an
        /// asset code, and compid is bound as an int.
        /// </summary>
        public DataTable GetAsset(string custid, int compid)
        {
            SqlCommand comm = new SqlCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "dev_spGetAssets";
            comm.Parameters.AddWithValue("@tccustid", custid);
            comm.Parameters.AddWithValue("@tccompnyid", compid);
            return conn.GetTable(comm);
        }
        public DataTable GetAssetWithAssetcode(string assetcode , string custid)
        {
            SqlCommand comm = new SqlCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText =  "dev_spGetAssetforMaintenance";
            comm.Parameters.AddWithValue("@tcassetcode", assetcode);
            comm.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(comm);
        }
        /// <summary>
        /// These lookups take the same asset code and customer pair and differ only in the
        /// procedure they name, so the shape of each result is decided on the database side.
        /// </summary>
        public DataTable GetmaintenanceWithassetcode(string assetcode,string custid)
        {
            SqlCommand comm = new SqlCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "dev_spGetmaintenanceWithasssetcode";
            comm.Parameters.AddWithValue("@tcassetcode", assetcode);
            comm.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(comm);
        }
        public DataTable GetMaintenanceData(string assetcode,string custid)
        {
            SqlCommand comm = new SqlCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "dev_SPGetMaintenanceData";
            comm.Parameters.AddWithValue("@tcassetcode", assetcode);
            comm.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(comm);
        }
        /// <summary>
        /// Binds the service type in addition to asset, date and customer, whereas
        /// GetMaintenanceCountAutomatic binds only asset, date and customer; what the returned
        /// table holds is decided by the procedure.
        /// </summary>
        public DataTable GetMaintenanceCount(string assetcode, DateTime servicedate, string servicetype,string custid)
        {
            SqlCommand comm = new SqlCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "dev_spGetMaintenanceCount";
            comm.Parameters.AddWithValue("@tcassetcode", assetcode);
            comm.Parameters.AddWithValue("@tdservicedate", servicedate);
            comm.Parameters.AddWithValue("@tcservicetype", servicetype);
            comm.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(comm);
        }
        /// <summary>
        /// The user id and update timestamp come from the caller rather than being generated here,
        /// so the caller decides what is recorded; parameters are matched by name, so the order of
        /// the AddWithValue calls has no effect.
        /// </summary>
        public string InsertMaintenance(string assetcode,DateTime servicedate,string requstby,int vendorid,string contact,string tel,string fax,string rmk,string usrid,DateTime updatedate,string custid,string servicetype)
        {
           SqlCommand comm = new SqlCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText =  "dev_spInsertMaintence";
            comm.Parameters.AddWithValue("@tcassetcode", assetcode);
            comm.Parameters.AddWithValue("@tdservicedate", servicedate);
            comm.Parameters.AddWithValue("@tcrequestedby", requstby);
            comm.Parameters.AddWithValue("@tnvendorid", vendorid);
            comm.Parameters.AddWithValue("@tccontact", contact);
            comm.Parameters.AddWithValue("@tctelephone", tel);
            comm.Parameters.AddWithValue("@tcfax", fax);
            comm.Parameters.AddWithValue("@tcremarks", rmk);
            comm.Parameters.AddWithValue("@tcuserid", usrid);
            comm.Parameters.AddWithValue("@tdupdatedate", updatedate);
            comm.Parameters.AddWithValue("@tccustid", custid);
            comm.Parameters.AddWithValue("@tcservicetype", servicetype);
            return conn.ExecuteDB(comm);
        }
        public DataTable GetMaintenanceCountAutomatic(string assetcode, DateTime servicedate, string custid)
        {
            SqlCommand comm = new SqlCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "dev_spGetMaintenanceCountAutomatic";
            comm.Parameters.AddWithValue("@tcassetcode", assetcode);
            comm.Parameters.AddWithValue("@tdservicedate", servicedate);
            comm.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(comm);
        }
        /// <summary>
        /// Records the event through a stored procedure in the database, unlike clsLog, which
        /// writes to a local file.
        /// </summary>
        public string LogEvent(DateTime logdate, string logid, string logaction,string custid)
        {
            SqlCommand comm = new SqlCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "dev_spLogevent";
            comm.Parameters.AddWithValue("@tdlogdate", logdate);
            comm.Parameters.AddWithValue("@tcloginid", logid);
            comm.Parameters.AddWithValue("@tclogaction", logaction);
            comm.Parameters.AddWithValue("@tccustid", custid);  
            return conn.ExecuteDB(comm);
        }
        public string UpdateMaintenanceEdit(string assetcode, string contact, string telephone, string fax, string remarks,
            string usrid, DateTime updatedate,string custid,Nullable<DateTime> donedate,double servicecost,string servicetype,DateTime servicedate)
        {
            SqlCommand comm = new SqlCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "dev_spUpdateEditMaintenance";
            comm.Parameters.AddWithValue("@tcassetcode", assetcode);
            comm.Parameters.AddWithValue("@tccontact", contact);
            comm.Parameters.AddWithValue("@tctelephone", telephone);
            comm.Parameters.AddWithValue("@tcfax",fax);
            comm.Parameters.AddWithValue("@tcremarks",remarks);
            comm.Parameters.AddWithValue("@tcusrid",usrid);
            comm.Parameters.AddWithValue("@tdupdatedate", updatedate);
            comm.Parameters.AddWithValue("@tccustid", custid);
            // When donedate is null, the @tddonedate parameter is left out entirely rather than
            // sent as a null value, so in that case the procedure gets no argument for it.
            if(donedate.HasValue)
            comm.Parameters.AddWithValue("@tddonedate", donedate);
            // servicecost is a double, so AddWithValue binds it as a float-typed SQL parameter.
            comm.Parameters.AddWithValue("@tnservicecost", servicecost);
            comm.Parameters.AddWithValue("@tcservicetype", servicetype);

            comm.Parameters.AddWithValue("@tcservicedate", servicedate);
            return conn.ExecuteDB(comm);
        }
        public DataTable Checkservice(string assetcode,string custid)
        {
            SqlCommand comm = new SqlCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "dev_spChckservice";
            comm.Parameters.AddWithValue("@tcassetcode", assetcode);
            comm.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(comm);
        }
    }
