/*
 * Wraps the role, menu and role-menu stored procedures used to maintain roles and their per-menu
 * permissions for a customer. Every method builds a StoredProcedure SqlCommand, binds named
 * parameters and passes it to the DataCon in conn. Lookups return GetTable's DataTable, GetRoleId
 * returns ExecuteReader's reader, and changes return ExecuteDB's string. Role rows are written
 * through InsertRole and UpdateRole. Each role's per-menu flags go through InsertRoleMenu,
 * UpdateRoleMenu and DeleteRoleMenu, keyed by roleid. CheckRoleDuplicate alone runs inline SQL
 * through RunScalar instead of a stored procedure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using easyTrack;

    public class ClsRole
    {
          /// <summary>
          /// Shared by every stored-procedure method of this instance; CheckRoleDuplicate creates
          /// its own DataCon instead.
          /// </summary>
          DataCon conn = new DataCon();

          public DataTable GetRole(string custid)
          {
              SqlCommand comm = new SqlCommand();
              comm.CommandType = CommandType.StoredProcedure;
              comm.CommandText = "dev_spGetRole";
              comm.Parameters.AddWithValue("@tccustid", custid);
              return conn.GetTable(comm);

          }

          public DataTable GetAllowDelete(int roleid, string custid)
          {
              SqlCommand comm = new SqlCommand();
              comm.CommandType = CommandType.StoredProcedure;
              comm.CommandText = "dev_GetallowDelete";
              comm.Parameters.AddWithValue("@tnroleid", roleid);
              comm.Parameters.AddWithValue("@tccustid", custid);
              return conn.GetTable(comm);

          }

          public DataTable GetMenuIdWithRoleId(int roleid)
          {
              SqlCommand comm = new SqlCommand();
              comm.CommandType = CommandType.StoredProcedure;
              comm.CommandText = "dev_GetRolemenuWithRoleid";
              comm.Parameters.AddWithValue("@tnroleid", roleid);
              return conn.GetTable(comm);

          }

          /// <summary>
          /// Takes no parameters, so the result does not depend on role or customer as far as this
          /// call is concerned.
          /// </summary>
          public DataTable GetMenu()
          {
              SqlCommand comm = new SqlCommand();
              comm.CommandType = CommandType.StoredProcedure;
              comm.CommandText = "dev_spGetMenu";
              return conn.GetTable(comm);

          }

          /// <summary>
          /// Unlike GetMenu, this call narrows dev_spGetMenu1 by roleid.
          /// </summary>
          public DataTable GetMenu1(int roleid)
          {
              SqlCommand comm = new SqlCommand();
              comm.CommandType = CommandType.StoredProcedure;
              comm.CommandText = "dev_spGetMenu1";
              comm.Parameters.AddWithValue("@tnroleid", roleid);
              return conn.GetTable(comm);

          }

          public DataTable GetRoleidByUser1( string userid ,string custid, string menuid)
          {
              SqlCommand comm = new SqlCommand();
              comm.CommandType = CommandType.StoredProcedure;
              comm.CommandText = "dev_spGetRoleIdByUser1";
              comm.Parameters.AddWithValue("@tcuserid",userid);
              comm.Parameters.AddWithValue("@tccustid", custid);
              comm.Parameters.AddWithValue("@tnmenuid",menuid );

              return conn.GetTable(comm);

          }

          /// <summary>
          /// The reader is returned unread, so the caller reads it and disposes it.
          /// </summary>
          public SqlDataReader GetRoleId(string custid)
          {

              SqlCommand comm = new SqlCommand();
              comm.CommandType = CommandType.StoredProcedure;
              comm.CommandText = "dev_spGetAutoRoleId";
              comm.Parameters.AddWithValue("@tccustid", custid);
              return conn.ExecuteReader(comm);
          }

          /// <summary>
          /// Parameter order differs from UpdateRole: here userid is third, while there it is last.
          /// Positional callers switching between the two must reorder their arguments.
          /// </summary>
          public string InsertRole(int roleid, string rolename, string userid, DateTime updatedate, int allowdetlete, string custid, int maint)
          {
              SqlCommand comm = new SqlCommand();
              comm.CommandType = CommandType.StoredProcedure;
              comm.CommandText = "dev_spInsertRole";
              comm.Parameters.AddWithValue("@tnroleid", roleid);
              comm.Parameters.AddWithValue("@tcrolename", rolename);
              comm.Parameters.AddWithValue("@tcuserid", userid);
              comm.Parameters.AddWithValue("@tdupdatedate", updatedate);
              comm.Parameters.AddWithValue("@tnallowdelete", allowdetlete);
              comm.Parameters.AddWithValue("@tccustid", custid);
              comm.Parameters.AddWithValue("@tnallowmaint", maint);
              return conn.ExecuteDB(comm);
          }

          /// <summary>
          /// Binds the same seven values as InsertRole, under the same parameter names, but sends
          /// them to dev_spUpdateRole.
          /// </summary>
          public string UpdateRole(int roleid, string rolename, DateTime updatedate, int allowdetlete, string custid, int maint, string userid)
          {
              SqlCommand comm = new SqlCommand();
              comm.CommandType = CommandType.StoredProcedure;
              comm.CommandText = "dev_spUpdateRole";
              comm.Parameters.AddWithValue("@tnroleid", roleid);
              comm.Parameters.AddWithValue("@tcrolename", rolename);
              comm.Parameters.AddWithValue("@tdupdatedate", updatedate);
              comm.Parameters.AddWithValue("@tnallowdelete", allowdetlete);
              comm.Parameters.AddWithValue("@tccustid", custid);
              comm.Parameters.AddWithValue("@tnallowmaint", maint);
              comm.Parameters.AddWithValue("@tcuserid", userid);
              return conn.ExecuteDB(comm);
          }

          /// <summary>
          /// Binds only the role id and custid. Menu rows for the role are cleared separately
          /// through DeleteRoleMenu, which takes roleid alone.
          /// </summary>
          public string DeleteRole(int roleid,string custid)
          {
              SqlCommand comm = new SqlCommand();
              comm.CommandType = CommandType.StoredProcedure;
              comm.CommandText = "dev_spDeleteRole";
              comm.Parameters.AddWithValue("@tnroleid", roleid);
              comm.Parameters.AddWithValue("@tccustid", custid);
              return conn.ExecuteDB(comm);
          }

          /// <summary>
          /// No custid is sent, so roleid is the only key passed to dev_spDeleteRoleMenu.
          /// </summary>
          public string DeleteRoleMenu(int roleid)
          {
              SqlCommand comm = new SqlCommand();
              comm.CommandType = CommandType.StoredProcedure;
              comm.CommandText = "dev_spDeleteRoleMenu";
              comm.Parameters.AddWithValue("@tnroleid", roleid);
              return conn.ExecuteDB(comm);
          }

          /// <summary>
          /// Same procedure and parameters as ClsImage.LogEvent, so role and image actions are
          /// logged through dev_spLogevent in the same way.
          /// </summary>
          public string LogEvent(DateTime logdate, string logid, string logaction, string custid)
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

          /// <summary>
          /// allowmaint and alowdelete are per-menu values for the role, bound to the same
          /// parameter names that InsertRole uses for its role-level values.
          /// </summary>
          public string InsertRoleMenu(int roleid,int menuid,int allowmaint,int alowdelete)
          {
              SqlCommand comm = new SqlCommand();
              comm.CommandType = CommandType.StoredProcedure;
              comm.CommandText = "dev_InsertRoleMenu";
              comm.Parameters.AddWithValue("@tnroleid", roleid);
              comm.Parameters.AddWithValue("@tnmenuid", menuid);
              comm.Parameters.AddWithValue("@tnallowmaint", allowmaint);
              comm.Parameters.AddWithValue("@tnallowdelete", alowdelete);
              return conn.ExecuteDB(comm);
          }

          /// <summary>
          /// Same parameter list as InsertRoleMenu; only the procedure name differs, so the caller
          /// chooses insert or update by which method it calls.
          /// </summary>
          public string UpdateRoleMenu(int roleid, int menuid, int allowmaint, int alowdelete)
          {
              SqlCommand comm = new SqlCommand();
              comm.CommandType = CommandType.StoredProcedure;
              comm.CommandText = "dev_UpdateRoleMenu";
              comm.Parameters.AddWithValue("@tnroleid", roleid);
              comm.Parameters.AddWithValue("@tnmenuid", menuid);
              comm.Parameters.AddWithValue("@tnallowmaint", allowmaint);
              comm.Parameters.AddWithValue("@tnallowdelete", alowdelete);
              return conn.ExecuteDB(comm);
          }

          /// <summary>
          /// Returns whatever table dev_spCheckroleforDelete produces for the role and customer;
          /// interpreting its rows is left to the caller.
          /// </summary>
          public DataTable CheckuserRoleDelete(int roleid,string custid)
          {
              SqlCommand comm = new SqlCommand();
              comm.CommandType = CommandType.StoredProcedure;
              comm.CommandText = "dev_spCheckroleforDelete";
              comm.Parameters.AddWithValue("@tnroleid", roleid);
              comm.Parameters.AddWithValue("@tccustid", custid);
              return conn.GetTable(comm);
          }

          public DataTable GetRoleidByUser(string userid, string custid)
          {
              SqlCommand comm = new SqlCommand();
              comm.CommandType = CommandType.StoredProcedure;
              comm.CommandText = "dev_spGetRoleIdByUser";
              comm.Parameters.AddWithValue("@tcuserid", userid);
              comm.Parameters.AddWithValue("@tccustid", custid);

              return conn.GetTable(comm);

          }
        
        /// <summary>
        /// Counts rows of tbl_fa_role whose role_name equals name and returns true when the count
        /// is at least one. The query filters on role_name only, with no custid.
        /// </summary>
        public bool CheckRoleDuplicate(string name)
        {
            // This local DataCon shadows the field conn for the duration of the call.
            DataCon conn = new DataCon();
            // Null becomes an empty string, and each single quote is doubled before the name goes
            // into the literal, so a'b becomes 'a''b'. The (int) cast relies on count(*) coming
            // back as an int.
            int result = (int)conn.RunScalar("select count(*) from tbl_fa_role where role_name='" + (name ?? "").Replace("'", "''") + "'");
            return (result > 0);
        }
    }
