/*
 * Reads and saves grid layouts through one stored procedure, spGridLayout, and takes its inputs
 * from the public fields. A caller sets flag and whichever fields a call needs, then calls one
 * method. Each method copies a subset of the fields into parameters, so the fields must be set
 * before the call, and they keep their values if the instance is reused. The methods differ in
 * which fields they send and in whether the result comes back as a table, a scalar or a string.
 */
using System.Data.SqlClient;
using System.Data;
using easyTrack;

public class ClsGridLayout
{

    public int flag;
    public string Customer_id = string.Empty;
    public int Menu_id;
    public string Layout_Name;
    public string Layout_Format;
    public int Parent_View_ID;
    public string App_Type;
    DataCon conn = new DataCon();


    /// <summary>
    /// Strings start empty rather than null and numbers start at 0, so a field the caller never
    /// sets still sends a value.
    /// </summary>
    public ClsGridLayout()
    {
        flag = 0;
       
        Customer_id = string.Empty;
        Menu_id = 0;
        Parent_View_ID = 0;
        Layout_Name = string.Empty;
        Layout_Format = string.Empty;
        App_Type = string.Empty;

    }
    public DataTable GetLayoutName()
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "spGridLayout";
        cmd.Parameters.AddWithValue("@flag", flag);
        cmd.Parameters.AddWithValue("@Customer_ID", Customer_id);
        cmd.Parameters.AddWithValue("@Parent_View_ID", Parent_View_ID);
        cmd.Parameters.AddWithValue("@App_Type", App_Type);
        return conn.GetTable(cmd);

    }

    /// <summary>
    /// Sends exactly the same parameters as GetLayoutFormat, so the two calls can differ only
    /// through the flag or field values set beforehand.
    /// </summary>
    public object GetLayoutNameBasedOnid()
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "spGridLayout";
        cmd.Parameters.AddWithValue("@flag", flag);
        cmd.Parameters.AddWithValue("@Customer_ID", Customer_id);
        cmd.Parameters.AddWithValue("@M_Id", Menu_id);
        cmd.Parameters.AddWithValue("@App_Type", App_Type);
        return conn.RunScalardata(cmd);

    }

    /// <summary>
    /// The only method that sends Layout_Name and Layout_Format, and the only one that sends both
    /// Parent_View_ID and M_Id.
    /// </summary>
    public string GridLayoutOperations()
    {

        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "spGridLayout";
        cmd.Parameters.AddWithValue("@Layout_Name", Layout_Name);
        cmd.Parameters.AddWithValue("@Layout_Format", Layout_Format);
        cmd.Parameters.AddWithValue("@Customer_ID", Customer_id);
        cmd.Parameters.AddWithValue("@Parent_View_ID", Parent_View_ID);
        cmd.Parameters.AddWithValue("@M_Id", Menu_id);
        cmd.Parameters.AddWithValue("@flag", flag);
        cmd.Parameters.AddWithValue("@App_Type", App_Type);
        return conn.ExecuteDB(cmd);
    }

    //code for getting gridlayout data
    public object GetLayoutFormat()
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "spGridLayout";
        cmd.Parameters.AddWithValue("@flag", flag);
        cmd.Parameters.AddWithValue("@Customer_ID", Customer_id);
        cmd.Parameters.AddWithValue("@M_Id", Menu_id);
        cmd.Parameters.AddWithValue("@App_Type", App_Type);
        return conn.RunScalardata(cmd);

    }
}
