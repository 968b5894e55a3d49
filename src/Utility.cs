/*
 * Helpers that route every database call through one shared DataCon and copy per-customer settings
 * into DataCon's static fields for the rest of the program. Theme methods check for a theme folder
 * on disk and read or write a user's theme through stored procedures. LoadParameters and
 * LoadMasterNames read DataCon.CustomerId, and LoadParameters also reads DataCon.CompanyId, so
 * those values must be set before either is called. IsConfigured and SaveInitSettings both work on
 * tbl_Parameter, and GetValue, GetTable and RunUpdate hand raw SQL text straight to DataCon.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DevExpress.XtraEditors;
using System.IO;
using easyTrack;

public class Utility
{
    /// <summary>
    /// One connection helper shared by every static and instance method here, so all of them go
    /// through the same DataCon object.
    /// </summary>
    static DataCon conn = new DataCon();
  
    //**CHECK IF THEME FOLDER EXISTS
    //
    public static bool ChkTheme(String path,String thname)
    {
        string folderPath = path;
        // Joins the two parts with a backslash, e.g. path "C:\Themes" and thname "Blue" give
        // "C:\Themes\Blue".
        folderPath = folderPath + @"\" + thname;
        // Directory.Exists also returns false when the path names a file rather than a folder.
        if (Directory.Exists(folderPath))
        {
            return true;
        }
        else
        return false;
    }

    //***********************
    //-----for userTheme
    //***********************
    public DataTable GetUserTheme(string loginid,string custid)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetUserTheme";
        // The theme row is looked up by both login and customer, so the same login under two
        // customers can have different themes.
        cmd.Parameters.AddWithValue("@tcloginid", loginid);
        cmd.Parameters.AddWithValue("@tcCustid", custid);
        return conn.GetTable(cmd);
    }
    /// <summary>
    /// Choosing between this and UpdateUserTheme is left to the caller; neither method checks here
    /// whether a theme row already exists.
    /// </summary>
    public void InsertUserTheme(string loginid, string custid, string Themename)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spInsertUserTheme";
        cmd.Parameters.AddWithValue("@tcloginid", loginid);
        cmd.Parameters.AddWithValue("@tccustid", custid);
        cmd.Parameters.AddWithValue("@tcThemename", Themename);
        conn.ExecuteDB(cmd);
    }
    public void UpdateUserTheme(string loginid, string custid, string Themename)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spUpdateUserTheme";
        cmd.Parameters.AddWithValue("@tcloginid", loginid);
        cmd.Parameters.AddWithValue("@tccustid", custid);
        cmd.Parameters.AddWithValue("@tcThemename", Themename);
        conn.ExecuteDB(cmd);
    }
    //**GET SYSTEM PARAMETERS
    //
    public static void LoadParameters()
    {
        Clsparameter clsObj = new Clsparameter();
        // Only the first row of the parameter table for the current customer is used.
        using (DataTable dt = clsObj.GetParameter(DataCon.CustomerId))
        {
            // With no parameter row, nothing in DataCon is changed, and any UDF list from an
            // earlier call stays as it was.
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];

                DataCon.AutoGenerate = Convert.ToInt32(dr["CodeGenAuto"]);
                DataCon.CategoryGenerate = Convert.ToInt32(dr["CGA_Category"]);
                DataCon.CompanyGenerate = Convert.ToInt32(dr["CGA_Company"]);

                DataCon.ComDigit = Convert.ToInt32(dr["CGA_Company_Digits"]);
                DataCon.CatDigit = Convert.ToInt32(dr["CGA_Category_Digits"]);
                DataCon.CatSeqDigit = Convert.ToInt32(dr["CGA_Sequence_Digits"]);
                DataCon.CatAbbr = Convert.ToInt32(dr["CGA_Category_Abbr"]);
                DataCon.Currency = dr["Default_Currency"].ToString();
                // The date goes through ToString before parsing, so the text is read with the
                // current culture's date format.
                DataCon.AccPeriod = Convert.ToDateTime(dr["Accounting_period_end"].ToString());
                DataCon.Depr = Convert.ToInt32(dr["Depreciation_Type"].ToString());

                DataCon.MajorDesc = dr["Ctg_Desc"].ToString();
                DataCon.MinorDesc = dr["Sub_Ctg_Desc"].ToString();
                DataCon.Cat3Desc = dr["Sub_Sub_Ctg_Desc"].ToString();
                DataCon.Cat4Desc = dr["cat4_descr"].ToString();

                DataCon.Category3Flag = Convert.ToInt32(dr["Sub_Sub_Ctg"]);
                DataCon.Category4Flag = Convert.ToInt32(dr["cat4_flag"]);

                DataCon.Category2Link = Convert.ToInt32(dr["cat2_link"]);
                DataCon.Category3Link = Convert.ToInt32(dr["cat3_link"]);
                DataCon.Category4Link = Convert.ToInt32(dr["cat4_link"]);

                DataCon.EditMaster = Convert.ToInt32(dr["editmaster"]);
                DataCon.deprCalculation = Convert.ToInt32(dr["Depr_Calculation"]);

                DataCon.MnthPurchase = Convert.ToInt32(dr["Ex_Mnth_Purchase"]);
                DataCon.MnthSale = Convert.ToInt32(dr["Ex_Mnth_Sale"]);

                // The company lookup uses DataCon.CompanyId as well as the customer id, so both
                // must already be set.
                SqlCommand cmdOther = new SqlCommand("select Remarks,Bcdprefix,Company_Name from tbl_Company where Company_Code=@compid and Customer_ID=@custid");
                cmdOther.Parameters.AddWithValue("@compid", DataCon.CompanyId);
                cmdOther.Parameters.AddWithValue("@custid", DataCon.CustomerId);
                DataTable dtOther = conn.GetTable(cmdOther);

                // If no company row matches, indexing row 0 throws, and the UDF list below is not
                // rebuilt.
                DataRow company = dtOther.Rows[0];

                // A null column becomes an empty string rather than a missing value, so callers
                // can always use these fields as text.
                DataCon.CompanyShort = company["Remarks"] != DBNull.Value ? company["Remarks"].ToString() : "";
                DataCon.CompanyPrefix = company["Bcdprefix"] != DBNull.Value ? company["Bcdprefix"].ToString() : "";
                DataCon.CompanyName = company["Company_Name"] != DBNull.Value ? company["Company_Name"].ToString() : "";

                // A fresh list replaces the old one on each successful load, so fields from an
                // earlier customer do not carry over.
                DataCon.UDF = new List<KeyValuePair<string, string>>();

                // Each slot is read in order and loading stops at the first empty name; a DBNull
                // name also ends the list, since its ToString is empty. For example, if names 1 to
                // 3 are set and name 4 is empty, the list holds three entries and slots 5 to 12
                // are ignored even when they are filled.
                if (dr["Udf01_Name"].ToString().Equals("")) return;
                DataCon.UDF.Add(new KeyValuePair<string, string>(dr["Udf01_Name"].ToString(), dr["udf01_type"].ToString()));

                if (dr["Udf02_Name"].ToString().Equals("")) return;
                DataCon.UDF.Add(new KeyValuePair<string, string>(dr["Udf02_Name"].ToString(), dr["udf02_type"].ToString()));

                if (dr["Udf03_Name"].ToString().Equals("")) return;
                DataCon.UDF.Add(new KeyValuePair<string, string>(dr["Udf03_Name"].ToString(), dr["udf03_type"].ToString()));

                if (dr["Udf04_Name"].ToString().Equals("")) return;
                DataCon.UDF.Add(new KeyValuePair<string, string>(dr["Udf04_Name"].ToString(), dr["udf04_type"].ToString()));

                if (dr["Udf05_Name"].ToString().Equals("")) return;
                DataCon.UDF.Add(new KeyValuePair<string, string>(dr["Udf05_Name"].ToString(), dr["udf05_type"].ToString()));

                if (dr["Udf06_Name"].ToString().Equals("")) return;
                DataCon.UDF.Add(new KeyValuePair<string, string>(dr["Udf06_Name"].ToString(), dr["udf06_type"].ToString()));

                if (dr["Udf07_Name"].ToString().Equals("")) return;
                DataCon.UDF.Add(new KeyValuePair<string, string>(dr["Udf07_Name"].ToString(), dr["udf07_type"].ToString()));

                if (dr["Udf08_Name"].ToString().Equals("")) return;
                DataCon.UDF.Add(new KeyValuePair<string, string>(dr["Udf08_Name"].ToString(), dr["udf08_type"].ToString()));

                if (dr["Udf09_Name"].ToString().Equals("")) return;
                DataCon.UDF.Add(new KeyValuePair<string, string>(dr["Udf09_Name"].ToString(), dr["udf09_type"].ToString()));

                if (dr["Udf10_Name"].ToString().Equals("")) return;
                DataCon.UDF.Add(new KeyValuePair<string, string>(dr["Udf10_Name"].ToString(), dr["udf10_type"].ToString()));

                if (dr["Udf11_Name"].ToString().Equals("")) return;
                DataCon.UDF.Add(new KeyValuePair<string, string>(dr["Udf11_Name"].ToString(), dr["udf11_type"].ToString()));

                if (dr["Udf12_Name"].ToString().Equals("")) return;
                DataCon.UDF.Add(new KeyValuePair<string, string>(dr["Udf12_Name"].ToString(), dr["udf12_type"].ToString()));
            }
        }
    }

    //**RUN QUERIES
    //
    public static object GetValue(string query)
    {
        // GetValue, GetTable and RunUpdate take complete SQL text and add no parameters of their
        // own.
        return (conn.RunScalar(query));
    }
    public static DataTable GetTable(string query)
    {
        return (conn.RunQuery(query));
    }
    public static int RunUpdate(string cmd)
    {
        return (conn.RunCommand(cmd));
    }

    //**CHECK IF CONFIGURATION DONE
    //
    public static bool IsConfigured()
    {
        // Counts rows for every customer, so one configured customer makes this true for all of
        // them.
        string query = "select count(*) from tbl_Parameter";
        // COUNT(*) comes back from SQL Server as an int, which is why the direct cast works.
        int result = (int)GetValue(query);
        return (result == 0 ? false : true);
    }

    //**SAVE INITIAL SETTINGS
    //
    public static void SaveInitSettings(string CustId)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.Text;
        // Only Customer_ID is written; every other column of the new parameter row takes its
        // database default.
        cmd.CommandText = "insert tbl_Parameter(Customer_ID) values(@custid)";
        // A null id is stored as DBNull, because AddWithValue does not accept a plain null.
        cmd.Parameters.AddWithValue("@custid", (object)CustId ?? DBNull.Value);
        conn.ExecuteDB(cmd);
    }

    public static void LoadMasterNames()
    {
        try
        {
            SqlCommand cmd = new SqlCommand("select * from tbl_Master_Name where Customer_ID=@custid");
            cmd.Parameters.AddWithValue("@custid", DataCon.CustomerId);
            DataTable dt = conn.GetTable(cmd);
            // A customer with no tbl_Master_Name row gets the defaults below; any other failure is
            // swallowed and the location labels keep their earlier values.
            DataRow dr = dt.Rows.Count > 0 ? dt.Rows[0] : dt.NewRow();

            // A row with only some columns null mixes stored labels and defaults; for a row from
            // NewRow every column is null, so all five labels fall back to the defaults.
            DataCon.BranchName = dr["Br_Name"] != DBNull.Value ? dr["Br_Name"].ToString() : "Branch";
            DataCon.DivName = dr["Div_Name"] != DBNull.Value ? dr["Div_Name"].ToString() : "Division";
            DataCon.DeptName = dr["Dept_Name"] != DBNull.Value ? dr["Dept_Name"].ToString() : "Department";
            DataCon.BuildName = dr["Build_Name"] != DBNull.Value ? dr["Build_Name"].ToString() : "Building";
            DataCon.RoomName = dr["Room_Name"] != DBNull.Value ? dr["Room_Name"].ToString() : "Room";
        }
        catch (Exception) { }
    }
}
