/*
 * Gives the asset screens one class through which all asset database work runs: reading asset
 * lists, reports, statuses and pictures; inserting, updating and deleting asset records; recording
 * insurance and event logs; and saving check-in and check-out transactions. Every method follows
 * the same path. It builds a fresh SqlCommand and names a stored procedure, or takes raw SQL text
 * from the caller. It attaches the arguments as named parameters with AddWithValue. It then hands
 * the command to the shared DataCon field, whose GetTable, ExecuteDB, ExecuteReader or
 * RunScalardata runs it and supplies the result. No state is kept between calls apart from that
 * DataCon instance, so the methods can be called in any order, and any sequencing is up to the
 * caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace easyTrack
{
    /// <summary>
    /// The class checks no values itself, so any required-field or range rules live in the caller
    /// or in the stored procedures. AddWithValue infers the SQL type from the .NET type, whatever
    /// prefix the parameter name carries. An int is sent as an integer, a double as a float, a
    /// string as nvarchar, a DateTime as datetime and a byte[] as binary.
    /// </summary>
    public class ClsAsset
    {
        /// <summary>
        /// One instance is created per ClsAsset and shared by every method. None of the commands
        /// built below has its Connection set, so the connection each one runs on comes entirely
        /// from this object.
        /// </summary>
        DataCon conn = new DataCon();

        /// <summary>
        /// Nothing to set up here, because the only state is the conn field initialised above.
        /// </summary>
        public ClsAsset()
        {

        }

        /// <summary>
        /// To get the asset details
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="compid"></param>
        /// <returns></returns>
        public DataTable GetAsset(string custid, int compid)
        {
            // Returns the table from the maintenance asset procedure for one customer and company,
            // with custid sent as nvarchar and compid as an integer. The command type is
            // StoredProcedure, so SqlClient binds parameters by name and the order of the
            // AddWithValue calls does not matter.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetAssetsforMaintenance";
            cmd.Parameters.AddWithValue("@tccustid", custid);
             cmd.Parameters.AddWithValue("@tccompnyid", compid);
            // conn.GetTable builds the returned DataTable, and nothing in this class inspects or
            // changes it before the caller receives it.
            return conn.GetTable(cmd);
        }

        /// <summary>
        /// Takes the same inputs and parameter names as GetAsset but calls dev_spGetAssets, so the
        /// rows come from that procedure rather than the maintenance one. Renaming a parameter here
        /// must match that procedure's declarations.
        /// </summary>
        public DataTable GetAssetforasset(string custid, int compid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetAssets";
            cmd.Parameters.AddWithValue("@tccustid", custid);
            cmd.Parameters.AddWithValue("@tccompnyid", compid);
            return conn.GetTable(cmd);
        }

        /// <summary>
        /// Third variant of the same customer and company lookup, routed to the depreciation
        /// procedure; the columns returned are whatever that procedure selects.
        /// </summary>
        public DataTable GetAssetfordepreciation(string custid, int compid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetAssets_Depreciation";
            cmd.Parameters.AddWithValue("@tccustid", custid);
            cmd.Parameters.AddWithValue("@tccompnyid", compid);
            return conn.GetTable(cmd);
        }

        public DataTable GetMissingReport(string custid, int compid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetMissingReport";
            cmd.Parameters.AddWithValue("@tccustid", custid);
            cmd.Parameters.AddWithValue("@tccomp", compid);
            return conn.GetTable(cmd);
        }

        /// <summary>
        /// Insert the asset
        /// </summary>
        /// <param name="assetcode"></param>
        /// <param name="assetname"></param>
        /// <param name="assetcatid"></param>
        /// <param name="assetsubcatid"></param>
        /// <param name="assettype"></param>
        /// <param name="divisionid"></param>
        /// <param name="deptid"></param>
        /// <param name="buildingid"></param>
        /// <param name="roomid"></param>
        /// <param name="vendorid"></param>
        /// <param name="warranty"></param>
        /// <param name="warrantydate"></param>
        /// <param name="depreciation"></param>
        /// <param name="purchasedate"></param>
        /// <param name="purchasevalue"></param>
        /// <param name="openingvalue"></param>
        /// <param name="totaldepreciatedamount"></param>
        /// <param name="currentbookvalue"></param>
        /// <param name="assetstatus"></param>
        /// <param name="subasset"></param>
        /// <param name="custodianid"></param>
        /// <param name="make"></param>
        /// <param name="model"></param>
        /// <param name="serialno"></param>
        /// <param name="serviceduedate"></param>
        /// <param name="addonvalue"></param>
        /// <param name="remarks"></param>
        /// <param name="project"></param>
        /// <param name="userid"></param>
        /// <param name="updateddate"></param>
        /// <param name="customerid"></param>
        /// <param name="companyid"></param>
        /// <param name="branchid"></param>
        /// <param name="accessories"></param>
        /// <param name="manufacturer"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public string InsertAsset(string assetcode,
                                   string assetname,
                                   int assetcatid,
                                   int assetsubcatid,
                                   string assettype,
                                   int divisionid,
                                   int deptid,
                                    int buildingid,
                                    int roomid,
                                    int vendorid,
                                    double warranty,
                                    DateTime warrantydate,
                                    double depreciation,
                                    DateTime purchasedate,
                                    double purchasevalue,
                                    double openingvalue,
                                    double totaldepreciatedamount,
                                    double currentbookvalue,
                                    string assetstatus,
                                    string subasset,
                                    string custodianid,
                                    string make,
                                    string model,
                                    string serialno,
                                    DateTime serviceduedate,
                                    double addonvalue,
                                    string remarks,
                                    string project,
                                    string userid,
                                    DateTime updateddate,
                                    string customerid,
                                    int companyid,
                                    int branchid,
                                    string accessories,
                                    string manufacturer,
                                    int status,
                                    int img,
                                    int Exp_Req,
                                    string mainassetcode,
                                    string rfid,
                                    int subsubid,
                                    DateTime instaldate,
                                    string refecnce,
                                    string subassetcode,
                                    string currency, 
                                    string udf1, string udf2, string udf3, string udf4,
                                    string udf5, string udf6, string udf7, string udf8,
                                    string udf9, string udf10, string udf11, string udf12,
                                    int cat4, double life)
        {
            // Sends every asset field as its own named parameter to dev_spInsertAssetMain. Values
            // pass through unchanged: amounts such as purchasevalue and currentbookvalue are
            // neither rounded nor checked. Each DateTime must fall inside the SQL datetime range,
            // so an unset DateTime (DateTime.MinValue) is rejected by SqlClient when the command
            // runs.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spInsertAssetMain";
            // The asset code is not generated here; the caller must already have chosen it.
            cmd.Parameters.AddWithValue("@tcassetcode", assetcode);
            cmd.Parameters.AddWithValue("@tcassetname", assetname);
            cmd.Parameters.AddWithValue("@tnassetcatid", assetcatid);
            cmd.Parameters.AddWithValue("@tnassetsubcatid", assetsubcatid);
            cmd.Parameters.AddWithValue("@tcassettype", assettype);
            cmd.Parameters.AddWithValue("@tndivid", divisionid);
            cmd.Parameters.AddWithValue("@tndeptid", deptid);
            cmd.Parameters.AddWithValue("@tnbuildid", buildingid);
            cmd.Parameters.AddWithValue("@tnroomid", roomid);
            cmd.Parameters.AddWithValue("@tnvendorid", vendorid);
            cmd.Parameters.AddWithValue("@tnwaranty", warranty);
            cmd.Parameters.AddWithValue("@tdwarantydate", warrantydate);
            cmd.Parameters.AddWithValue("@tndepreciation", depreciation);
            cmd.Parameters.AddWithValue("@tdpurchasedate", purchasedate);
            cmd.Parameters.AddWithValue("@tnpurchasevalue", purchasevalue);
            cmd.Parameters.AddWithValue("@tnopeningvalue", openingvalue);
            cmd.Parameters.AddWithValue("@tntotaldepreciatedamount", totaldepreciatedamount);
            cmd.Parameters.AddWithValue("@tncurrentbookvalue", currentbookvalue);
            cmd.Parameters.AddWithValue("@tcassetstatus", assetstatus);
            cmd.Parameters.AddWithValue("@tcsubasset", subasset);
            cmd.Parameters.AddWithValue("@tccustodianid", custodianid);
            cmd.Parameters.AddWithValue("@tcmake", make);
            cmd.Parameters.AddWithValue("@tcmodel", model);
            cmd.Parameters.AddWithValue("@tcserialno", serialno);
            cmd.Parameters.AddWithValue("@tdserviceduedate", serviceduedate);
            cmd.Parameters.AddWithValue("@tnaddonvalue", addonvalue);
            cmd.Parameters.AddWithValue("@tcremarks", remarks);
            cmd.Parameters.AddWithValue("@tcproject", project);
            cmd.Parameters.AddWithValue("@tcuserid", userid);
            cmd.Parameters.AddWithValue("@tdupdatedate", updateddate);
            cmd.Parameters.AddWithValue("@tccustid", customerid);
            cmd.Parameters.AddWithValue("@tncompid", companyid);
            cmd.Parameters.AddWithValue("@tnbranchid", branchid);
            cmd.Parameters.AddWithValue("@tcaccessories", accessories);
            cmd.Parameters.AddWithValue("@tcmanufacturer", manufacturer);
            // status is an int, so @tcstatus is sent as an integer despite its prefix. The same
            // applies to img on @tmpicture on the next line, which here is an int rather than the
            // byte[] that UpdateAsset sends under that name.
            cmd.Parameters.AddWithValue("@tcstatus", status);
            cmd.Parameters.AddWithValue("@tmpicture",img);
            cmd.Parameters.AddWithValue("@tnexpreq", Exp_Req);
            cmd.Parameters.AddWithValue("@tcmainassetcode",mainassetcode);
            cmd.Parameters.AddWithValue("@tcrfid", rfid);
            // @tnsubsbuid is the exact name the procedure is called with, and it carries subsubid.
            cmd.Parameters.AddWithValue("@tnsubsbuid", subsubid);
            cmd.Parameters.AddWithValue("@tdinstallationdate", instaldate);
            cmd.Parameters.AddWithValue("@tcreference", refecnce);
            // When subassetcode is null, the @tnsubasset parameter is not added at all, so the
            // procedure receives no value for it and must cope with the missing parameter. Any
            // non-null value is sent as given.
            if(subassetcode!=null)
            cmd.Parameters.AddWithValue("@tnsubasset", subassetcode);
            cmd.Parameters.AddWithValue("@tccurrency", currency);
            // The twelve user-defined fields map one to one, udf1 to @tcudf1name through udf12 to
            // @tcudf12name. Null strings are handed to AddWithValue as they are, with no
            // conversion to DBNull.Value.
            cmd.Parameters.AddWithValue("@tcudf1name", udf1);
            cmd.Parameters.AddWithValue("@tcudf2name", udf2);
            cmd.Parameters.AddWithValue("@tcudf3name", udf3);
            cmd.Parameters.AddWithValue("@tcudf4name", udf4);
            cmd.Parameters.AddWithValue("@tcudf5name", udf5);
            cmd.Parameters.AddWithValue("@tcudf6name", udf6);
            cmd.Parameters.AddWithValue("@tcudf7name", udf7);
            cmd.Parameters.AddWithValue("@tcudf8name", udf8);
            cmd.Parameters.AddWithValue("@tcudf9name", udf9);
            cmd.Parameters.AddWithValue("@tcudf10name", udf10);
            cmd.Parameters.AddWithValue("@tcudf11name", udf11);
            cmd.Parameters.AddWithValue("@tcudf12name", udf12);
            // cat4 and life are sent only on insert and by UpdateAsset1; UpdateAsset does not
            // carry them.
            cmd.Parameters.AddWithValue("@tncat4", cat4);
            cmd.Parameters.AddWithValue("@tnlife", life);
            // The string from conn.ExecuteDB is passed straight back, and this method adds no
            // success check of its own.
            return conn.ExecuteDB(cmd);
        }
        /// <summary>
        /// To update the asset details
        /// </summary>
        /// <param name="assetcode"></param>
        /// <param name="assetname"></param>
        /// <param name="assetsubcatid"></param>
        /// <param name="divisionid"></param>
        /// <param name="deptid"></param>
        /// <param name="buildingid"></param>
        /// <param name="roomid"></param>
        /// <param name="vendorid"></param>
        /// <param name="warranty"></param>
        /// <param name="warrantydate"></param>
        /// <param name="purchasedate"></param>
        /// <param name="purchasevalue"></param>
        /// <param name="openingvalue"></param>
        /// <param name="totaldepreciatedamount"></param>
        /// <param name="currentbookvalue"></param>
        /// <param name="subasset"></param>
        /// <param name="custodianid"></param>
        /// <param name="make"></param>
        /// <param name="model"></param>
        /// <param name="serialno"></param>
        /// <param name="serviceduedate"></param>
        /// <param name="addonvalue"></param>
        /// <param name="remarks"></param>
        /// <param name="project"></param>
        /// <param name="userid"></param>
        /// <param name="customerid"></param>
        /// <param name="companyid"></param>
        /// <param name="branchid"></param>
        /// <param name="accessories"></param>
        /// <param name="manufacturer"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public string UpdateAsset(string assetcode,
                                   string assetname,
                                   int assetsubcatid,
                                   int divisionid,
                                   int deptid,
                                    int buildingid,
                                    int roomid,
                                    int vendorid,
                                    double warranty,
                                    DateTime warrantydate,
                                    DateTime purchasedate,
                                    double purchasevalue,
                                    double openingvalue,
                                    double totaldepreciatedamount,
                                    double currentbookvalue,
                                    string subasset,
                                    string custodianid,
                                    string make,
                                    string model,
                                    string serialno,
                                    DateTime serviceduedate,
                                    double addonvalue,
                                    string remarks,
                                    string project,
                                    string userid,
                                    string customerid,
                                    int companyid,
                                    int branchid,
                                    string accessories,
                                    string manufacturer,
                                    int status,
                                    byte[] Picture,
                                    int Exp_Req,
                                    string mainassetcode,
                                    string rfid,
                                    int subsubid,
                                    int assetcatid,
                                    DateTime instaldate,
                                    string refecnce)
        {
            // Rewrites the asset identified by @tcassetcode through dev_spUpdateAssetMain.
            // Compared with InsertAsset, it takes no asset type, depreciation, asset status,
            // update date, currency, user-defined fields, cat4 or life. Its parameter order also
            // differs, with assetcatid near the end, so callers moving between the two must match
            // arguments by name, not by position.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spUpdateAssetMain";
            cmd.Parameters.AddWithValue("@tcassetcode", assetcode);
            cmd.Parameters.AddWithValue("@tcassetname", assetname);
            cmd.Parameters.AddWithValue("@tnassetsubcatid", assetsubcatid);
            cmd.Parameters.AddWithValue("@tndivid", divisionid);
            cmd.Parameters.AddWithValue("@tndeptid", deptid);
            cmd.Parameters.AddWithValue("@tnbuildid", buildingid);
            cmd.Parameters.AddWithValue("@tnroomid", roomid);
            cmd.Parameters.AddWithValue("@tnvendorid", vendorid);
            cmd.Parameters.AddWithValue("@tnwaranty", warranty);
            cmd.Parameters.AddWithValue("@tdwarantydate", warrantydate);
            cmd.Parameters.AddWithValue("@tdpurchasedate", purchasedate);
            cmd.Parameters.AddWithValue("@tnpurchasevalue", purchasevalue);
            cmd.Parameters.AddWithValue("@tnopeningvalue", openingvalue);
            cmd.Parameters.AddWithValue("@tntotaldepreciatedamount", totaldepreciatedamount);
            cmd.Parameters.AddWithValue("@tncurrentbookvalue", currentbookvalue);
            cmd.Parameters.AddWithValue("@tcsubasset", subasset);
            cmd.Parameters.AddWithValue("@tccustodianid", custodianid);
            cmd.Parameters.AddWithValue("@tcmake", make);
            cmd.Parameters.AddWithValue("@tcmodel", model);
            cmd.Parameters.AddWithValue("@tcserialno", serialno);
            cmd.Parameters.AddWithValue("@tdserviceduedate", serviceduedate);
            cmd.Parameters.AddWithValue("@tnaddonvalue", addonvalue);
            cmd.Parameters.AddWithValue("@tcremarks", remarks);
            cmd.Parameters.AddWithValue("@tcproject", project);
            cmd.Parameters.AddWithValue("@tcuserid", userid);
            cmd.Parameters.AddWithValue("@tccustid", customerid);
            cmd.Parameters.AddWithValue("@tncompid", companyid);
            cmd.Parameters.AddWithValue("@tnbranchid", branchid);
            cmd.Parameters.AddWithValue("@tcaccessories", accessories);
            cmd.Parameters.AddWithValue("@tcmanufacturer", manufacturer);
            cmd.Parameters.AddWithValue("@tcstatus", status);
            // Picture is a byte[], so the image bytes travel as a binary parameter under the same
            // @tmpicture name that InsertAsset and UpdateAsset1 fill with an int.
            cmd.Parameters.AddWithValue("@tmpicture", Picture);
            cmd.Parameters.AddWithValue("@tnexpreq", Exp_Req);
            cmd.Parameters.AddWithValue("@tcmainassetcode", mainassetcode);
            cmd.Parameters.AddWithValue("@tcrfid", rfid);
            cmd.Parameters.AddWithValue("@tnsubsbuid", subsubid);
            cmd.Parameters.AddWithValue("@tnassetcatid", assetcatid);
            cmd.Parameters.AddWithValue("@tdinstallationdate", instaldate);
            cmd.Parameters.AddWithValue("@tcreference", refecnce);
         
            // Unlike InsertAsset, every parameter is added unconditionally, including subasset and
            // mainassetcode, so a null string reaches AddWithValue as null.
            return conn.ExecuteDB(cmd);
        }

        /// <summary>
        /// To Delete the asset
        /// </summary>
        /// <param name="assetcode"></param>
        /// <param name="custid"></param>
        /// <returns></returns>
        public string DeleteAsset(string assetcode,string custid)
        {
            // Deletes by asset code within one customer, sending the two values as @tcassetcode
            // and @tccustid. The meaning of the returned string comes from conn.ExecuteDB.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spDeleteAsset";
            cmd.Parameters.AddWithValue("@tcassetcode",assetcode);
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.ExecuteDB(cmd);
        }

        /// <summary>
        /// To log event
        /// </summary>
        /// <param name="logdate"></param>
        /// <param name="logid"></param>
        /// <param name="logaction"></param>
        /// <param name="custid"></param>
        /// <returns></returns>
        public string LogEvent(DateTime logdate,string logid,string logaction,string custid)
        {
            // Writes one log entry, with logid going in as @tcloginid and logaction as
            // @tclogaction, scoped by customer. The date comes from the caller rather than the
            // server clock, so the caller decides what time is recorded.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spLogevent";
            cmd.Parameters.AddWithValue("@tdlogdate", logdate);
            cmd.Parameters.AddWithValue("@tcloginid", logid);
            cmd.Parameters.AddWithValue("@tclogaction", logaction);
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.ExecuteDB(cmd);

        }

        /// <summary>
        /// To get the asset depreciation type
        /// </summary>
        /// <param name="catid"></param>
        /// <param name="custid"></param>
        /// <returns></returns>
        public DataTable GetAssetDepreciation(int catid, string custid)
        {
            // Looks up depreciation settings by category id and customer; catid is an int and is
            // sent as an integer parameter.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetAssetDepreciation";
            cmd.Parameters.AddWithValue("@tncatid",catid);
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(cmd);
        }

        public DataTable GetAssetStatus(string custid)
        {
            // The customer is the only filter, so every status row the procedure returns for that
            // customer comes back in one table.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetAssetStatus";
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(cmd);
        }

        public DataTable GetAssetStatusID(string statusname, string custid)
        {
            // Returns a table rather than a single value, so the caller reads the id from the
            // first row and must handle the case where the name matches no row.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetStatusId";
            cmd.Parameters.AddWithValue("@tcstatusname", statusname);
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(cmd);
        }

        public SqlDataReader GetAutoAssetCode(string custid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetAutoAssetcode";
            cmd.Parameters.AddWithValue("@tncustid", custid);
            return conn.ExecuteReader(cmd);
        }

        public DataTable GetAssetCount(string custid)
        {
            // The count comes back as a table, not a number, so the caller reads it from the
            // result rows.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetAssetcount";
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(cmd);
        }
        
        /// <summary>
        /// Runs the caller's SQL string as plain text with no parameters, so the whole statement,
        /// including any customer filter, must already be written into sql. GetRepDate, GetPicture1
        /// and GetCurrencyDecimal work the same way and differ only in name.
        /// </summary>
        public DataTable GetMaxassetCode(string sql)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sql;
            return conn.GetTable(cmd);
        }

        public DataTable GetMismatchLoc(string custid, int compid)
        {
            // Both filters use @tn names here (@tncustid, @tncompid), unlike the @tc names
            // elsewhere, and they must match what dev_spGetstockMatching declares.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetstockMatching";
            cmd.Parameters.AddWithValue("@tncustid", custid);
            cmd.Parameters.AddWithValue("@tncompid", compid);
            return conn.GetTable(cmd);
        }

        /// <summary>
        /// Same text pass-through as GetMaxassetCode: the caller's SQL runs verbatim and its result
        /// table is returned.
        /// </summary>
        public DataTable GetRepDate(string sql)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sql;
            return conn.GetTable(cmd);
        }

        public DataTable GetDep(string custid,int compid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetDepreciation";
            cmd.Parameters.AddWithValue("@tccustid", custid);
            cmd.Parameters.AddWithValue("@tccomp", compid);
            return conn.GetTable(cmd);
        }

        /// <summary>
        /// Fetches the image row for one asset code; no customer id is passed, so the code alone
        /// selects the row.
        /// </summary>
        public DataTable GetPicture(string assetcode)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetImageByAssetcode";
            cmd.Parameters.AddWithValue("@tcassetcode", assetcode);
            return conn.GetTable(cmd);
        }

        /// <summary>
        /// Text-command counterpart of GetPicture, where the caller supplies the full query and
        /// receives its table unchanged.
        /// </summary>
        public DataTable GetPicture1(string sql)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sql;
            return conn.GetTable(cmd);
        }

        public string UpdateAsset1(string assetcode,
                                   string assetname,                                  
                                   int vendorid,
                                   double warranty,
                                   DateTime warrantydate,                                 
                                   DateTime purchasedate,
                                   double purchasevalue,
                                   double openingvalue,
                                   double totaldepreciatedamount,
                                   double currentbookvalue,                                   
                                   string make,
                                   string model,
                                   string serialno,
                                   DateTime serviceduedate,                                   
                                   string remarks,
                                   string project,
                                   string userid,                                   
                                   string customerid,
                                   int companyid,                                   
                                   string accessories,
                                   string manufacturer,
                                   int status,
                                   int Picture,
                                    int Exp_Req,
                                    string rfid,                                    
                                    DateTime instaldate,                                    
                                    string refecnce,
                                    string currency,
                                    string udf1, string udf2, string udf3, string udf4,
                                    string udf5, string udf6, string udf7, string udf8, 
                                    string udf9, string udf10, string udf11, string udf12,
                                    int divid, int deptid, int buildid, int roomid,
                                    int custodianid, int branchid, int cat1,int cat2,
                                    int cat3,int cat4,string parent,double life)
        {
            // A wider update through dev_spUpdateAssetMain1 that also sets currency, the twelve
            // user-defined fields, location, custodian, branch, four category levels, life and an
            // optional parent. Several names differ from the other methods: branchid goes to
            // @tnbranch, and cat1 and cat2 go to @tncatgory and @tnsubcatgory. The parameter
            // names, not the argument names, decide what the procedure receives.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spUpdateAssetMain1";
            cmd.Parameters.AddWithValue("@tcassetcode", assetcode);
            cmd.Parameters.AddWithValue("@tcassetname", assetname);           
            cmd.Parameters.AddWithValue("@tnvendorid", vendorid);
            cmd.Parameters.AddWithValue("@tnwaranty", warranty);
            cmd.Parameters.AddWithValue("@tdwarantydate", warrantydate);            
            cmd.Parameters.AddWithValue("@tdpurchasedate", purchasedate);
            cmd.Parameters.AddWithValue("@tnpurchasevalue", purchasevalue);
            cmd.Parameters.AddWithValue("@tnopeningvalue", openingvalue);
            cmd.Parameters.AddWithValue("@tntotaldepreciatedamount", totaldepreciatedamount);
            cmd.Parameters.AddWithValue("@tncurrentbookvalue", currentbookvalue);            
            cmd.Parameters.AddWithValue("@tcmake", make);
            cmd.Parameters.AddWithValue("@tcmodel", model);
            cmd.Parameters.AddWithValue("@tcserialno", serialno);
            cmd.Parameters.AddWithValue("@tdserviceduedate", serviceduedate);            
            cmd.Parameters.AddWithValue("@tcremarks", remarks);
            cmd.Parameters.AddWithValue("@tcproject", project);
            cmd.Parameters.AddWithValue("@tcuserid", userid);            
            cmd.Parameters.AddWithValue("@tccustid", customerid);
            cmd.Parameters.AddWithValue("@tncompid", companyid);            
            cmd.Parameters.AddWithValue("@tcaccessories", accessories);
            cmd.Parameters.AddWithValue("@tcmanufacturer", manufacturer);
            cmd.Parameters.AddWithValue("@tcstatus", status);
            // Picture is an int here, as in InsertAsset, not the byte array that UpdateAsset sends
            // under the same name.
            cmd.Parameters.AddWithValue("@tmpicture", Picture);
            cmd.Parameters.AddWithValue("@tnexpreq", Exp_Req);          
            cmd.Parameters.AddWithValue("@tcrfid", rfid);           
            cmd.Parameters.AddWithValue("@tdinstallationdate", instaldate);           
            cmd.Parameters.AddWithValue("@tcreference", refecnce);            
            cmd.Parameters.AddWithValue("@tccurrency", currency);            
            cmd.Parameters.AddWithValue("@tcudf1name", udf1);
            cmd.Parameters.AddWithValue("@tcudf2name", udf2);
            cmd.Parameters.AddWithValue("@tcudf3name", udf3);
            cmd.Parameters.AddWithValue("@tcudf4name", udf4);
            cmd.Parameters.AddWithValue("@tcudf5name", udf5);
            cmd.Parameters.AddWithValue("@tcudf6name", udf6);
            cmd.Parameters.AddWithValue("@tcudf7name", udf7);
            cmd.Parameters.AddWithValue("@tcudf8name", udf8);
            cmd.Parameters.AddWithValue("@tcudf9name", udf9);
            cmd.Parameters.AddWithValue("@tcudf10name", udf10);
            cmd.Parameters.AddWithValue("@tcudf11name", udf11);
            cmd.Parameters.AddWithValue("@tcudf12name", udf12);            
            cmd.Parameters.AddWithValue("@tndivid",divid);            
            cmd.Parameters.AddWithValue("@tndeptid", deptid);
            cmd.Parameters.AddWithValue("@tnbuildid", buildid);
            cmd.Parameters.AddWithValue("@tnroomid", roomid);
            // custodianid is an int in this method but a string in InsertAsset and UpdateAsset,
            // and it goes to @tccustchange instead of @tccustodianid.
            cmd.Parameters.AddWithValue("@tccustchange", custodianid);            
            cmd.Parameters.AddWithValue("@tnbranch", branchid);            
            cmd.Parameters.AddWithValue("@tncatgory",cat1);            
            cmd.Parameters.AddWithValue("@tnsubcatgory", cat2);
            cmd.Parameters.AddWithValue("@tncat3", cat3);
            cmd.Parameters.AddWithValue("@tncat4", cat4);
            cmd.Parameters.AddWithValue("@tnlife", life);
            // A null parent leaves @tcparent off the command, following the same pattern
            // InsertAsset uses for subassetcode, so the procedure receives no value for it. Any
            // non-null parent is sent.
            if (parent != null)
           cmd.Parameters.AddWithValue("@tcparent", parent);
            return conn.ExecuteDB(cmd);
        }

        public string InsertInsurance(string custid, string assetcode, int agency, DateTime validfrom, DateTime validto, double insuredamt, double insuredvalue, int renewal)
        {
            // Adds an insurance record for an asset. agency is an int id, the validity window is
            // two datetimes, and the insured amount and insured value are doubles sent as float.
            // The window is not checked here, so a validto earlier than validfrom reaches the
            // procedure unchanged.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spInsertInsurance";
            cmd.Parameters.AddWithValue("@tccustid", custid);
            cmd.Parameters.AddWithValue("@tcassetcode", assetcode);
            cmd.Parameters.AddWithValue("@tninsuranceagency", agency);
            cmd.Parameters.AddWithValue("@tdvalidfrom", validfrom);
            cmd.Parameters.AddWithValue("@tdValidto", validto);
            cmd.Parameters.AddWithValue("@tninsuranceamt", insuredamt);
            cmd.Parameters.AddWithValue("@tninsuredvalue", insuredvalue);
            cmd.Parameters.AddWithValue("@tnrenewal", renewal);
            return conn.ExecuteDB(cmd);

        }

        public DataTable GetInsurance(string assetcode, string custid)
        {
            // Reads the insurance rows for one asset under one customer. The argument order is
            // assetcode then custid, the reverse of InsertInsurance and DeleteInsurance.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetinsurance";
            cmd.Parameters.AddWithValue("@tcassetcode", assetcode);
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(cmd);
        }

        public string DeleteInsurance(string custid, string assetcode)
        {
            // Takes custid first, then assetcode, matching InsertInsurance. Only these two values
            // go to the procedure, so it decides which records are removed.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spDeleteInsurance";
            cmd.Parameters.AddWithValue("@tccustid", custid);
            cmd.Parameters.AddWithValue("@tcassetcode", assetcode);
            return conn.ExecuteDB(cmd);
        }

        /// <summary>
        /// Another text pass-through: the caller's query runs unchanged and its result table is
        /// returned.
        /// </summary>
        public DataTable GetCurrencyDecimal(string sql)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sql;
            return conn.GetTable(cmd);
        }

        /// <summary>
        /// The only text command that goes through ExecuteDB rather than GetTable, so the caller's
        /// statement runs for its effect and the string from ExecuteDB is returned instead of rows.
        /// </summary>
        public string UpdateDelFlag(string sql)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sql;
            return conn.ExecuteDB(cmd);
        }

        /// <summary>
        /// Get Anual Report
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="fromdate"></param>
        /// <param name="todate"></param>
        /// <returns></returns>
        public DataTable GetAnualSummary(string custid, DateTime fromdate, DateTime todate)
        {
            // Both range ends are passed as datetimes, and whether the range includes todate is
            // settled by the procedure. Each date must lie inside the SQL datetime range, or
            // SqlClient rejects the command.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetAnualSummary";
            cmd.Parameters.AddWithValue("@tccustid", custid);
            cmd.Parameters.AddWithValue("@tdfromdate", fromdate);
            cmd.Parameters.AddWithValue("@tdtodate", todate);
            return conn.GetTable(cmd);
        }        


        /// <summary>
        /// Save Checkin/Out
        /// </summary>
        /// <param name="txnno"></param>
        /// <param name="asset_code"></param>
        /// <param name="txn_date"></param>
        /// <param name="chkStatus"></param>
        /// <param name="remark"></param>
        /// <param name="custid"></param>
        /// <param name="userid"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public string
            SaveCheckInOutStatus(string txnno, string asset_code, DateTime txn_date,
            int chkStatus, string remark, string custid, string userid, int flag,int Custodianid)
        {
            // Writes a check-in or check-out through sp_CheckInOutOperation, the same procedure
            // that GetMaxCheckinOutid and GetCheckinOutData call. The flag argument chooses what
            // that shared procedure does, so each caller must send the flag value the procedure
            // expects for its action. Custodianid is added before @Flag even though it follows
            // flag in the signature; binding is by name, so the order has no effect.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_CheckInOutOperation";
            // This procedure uses a different naming style (@Txn_Id, @Customer_ID, @Flag) from the
            // dev_sp procedures above, so parameter names cannot be copied between them.
            cmd.Parameters.AddWithValue("@Txn_Id", txnno);
            cmd.Parameters.AddWithValue("@Asset_Code", asset_code);
            cmd.Parameters.AddWithValue("@Txn_date", txn_date);
            cmd.Parameters.AddWithValue("@Check_Status", chkStatus);
            cmd.Parameters.AddWithValue("@Remark", remark);
            cmd.Parameters.AddWithValue("@Customer_ID", custid);
            cmd.Parameters.AddWithValue("@user_id", userid);
            cmd.Parameters.AddWithValue("@Custodian_id", Custodianid);
            cmd.Parameters.AddWithValue("@Flag", flag);
            return conn.ExecuteDB(cmd);
        }
        public object GetMaxCheckinOutid(string custid, int flag) 
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_CheckInOutOperation";
            cmd.Parameters.AddWithValue("@Customer_ID", custid);
            cmd.Parameters.AddWithValue("@Flag", flag);
            return conn.RunScalardata(cmd);
        }


        public DataTable GetCheckinOutData(string custid, int compid,int CheckInOut, int flag)
        {   
            // A third use of sp_CheckInOutOperation that adds @Company_ID and @CheckInOut to the
            // customer and flag. CheckInOut and flag are separate ints, and the procedure decides
            // how each selects or narrows the rows.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_CheckInOutOperation";
            cmd.Parameters.AddWithValue("@Customer_ID", custid);
            cmd.Parameters.AddWithValue("@Company_ID", compid);
            cmd.Parameters.AddWithValue("@CheckInOut", CheckInOut);
            cmd.Parameters.AddWithValue("@Flag", flag);
            return conn.GetTable(cmd);
        }
               public DataTable GetTransferData(string custid, int compid)
        {
            // Returns the transfer view for a customer and company. Like GetDep and
            // GetMissingReport, it names the company parameter @tccomp, which must match
            // dev_spGetViewTransfer.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetViewTransfer";
            cmd.Parameters.AddWithValue("@tccustid", custid);
            cmd.Parameters.AddWithValue("@tccomp", compid);
            return conn.GetTable(cmd);
        }

    }
}
