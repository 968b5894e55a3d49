/*
 * Calls stored procedures that list document files by customer and type, fetch a new file id, run
 * a flag-driven file operation, log events, and add, remove or query links between documents and
 * asset codes. Each method builds a fresh SqlCommand and passes it to the class's read-only
 * DataCon. Reads come back as a DataTable or SqlDataReader, and writes return ExecuteDB's string.
 */
using System;
using System.Data;
using System.Data.SqlClient; 
using easyTrack;

public class ClsFile
{
    /// <summary>
    /// Because it is readonly, this DataCon cannot be replaced after construction, and all methods
    /// share it.
    /// </summary>
    private readonly DataCon conn = new DataCon();

    public DataTable GetFiles(string custid,string type)
    {
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spGetFile";
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);
        sqlCmd.Parameters.AddWithValue("@tctype", type);
        
        return conn.GetTable(sqlCmd);
    }

    public SqlDataReader GetFileId(string custid)
    {
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spGetAutoFileId";
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.ExecuteReader(sqlCmd);
    }

    /// <summary>
    /// flag is passed through as it is, and the procedure decides the operation from it. The
    /// docname and path parameters are left out when null, so the call then relies on the procedure
    /// declaring defaults for them, while null userid, custid or type are still added with null
    /// values.
    /// </summary>
    public string FileOperations(int flag, int docid, string docname, string path, string userid, DateTime updatedate,string custid,string type)
    {
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spFileOperation";
        sqlCmd.Parameters.AddWithValue("@flag", flag);
        sqlCmd.Parameters.AddWithValue("@tndocid", docid);
        if(docname!=null)
        sqlCmd.Parameters.AddWithValue("@tcdocname", docname);
        if (path != null)
        sqlCmd.Parameters.AddWithValue("@tcpath", path);
        sqlCmd.Parameters.AddWithValue("@tcuserid", userid);
        sqlCmd.Parameters.AddWithValue("@tdupdatedate", updatedate);
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);
        sqlCmd.Parameters.AddWithValue("@tctype", type);
        return conn.ExecuteDB(sqlCmd);
    }

    /// <summary>
    /// Identical to ClsAssetaddon.LogEvent in procedure, parameters and return.
    /// </summary>
    public string LogEvent(DateTime logdate,string logid,string logaction, string custid)
    {
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spLogevent";
        sqlCmd.Parameters.AddWithValue("@tdlogdate", logdate);
        sqlCmd.Parameters.AddWithValue("@tcloginid", logid);
        sqlCmd.Parameters.AddWithValue("@tclogaction", logaction);
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.ExecuteDB(sqlCmd);
    }

    /// <summary>
    /// This one is keyed by customer and document id, while GetFileswithassetcode is keyed by
    /// customer and asset code.
    /// </summary>
    public DataTable GetDocWithDocid(string custid,int docid)
    {
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spGetDocWithDocidId";
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);
        sqlCmd.Parameters.AddWithValue("@tndocid", docid);
        return conn.GetTable(sqlCmd);
    }

    public string InsertAssetDoc(string custid,string assetcode, int docid)
    {
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spInsertAssetdoc";
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);
        sqlCmd.Parameters.AddWithValue("@tcassetcode", assetcode);
        sqlCmd.Parameters.AddWithValue("@tndocid", docid);
        return conn.ExecuteDB(sqlCmd);
    }

    /// <summary>
    /// Takes no docid, so it cannot target one document; the procedure acts on the customer and
    /// asset code alone.
    /// </summary>
    public string DeleteAssetDoc(string custid, string assetcode)
    {
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spDeleteAssetDoc";
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);
        sqlCmd.Parameters.AddWithValue("@tcassetcode", assetcode);
        return conn.ExecuteDB(sqlCmd);
    }

    public DataTable GetFileswithassetcode(string custid, string assetcode)
    {
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spGetAssecodewithDoc";
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);
        sqlCmd.Parameters.AddWithValue("@tcassetcode", assetcode);
        return conn.GetTable(sqlCmd);
    }
}
