#region

using System;
using System.Data;
using System.Data.SqlClient;
using easyTrack;

#endregion

/// <summary>
/// Thin wrappers that pass asset depreciation inputs to stored procedures and return the DataCon
/// result.
/// </summary>
public class ClsDepreciation
{
    private readonly DataCon conn = new DataCon();

    #region Depreciation

    /// <summary>
    /// Every depreciation method sends the same parameter set; only the procedure name differs.
    /// </summary>
    public string ExcecuteDiminishingDepreciation(string assetcode, string date, string user, string cust,
                                                   DateTime yearstart, DateTime yearend, int dec, int id, int refno,
                                                   double deprec, string type)
    {
        var sqlCmd2 = new SqlCommand();
        sqlCmd2.CommandType = CommandType.StoredProcedure;
        sqlCmd2.CommandText = "sp_fa_Calculate_Diminishing_Depreciation";
        sqlCmd2.Parameters.AddWithValue("@asset_code", assetcode);
        // The date is passed as a string, so the database converts it by its own rules.
        sqlCmd2.Parameters.AddWithValue("@depreciation_date", date);
        sqlCmd2.Parameters.AddWithValue("@user_id", user);
        sqlCmd2.Parameters.AddWithValue("@Customer_ID", cust);
        sqlCmd2.Parameters.AddWithValue("@yearstart", yearstart);
        sqlCmd2.Parameters.AddWithValue("@yearend", yearend);
        sqlCmd2.Parameters.AddWithValue("@dec", dec);
        sqlCmd2.Parameters.AddWithValue("@id", id);
        sqlCmd2.Parameters.AddWithValue("@refno", refno);
        sqlCmd2.Parameters.AddWithValue("@calc_depreciation_perc", deprec);
        sqlCmd2.Parameters.AddWithValue("@type", type);
        return conn.ExecuteDB(sqlCmd2);
    }

    public string ExcecuteDepreciation(string assetcode, string date, string user, string cust, DateTime yearstart,
                                       DateTime yearend, int dec, int id, int refno, double deprec, string type)
    {
        var sqlCmd2 = new SqlCommand();
        sqlCmd2.CommandType = CommandType.StoredProcedure;
        sqlCmd2.CommandText = "sp_fa_Depreciation";
        sqlCmd2.Parameters.AddWithValue("@asset_code", assetcode);
        sqlCmd2.Parameters.AddWithValue("@depreciation_date", date);
        sqlCmd2.Parameters.AddWithValue("@user_id", user);
        sqlCmd2.Parameters.AddWithValue("@Customer_ID", cust);
        sqlCmd2.Parameters.AddWithValue("@yearstart", yearstart);
        sqlCmd2.Parameters.AddWithValue("@yearend", yearend);
        sqlCmd2.Parameters.AddWithValue("@dec", dec);
        sqlCmd2.Parameters.AddWithValue("@id", id);
        sqlCmd2.Parameters.AddWithValue("@refno", refno);
        sqlCmd2.Parameters.AddWithValue("@calc_depreciation_perc", deprec);
        sqlCmd2.Parameters.AddWithValue("@type", type);


        return conn.ExecuteDB(sqlCmd2);
    }

    public string ExcecuteITDepreciation(string assetcode, string date, string user, string cust, DateTime yearstart,
                                         DateTime yearend, int dec, int id, int refno, double deprec, string type)
    {
        var sqlCmd2 = new SqlCommand();
        sqlCmd2.CommandType = CommandType.StoredProcedure;
        sqlCmd2.CommandText = "sp_fa_IT_Depreciation";
        sqlCmd2.Parameters.AddWithValue("@asset_code", assetcode);
        sqlCmd2.Parameters.AddWithValue("@depreciation_date", date);
        sqlCmd2.Parameters.AddWithValue("@user_id", user);
        sqlCmd2.Parameters.AddWithValue("@Customer_ID", cust);
        sqlCmd2.Parameters.AddWithValue("@yearstart", yearstart);
        sqlCmd2.Parameters.AddWithValue("@yearend", yearend);
        sqlCmd2.Parameters.AddWithValue("@dec", dec);
        sqlCmd2.Parameters.AddWithValue("@id", id);
        sqlCmd2.Parameters.AddWithValue("@refno", refno);
        sqlCmd2.Parameters.AddWithValue("@calc_depreciation_perc", deprec);
        sqlCmd2.Parameters.AddWithValue("@type", type);
        return conn.ExecuteDB(sqlCmd2);
    }

    #endregion

    public DataTable Getcodewithdepreciateddate(DateTime date, string custid, int compid)
    {
        var sqlCmd2 = new SqlCommand();
        sqlCmd2.CommandType = CommandType.StoredProcedure;
        sqlCmd2.CommandText = "dev_spGetcodewithdepreciateddate";
        sqlCmd2.Parameters.AddWithValue("@tdlastdepdate", date);
        sqlCmd2.Parameters.AddWithValue("@tccustid", custid);
        sqlCmd2.Parameters.AddWithValue("@tncompid", compid);
        return conn.GetTable(sqlCmd2);
    }

    /// <summary>
    /// Reports whether any asset category has a non-zero IT_DEpreciation value.
    /// </summary>
    public bool CheckItDeprCount()
    {
        var _conn = new DataCon();
        // The cast to int matches COUNT(*), which SQL Server returns as int.
        var idcnt = (int) _conn.RunScalar("select count(*) from tbl_fa_asset_category where IT_DEpreciation<>0");
        return idcnt > 0;
    }
}
