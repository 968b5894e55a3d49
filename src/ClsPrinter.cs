/*
 * Keeps printer-format settings in public fields and uses one stored procedure,
 * sp_PrinterSettings_Operation, for reads and writes alike. The calls differ in the @Flag value
 * and in which parameters they send. The two read methods take their inputs as arguments, while
 * PrinterSettingsOPerations sends the fields, so those must be set first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using easyTrack;



public class ClsPrinter
{
    private DataCon conn = new DataCon();
   public  string Customer_id = string.Empty;
   public int Flag=0;
   /// <summary>
   /// ID has no initializer and the constructor does not assign it, so it starts at 0.
   /// </summary>
   public int ID;
   public int formatPrmID=0;
   public string formatPath=string.Empty;
   public string Description = string.Empty;
   public string FormatName = string.Empty;
   public string Parameter = string.Empty;
    
    /// <summary>
    /// Reassigns the same defaults the field initializers already set.
    /// </summary>
    public ClsPrinter()
    {
        Flag = 0;
        Customer_id = string.Empty;
        formatPrmID = 0;
        formatPath = string.Empty;
        Description = string.Empty;
        FormatName = string.Empty;

        Parameter = string.Empty;
    }

    public DataTable GetPrinterSEttings(string custid, int Flag)
    {

        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "sp_PrinterSettings_Operation";
        cmd.Parameters.AddWithValue("@Customer_ID", custid);
        // The Flag argument hides the field of the same name, so the field's value is not used
        // here.
        cmd.Parameters.AddWithValue("@Flag", Flag);
        return conn.GetTable(cmd);
    }


    public DataTable GetPrinterSEttingsByID(string custid, int Flag,int ID)
    {

        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "sp_PrinterSettings_Operation";
        cmd.Parameters.AddWithValue("@Customer_ID", custid);
        // Sends the same as GetPrinterSEttings plus @ID; both ID and Flag come from the arguments,
        // not the fields.
        cmd.Parameters.AddWithValue("@ID", ID);
        cmd.Parameters.AddWithValue("@Flag", Flag);
        return conn.GetTable(cmd);
    }

    public string LogEvent(DateTime logdate, string logid, string logaction, string custid)
    {

        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spLogevent";
        cmd.Parameters.AddWithValue("@tdlogdate", logdate);
        cmd.Parameters.AddWithValue("@tcloginid", logid);
        cmd.Parameters.AddWithValue("@tclogaction", logaction);
        cmd.Parameters.AddWithValue("@tccustid", custid);
        // Same procedure and four parameters as ClsAssetCategory.LogEvent.
        return conn.ExecuteDB(cmd);
    }
    public string PrinterSettingsOPerations()
    {

        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "sp_PrinterSettings_Operation";
        // All eight fields are sent whatever Flag holds; an ID never set goes out as 0.
        cmd.Parameters.AddWithValue("@ID", ID);
        cmd.Parameters.AddWithValue("@Description",Description);
        cmd.Parameters.AddWithValue("@Format", FormatName);
        cmd.Parameters.AddWithValue("@Parameter", Parameter);
        cmd.Parameters.AddWithValue("@PrmID", formatPrmID);
        cmd.Parameters.AddWithValue("@FormatPath", formatPath);
        cmd.Parameters.AddWithValue("@Customer_ID", Customer_id);
        cmd.Parameters.AddWithValue("@Flag", Flag);
        return conn.ExecuteDB(cmd);
    }

    }
