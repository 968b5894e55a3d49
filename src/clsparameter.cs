/*
 * Wraps a set of customer-scoped settings calls against SQL Server. Each method builds a fresh
 * SqlCommand and fills it with either a stored-procedure name plus named parameters or
 * caller-supplied SQL text. It then hands the command to the shared DataCon field. Reads go
 * through GetTable and come back as a DataTable, while writes go through ExecuteDB and return its
 * string result unchanged. The methods share only that conn instance and keep no other state, so
 * they can be called in any order.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using easyTrack;

public class Clsparameter
{
    /// <summary>
    /// One DataCon per Clsparameter instance, created with the object and used by every method
    /// except CheckCurrencyDuplicate, which makes its own.
    /// </summary>
    DataCon conn = new DataCon();
    /// <summary>
    /// Nothing to set up here; conn is already initialized by its field initializer before this
    /// body runs.
    /// </summary>
    public Clsparameter()
    {

    }
    public DataTable GetParameter(string custid)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetParameter";

        cmd.Parameters.AddWithValue("@tccustid", custid);

        return conn.GetTable(cmd);
    }

    /// <summary>
    /// Saves the whole settings set in one stored-procedure call, and every argument is always
    /// sent, so callers must supply current values even for fields they are not changing. SqlClient
    /// binds stored-procedure parameters by name, so the order of the AddWithValue calls does not
    /// matter, but each name must match the procedure's declaration exactly.
    /// </summary>
    public string UpdateParameter(Int32 autocodegen, Int32 comp, Int32 compdigits, Int32 abbr, Int32 cat, Int32 catdigits, Int32 seq, Int32 seqdigits, Int32 susubcat,
        string Catdesc, string subcatdesc, string subsubcatdesc, string custid, string currency, DateTime period, Int32 dectype, string udf1name, string udf2name, string udf3name,
        string udf4name, string udf5name, string udf6name, string udf7name, string udf8name, string udf9name, string udf10name, string udf11name, string udf12name,
        Int32 cat4fla, string cat4desc, Int32 cat2link, Int32 cat3link, Int32 cat4link, Int32 udf01_type, Int32 udf02_type, Int32 udf03_type, Int32 udf04_type, Int32 udf05_type
    , Int32 udf06_type, Int32 udf07_type, Int32 udf08_type, Int32 udf09_type, Int32 udf10_type, Int32 udf11_type, Int32 udf12_type, Int32 master, Int32 deprcalc, 
           Int32 exmnthpurchase, Int32 exmnthsale)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spUpdateParameter";

        // AddWithValue infers the SQL type from the CLR value: the Int32 flags and digit counts go
        // as int, the descriptions and names as nvarchar, and period as datetime.
        cmd.Parameters.AddWithValue("@tnCodeGenAuto", autocodegen);
        cmd.Parameters.AddWithValue("@tnCGACompany", comp);
        cmd.Parameters.AddWithValue("@tnCGACompanyDigits", compdigits);
        cmd.Parameters.AddWithValue("@tnCGACategoryAbbr", abbr);
        cmd.Parameters.AddWithValue("@tnCGACategory", cat);
        cmd.Parameters.AddWithValue("@tnCGACategoryDigits", catdigits);
        cmd.Parameters.AddWithValue("@tnCGASequence", seq);
        cmd.Parameters.AddWithValue("@tnCGASequenceDigits", seqdigits);
        cmd.Parameters.AddWithValue("@tnSubSubCtg", susubcat);
        cmd.Parameters.AddWithValue("@tcCtgDesc", Catdesc);
        // Both sub-category descriptions are strings even though their parameter names start with
        // @tn, like the numeric parameters; the names must stay as written for binding to succeed.
        cmd.Parameters.AddWithValue("@tnSubCtgDesc", subcatdesc);
        cmd.Parameters.AddWithValue("@tnSubSubCtgDesc", subsubcatdesc);
        cmd.Parameters.AddWithValue("@tcCustid", custid);
        cmd.Parameters.AddWithValue("@tccurrency", currency);
        cmd.Parameters.AddWithValue("@tdperiod", period);
        cmd.Parameters.AddWithValue("@tndectyp", dectype);
        cmd.Parameters.AddWithValue("@tcudf1name", udf1name);
        cmd.Parameters.AddWithValue("@tcudf2name", udf2name);
        cmd.Parameters.AddWithValue("@tcudf3name", udf3name);
        cmd.Parameters.AddWithValue("@tcudf4name", udf4name);
        cmd.Parameters.AddWithValue("@tcudf5name", udf5name);
        cmd.Parameters.AddWithValue("@tcudf6name", udf6name);
        cmd.Parameters.AddWithValue("@tcudf7name", udf7name);
        cmd.Parameters.AddWithValue("@tcudf8name", udf8name);
        cmd.Parameters.AddWithValue("@tcudf9name", udf9name);
        cmd.Parameters.AddWithValue("@tcudf10name", udf10name);
        cmd.Parameters.AddWithValue("@tcudf11name", udf11name);
        cmd.Parameters.AddWithValue("@tcudf12name", udf12name);
        // The argument cat4fla is bound under @tncat4flag, so the C# name and the bound name
        // differ; the same holds for master and @tneditmaster further down.
        cmd.Parameters.AddWithValue("@tncat4flag", cat4fla);
        cmd.Parameters.AddWithValue("@tccat4desc", cat4desc);
        cmd.Parameters.AddWithValue("@tncat2link", cat2link);
        cmd.Parameters.AddWithValue("@tncat3link", cat3link);
        cmd.Parameters.AddWithValue("@tncat4link", cat4link);
        // The twelve type values use two-digit numbering, @tnudf01type to @tnudf12type, while the
        // name parameters above use @tcudf1name with no leading zero.
        cmd.Parameters.AddWithValue("@tnudf01type",udf01_type);
        cmd.Parameters.AddWithValue("@tnudf02type",udf02_type);
        cmd.Parameters.AddWithValue("@tnudf03type",udf03_type);
        cmd.Parameters.AddWithValue("@tnudf04type",udf04_type);
        cmd.Parameters.AddWithValue("@tnudf05type",udf05_type );
        cmd.Parameters.AddWithValue("@tnudf06type",udf06_type );
        cmd.Parameters.AddWithValue("@tnudf07type",udf07_type );
        cmd.Parameters.AddWithValue("@tnudf08type",udf08_type );
        cmd.Parameters.AddWithValue("@tnudf09type",udf09_type);
        cmd.Parameters.AddWithValue("@tnudf10type", udf10_type);
        cmd.Parameters.AddWithValue("@tnudf11type", udf11_type);
        cmd.Parameters.AddWithValue("@tnudf12type", udf12_type);
        cmd.Parameters.AddWithValue("@tneditmaster", master);
        // The last three parameters use a different naming style and are passed straight from
        // deprcalc, exmnthpurchase and exmnthsale.
        cmd.Parameters.AddWithValue("@Depr_Calculation", deprcalc);
        cmd.Parameters.AddWithValue("@Ex_Mnth_Purchase", exmnthpurchase);
        
        cmd.Parameters.AddWithValue("@Ex_Mnth_Sale", exmnthsale);
        return conn.ExecuteDB(cmd);
    }

    public DataTable GetAssetCount(string custid, Int32 compid)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetAssetcount";

        cmd.Parameters.AddWithValue("@tccustid", custid);
        cmd.Parameters.AddWithValue("@tccompid", compid);
        return conn.GetTable(cmd);
    }

    /// <summary>
    /// Runs the caller's SQL text as given, with no parameters attached, so any values in it must
    /// already be embedded and quoted by the caller.
    /// </summary>
    public DataTable GetDescription(string sql)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = sql;

        return conn.GetTable(cmd);
    }

    /// <summary>
    /// Executes caller-built SQL text through ExecuteDB, the same path InsertValues takes.
    /// </summary>
    public string UpdateMenuDescr(string sqlV)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = sqlV;

        return conn.ExecuteDB(cmd);

    }

    public string CurrencyOperations(Int32 flag, string currcode, string currname, Int32 dec, double currrate, string userid, DateTime updatedate, string custid)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spCurrencyOperation";

        cmd.Parameters.AddWithValue("@flag", flag);
        cmd.Parameters.AddWithValue("@tccurrencycode", currcode);
        cmd.Parameters.AddWithValue("@tccurrencyname", currname);
        cmd.Parameters.AddWithValue("@tccurrencydec", dec);
        cmd.Parameters.AddWithValue("@tccurrencyrate", currrate);
        cmd.Parameters.AddWithValue("@tcuserid", userid);
        cmd.Parameters.AddWithValue("@tdupdatedate", updatedate);
        cmd.Parameters.AddWithValue("@tccustid", custid);

        return conn.ExecuteDB(cmd);

    }

    public DataTable  GetCurrency(string custid)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetCurrency";

        cmd.Parameters.AddWithValue("@tccustid", custid);

        return conn.GetTable(cmd);
    }

    /// <summary>
    /// Same as GetDescription: a plain text command whose result table comes from GetTable.
    /// </summary>
    public DataTable GetValue(string sql)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = sql;

        return conn.GetTable(cmd);
    }

    /// <summary>
    /// Same as UpdateMenuDescr: the statement text is executed without parameters, and ExecuteDB's
    /// string is returned.
    /// </summary>
    public string InsertValues(string sqlV)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = sqlV;

        return conn.ExecuteDB(cmd);
    }

    public string UpdateShowField(int f01, int f02, int f03, int f04, int f05, int f06, int f07, int f08, int f09, int f10, int f11, int f12, int f13, int f14, int f15, int f16, int f17, int f18, int f19, int f20, int f21, int f22, int f23, int f24, int f25, int f26, int f27, int f28, int f29, int f30, int f31, int f32, int f33, int f34, int f35, int f36, int f37, int f38, int f39, string custid)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spUpdateGridshow";
        cmd.Parameters.AddWithValue("@tnf01", f01);
        cmd.Parameters.AddWithValue("@tnf02", f02);
        cmd.Parameters.AddWithValue("@tnf03", f03);
        cmd.Parameters.AddWithValue("@tnf04", f04);
        cmd.Parameters.AddWithValue("@tnf05", f05);
        cmd.Parameters.AddWithValue("@tnf06", f06);
        cmd.Parameters.AddWithValue("@tnf07", f07);
        cmd.Parameters.AddWithValue("@tnf08", f08);
        cmd.Parameters.AddWithValue("@tnf09", f09);
        cmd.Parameters.AddWithValue("@tnf10", f10);
        cmd.Parameters.AddWithValue("@tnf11", f11);
        cmd.Parameters.AddWithValue("@tnf12", f12);
        cmd.Parameters.AddWithValue("@tnf13", f13);
        cmd.Parameters.AddWithValue("@tnf14", f14);
        cmd.Parameters.AddWithValue("@tnf15", f15);
        cmd.Parameters.AddWithValue("@tnf16", f16);
        cmd.Parameters.AddWithValue("@tnf17", f17);
        cmd.Parameters.AddWithValue("@tnf18", f18);
        cmd.Parameters.AddWithValue("@tnf19", f19);
        cmd.Parameters.AddWithValue("@tnf20", f20);
        cmd.Parameters.AddWithValue("@tnf21", f21);
        cmd.Parameters.AddWithValue("@tnf22", f22);
        cmd.Parameters.AddWithValue("@tnf23", f23);
        cmd.Parameters.AddWithValue("@tnf24", f24);
        cmd.Parameters.AddWithValue("@tnf25", f25);
        cmd.Parameters.AddWithValue("@tnf26", f26);
        cmd.Parameters.AddWithValue("@tnf27", f27);
        cmd.Parameters.AddWithValue("@tnf28", f28);
        cmd.Parameters.AddWithValue("@tnf29", f29);
        cmd.Parameters.AddWithValue("@tnf30", f30);
        cmd.Parameters.AddWithValue("@tnf31", f31);
        cmd.Parameters.AddWithValue("@tnf32", f32);
        cmd.Parameters.AddWithValue("@tnf33", f33);
        cmd.Parameters.AddWithValue("@tnf34", f34);
        cmd.Parameters.AddWithValue("@tnf35", f35);
        cmd.Parameters.AddWithValue("@tnf36", f36);
        cmd.Parameters.AddWithValue("@tnf37", f37);
        cmd.Parameters.AddWithValue("@tnf38", f38);
        cmd.Parameters.AddWithValue("@tnf39", f39);
        // The customer id is bound as @tccusid here, unlike @tccustid in the other procedures, and
        // the name has to match this procedure's declaration.
        cmd.Parameters.AddWithValue("@tccusid", custid);
        return conn.ExecuteDB(cmd);

    }
    /// <summary>
    /// Returns true when at least one tbl_Currency row has Currency_Code equal to name. The query
    /// has no customer-id filter, so it counts matches across all customers.
    /// </summary>
    public bool CheckCurrencyDuplicate(string name)
    {
        // A DataCon local to this call, which hides the conn field for the rest of the method.
        DataCon conn = new DataCon();
        // A null name becomes an empty string, and each single quote is doubled so it stays inside
        // the SQL string literal: O'Neil becomes O''Neil. COUNT(*) yields an int, which the cast
        // unboxes.
        int count = (int) conn.RunScalar("select count(*) from tbl_Currency where Currency_Code='" + (name ?? "").Replace("'", "''") + "'");
        return count > 0 ? true : false;    
    }
}
