/*
 * Runs the report queries: each method builds a SqlCommand, either naming a stored procedure or
 * carrying inline SQL text, binds a customer id and sometimes a company id, and passes it to
 * DataCon.GetTable, which returns a DataTable. No command is given a connection here, so
 * connecting and executing happen inside GetTable. The only state the class holds is one DataCon,
 * and the IT Dep methods don't even use that. No call needs to come before another.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo;
using easyTrack;

public class ClsReport
{
    /// <summary>
    /// Shared by every method outside the IT Dep region. Those methods declare a local DataCon with
    /// the same name, which hides this field.
    /// </summary>
    DataCon conn = new DataCon();

    public ClsReport()
    {
    }

    /// <summary>
    /// Executes the caller's text exactly as given with no parameters bound, so any values must
    /// already be inside the string.
    /// </summary>
    public DataTable GetLabel(string qry)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = qry;
        return conn.GetTable(cmd);
    }

    public DataTable GetLabelFormat()
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        // The procedure is called with no parameters.
        cmd.CommandText = "dev_spGetLabelFormat";
        return conn.GetTable(cmd);
    }

    #region "Report"

    #region "Asset Report"
    public DataTable GetAddondata(string custid, int compid)
    {
        SqlCommand cmd = new SqlCommand("dev_spGetAssetaddonforReport");
        cmd.CommandType = CommandType.StoredProcedure;
        // Unlike the IT Dep queries, custid is not null-coalesced here. AddWithValue infers the
        // SQL type from the runtime value.
        cmd.Parameters.AddWithValue("@tccustid", custid);
        cmd.Parameters.AddWithValue("@tccomp", compid);
        return conn.GetTable(cmd);
    }
    public DataTable GetSaledata(string custid, int compid)
    {
        SqlCommand cmd = new SqlCommand("dev_spGetSaleforReport");
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@tccustid", custid);
        cmd.Parameters.AddWithValue("@tccomp", compid);
        return conn.GetTable(cmd);
    }
    public DataTable GetDisposaldata(string custid, int compid)
    {
        SqlCommand cmd = new SqlCommand("dev_spGetDisposalforReport");
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@tccustid", custid);
        cmd.Parameters.AddWithValue("@tccomp", compid);
        return conn.GetTable(cmd);
    }
    /// <summary>
    /// These lookup methods filter by customer only and send no company id.
    /// </summary>
    public DataTable GetCategoryForReport(string custid)
    {
        SqlCommand cmd = new SqlCommand("dev_spGetcategoryforReport");
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@tccustid", custid);

        return conn.GetTable(cmd);
    }
    public DataTable GetSubCategoryForReport(string custid)
    {
        SqlCommand cmd = new SqlCommand("dev_spGetSubcategoryforReport");
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@tccustid", custid);

        return conn.GetTable(cmd);
    }
    public DataTable GetVendorForReport(string custid)
    {
        SqlCommand cmd = new SqlCommand("dev_spGetVendorforReport");
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@tccustid", custid);

        return conn.GetTable(cmd);
    }
    public DataTable GetCustodianForReport(string custid)
    {
        SqlCommand cmd = new SqlCommand("dev_spGetCustodianforReport");
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.GetTable(cmd);
    }
    public DataTable GetMaintenanceForReport(string custid, int compid)
    {
        SqlCommand cmd = new SqlCommand("dev_spGetMaintenanceForReport");
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@tccustid", custid);
        cmd.Parameters.AddWithValue("@tccomp", compid);
        return conn.GetTable(cmd);
    }

    
    #endregion

    #region "Verification Report"
    public DataTable GetVerificationReport(string custid, int compid)
    {
        SqlCommand cmd = new SqlCommand("dev_spGetVerificationReport");
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@tccustid", custid);
        cmd.Parameters.AddWithValue("@tccomp", compid);
        return conn.GetTable(cmd);
    }
    public DataTable GetRoomForReport(string custid)
    {
        SqlCommand cmd = new SqlCommand("dev_spGetRoomforReport");
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.GetTable(cmd);
    }
    public DataTable GetDivisionForReport(string custid)
    {
        SqlCommand cmd = new SqlCommand("dev_spGetDivisionforReport");
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.GetTable(cmd);
    }
    public DataTable GetDepartmentForReport(string custid)
    {
        SqlCommand cmd = new SqlCommand("dev_spGetDepartmentforReport");
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.GetTable(cmd);
    }
    public DataTable GetBranchForReport(string custid)
    {
        SqlCommand cmd = new SqlCommand("dev_spGetBranchforReport");
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.GetTable(cmd);
    }
    public DataTable GetBuildingForReport(string custid)
    {
        SqlCommand cmd = new SqlCommand("dev_spGetBuildingforReport");
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.GetTable(cmd);
    } 
    #endregion

    #region "Insurance Report"
    public DataTable GetInsuranceExpiry(string custid, int compid)
    {
        SqlCommand cmd = new SqlCommand("dev_spGetInsuranceExpiryReport");
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@custid", custid);
        cmd.Parameters.AddWithValue("@tccomp", compid);
        return conn.GetTable(cmd);
    } 
    #endregion

    #region "Depreciation"
    /// <summary>
    /// Gets depreciation dates for one customer through a stored procedure.
    /// </summary>
    public DataTable GetDepDate(string  custid)
    {
        SqlCommand cmd = new SqlCommand("dev_spGetDepreciationDate");
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.GetTable(cmd);
    }
    #endregion

    #region "IT Dep"
    public DataTable GetITDeprYear(string custid)
    {
        // A local connection object that hides the class field for this call only.
        DataCon conn = new DataCon();
        // DISTINCT applies to the whole (yearid, Customer_ID) pair; the parentheses do not limit
        // it to yearid. Customer_ID is fixed by the WHERE clause, so the result is one row per
        // year for that customer.
        SqlCommand cmd = new SqlCommand("select distinct(yearid),Customer_ID from tbl_fa_IT_Depreciation where Customer_ID=@custid");
        // Coalescing means the parameter always has a value. A null customer is sent as an empty
        // string and matches only rows whose Customer_ID is empty.
        cmd.Parameters.AddWithValue("@custid", custid ?? string.Empty);
        return conn.GetTable(cmd);
    }
    public DataTable GetTransPendingReport(string custid)
    {
        DataCon conn = new DataCon();
        // Combines pending transfers with pending non-transfer transactions. The second branch
        // drops txn_type 'P' and 'A', labels 'S' as Sale and every other remaining type as
        // Writeoff. Status 0 shows as ' (Draft) ' in Approved_By fallback, Currently_At and
        // Approval_Status; status 1 shows ' (Approval Waiting) '. For example, a row with
        // Approval_Status 1 and txn_type 'S' comes out as Sale, Approval Waiting, with its real
        // Currently_At. UNION also removes duplicate rows, so both branches must keep the same
        // column count and order.
        SqlCommand cmd = new SqlCommand("select  T.asset_code,txn_date,A.asset_name,isnull(Approved_By,' (Draft) ') as Approved_By,case when Approval_Status=0 then ' (Draft) ' else Currently_At end as Currently_At,Authorized_By,'Transfer' as txn_type,  case when Approval_Status=0 then ' (Draft) ' else ' (Approval Waiting) ' end as Approval_Status  from dbo.tbl_fa_asset_trnsfr T  inner join dev_VWASSETS A  on T.asset_code=A.asset_code AND T.Customer_ID=A.Customer_ID  WHERE T.Approval_Status in(0,1) and T.Customer_ID=@custid" +
        "  union  " +
        "select T.asset_code,txn_date,A.asset_name,isnull(Approved_By,' (Draft) ') as Approved_By,case when Approval_Status=0 then ' (Draft) ' else Currently_At end as Currently_At,Authorized_By," +
         "case when txn_type='S' THEN 'Sale' else 'Writeoff'end as txn_type,  case when Approval_Status=0 then ' (Draft) ' else ' (Approval Waiting) ' end as Approval_Status  from dbo.tbl_fa_asset_txn T inner join dev_VWASSETS A  on T.asset_code=A.asset_code AND T.Customer_ID=A.Customer_ID  " +
        "where txn_type<>'P' AND txn_type<>'A' and Approval_Status in(0,1) and T.Customer_ID=@custid");
        // One binding serves both uses of @custid in the combined query.
        cmd.Parameters.AddWithValue("@custid", custid ?? string.Empty);
        return conn.GetTable(cmd);
    }
    public DataTable GetITDeperSummaryReport(string custid, int Companyid)
    {
        DataCon conn = new DataCon();
        // SELECT * returns whatever columns the view defines, so report bindings depend on that
        // view's shape.
        SqlCommand cmd = new SqlCommand("select * from VWITDEPRECIATION_Summary where Customer_ID=@custid And Company_ID=@compid");
        cmd.Parameters.AddWithValue("@custid", custid ?? string.Empty);
        cmd.Parameters.AddWithValue("@compid", Companyid);
        return conn.GetTable(cmd);
    }
    public DataTable GetITDeperFixedSchReport(string custid, int Companyid)
    {
        DataCon conn = new DataCon();
        // Same filter as the summary query, but run against the schedule view. The caller's
        // company id is bound as @compid.
        SqlCommand cmd = new SqlCommand("select * from VWITDEPRECIATION_Sch_Report where Customer_ID=@custid And Company_ID=@compid");
        cmd.Parameters.AddWithValue("@custid", custid ?? string.Empty);
        cmd.Parameters.AddWithValue("@compid", Companyid);
        return conn.GetTable(cmd);
    }
    #endregion
    #endregion

}
