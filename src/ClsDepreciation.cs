/*
 * Runs the fixed-asset depreciation stored procedures through a shared DataCon and offers two
 * lookups. The three Excecute methods take an identical argument list and bind it to identical
 * parameter names. They differ only in which procedure they call: sp_fa_Depreciation, the
 * diminishing one or the IT one. The string from ExecuteDB passes straight back to the caller.
 * Getcodewithdepreciateddate fetches a table by last depreciation date, customer and company, and
 * CheckItDeprCount tells whether any asset category has a nonzero IT depreciation value.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using easyTrack;

#endregion

public class ClsDepreciation
{
    private readonly DataCon conn = new DataCon();

    #region Depreciation

    /// <summary>
    /// Keep its parameters in step with the other two Excecute methods; all three bind the same
    /// eleven names.
    /// </summary>
    public string ExcecuteDiminishingDepreciation(string assetcode, string date, string user, string cust,
                                                   DateTime yearstart, DateTime yearend, int dec, int id, int refno,
                                                   double deprec, string type)
    {
        var sqlCmd = new SqlCommand();
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "sp_fa_Calculate_Diminishing_Depreciation";
        sqlCmd.Parameters.AddWithValue("@asset_code", assetcode);
        // date is sent as a string, so SQL Server converts it to the procedure's parameter type by
        // its own rules, unlike yearstart and yearend, which go as DateTime.
        sqlCmd.Parameters.AddWithValue("@depreciation_date", date);
        sqlCmd.Parameters.AddWithValue("@user_id", user);
        sqlCmd.Parameters.AddWithValue("@Customer_ID", cust);
        sqlCmd.Parameters.AddWithValue("@yearstart", yearstart);
        sqlCmd.Parameters.AddWithValue("@yearend", yearend);
        sqlCmd.Parameters.AddWithValue("@dec", dec);
        sqlCmd.Parameters.AddWithValue("@id", id);
        sqlCmd.Parameters.AddWithValue("@refno", refno);
        // A double is inferred as a SQL float parameter.
        sqlCmd.Parameters.AddWithValue("@calc_depreciation_perc", deprec);
        sqlCmd.Parameters.AddWithValue("@type", type);
        return conn.ExecuteDB(sqlCmd);
    }

    public string ExcecuteDepreciation(string assetcode, string date, string user, string cust, DateTime yearstart,
                                       DateTime yearend, int dec, int id, int refno, double deprec, string type)
    {
        var sqlCmd = new SqlCommand();
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "sp_fa_Depreciation";
        sqlCmd.Parameters.AddWithValue("@asset_code", assetcode);
        sqlCmd.Parameters.AddWithValue("@depreciation_date", date);
        sqlCmd.Parameters.AddWithValue("@user_id", user);
        sqlCmd.Parameters.AddWithValue("@Customer_ID", cust);
        sqlCmd.Parameters.AddWithValue("@yearstart", yearstart);
        sqlCmd.Parameters.AddWithValue("@yearend", yearend);
        sqlCmd.Parameters.AddWithValue("@dec", dec);
        sqlCmd.Parameters.AddWithValue("@id", id);
        sqlCmd.Parameters.AddWithValue("@refno", refno);
        sqlCmd.Parameters.AddWithValue("@calc_depreciation_perc", deprec);
        sqlCmd.Parameters.AddWithValue("@type", type);


        return conn.ExecuteDB(sqlCmd);
    }

    public string ExcecuteITDepreciation(string assetcode, string date, string user, string cust, DateTime yearstart,
                                         DateTime yearend, int dec, int id, int refno, double deprec, string type)
    {
        var sqlCmd = new SqlCommand();
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "sp_fa_IT_Depreciation";
        sqlCmd.Parameters.AddWithValue("@asset_code", assetcode);
        sqlCmd.Parameters.AddWithValue("@depreciation_date", date);
        sqlCmd.Parameters.AddWithValue("@user_id", user);
        sqlCmd.Parameters.AddWithValue("@Customer_ID", cust);
        sqlCmd.Parameters.AddWithValue("@yearstart", yearstart);
        sqlCmd.Parameters.AddWithValue("@yearend", yearend);
        sqlCmd.Parameters.AddWithValue("@dec", dec);
        sqlCmd.Parameters.AddWithValue("@id", id);
        sqlCmd.Parameters.AddWithValue("@refno", refno);
        sqlCmd.Parameters.AddWithValue("@calc_depreciation_perc", deprec);
        sqlCmd.Parameters.AddWithValue("@type", type);
        return conn.ExecuteDB(sqlCmd);
    }

    #endregion

    /// <summary>
    /// Binds the date as a DateTime, unlike the string date the Excecute methods send.
    /// </summary>
    public DataTable Getcodewithdepreciateddate(DateTime date, string custid, int compid)
    {
        var sqlCmd = new SqlCommand();
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spGetcodewithdepreciateddate";
        sqlCmd.Parameters.AddWithValue("@tdlastdepdate", date);
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);
        sqlCmd.Parameters.AddWithValue("@tncompid", compid);
        return conn.GetTable(sqlCmd);
    }

    /// <summary>
    /// Only rows whose IT_DEpreciation is nonzero count. A NULL value fails the &lt;&gt; test and
    /// is not counted, so a table holding only NULLs and zeros gives false.
    /// </summary>
    public bool CheckItDeprCount()
    {
        var _conn = new DataCon();
        // Uses its own DataCon rather than the field; the count comes back as a boxed int, unboxed
        // by the cast.
        var idcnt = (int) _conn.RunScalar("select count(*) from tbl_fa_asset_category where IT_DEpreciation<>0");
        return idcnt > 0;
    }
}
