/*
 * Runs asset-category reads and writes against the database. Each method builds a new SqlCommand
 * naming a stored procedure or SQL text and binds its arguments by name. It then hands the command
 * to a DataCon, reading rows back through GetTable or ExecuteReader or running changes through
 * ExecuteDB. No state is kept between calls apart from the DataCon field, so the methods can be
 * called in any order. Insert and update bind the same twelve parameters and differ only in the
 * procedure name.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using easyTrack;
using System.Data;




public class ClsAssetCategory
    {
        /// <summary>
        /// One DataCon per instance, used by every method here except CheckMajorDuplicate, which
        /// creates its own.
        /// </summary>
        private DataCon conn = new DataCon();

        public DataTable GetAssetCategory(string custid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetAssetcategory";
            
            // A null custid leaves the parameter with a null Value, which ADO.NET does not send at
            // all (unlike DBNull.Value), so the procedure sees it as not supplied.
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(cmd);
            
        }
        /// <summary>
        /// The caller's text runs exactly as passed with no parameters bound, so the whole
        /// statement, including any values in it, is composed by the caller.
        /// </summary>
        public DataTable GetAssetCategoryAll(string sql)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sql;
            return conn.GetTable(cmd);

        }
        public SqlDataReader GetAssetcatId()
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetAutoAssetCatId";

            // The open reader goes straight back to the caller and this method keeps no reference
            // to it, so reading and closing it is left to the caller.
            return conn.ExecuteReader(cmd);
        }
        public string InsertAssetCategory(int catid, string catname, Double dep, string usrid, DateTime udatedate, string custid, string rmk, string cattype, string abbr,string catcode,int SavageType,double SavageValue)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spInsertAssetcategory";


            cmd.Parameters.AddWithValue("@tncatid", catid);
            cmd.Parameters.AddWithValue("@tccatname", catname);
            cmd.Parameters.AddWithValue("@tndepreciation", dep);
            cmd.Parameters.AddWithValue("@tcuserid", usrid);
            cmd.Parameters.AddWithValue("@tdupdatedate", udatedate);
            cmd.Parameters.AddWithValue("@tccustmerid", custid);
            cmd.Parameters.AddWithValue("@tcremarks", rmk);
            cmd.Parameters.AddWithValue("@tccategorytype", cattype);
            cmd.Parameters.AddWithValue("@tcabbr", abbr);
            cmd.Parameters.AddWithValue("@tccatcode", catcode);
            cmd.Parameters.AddWithValue("@Salvage_Type", SavageType);
            cmd.Parameters.AddWithValue("@Salvage_Value", SavageValue);

            // The string ExecuteDB returns is passed back unexamined; the same holds for every
            // ExecuteDB call in this class.
            return conn.ExecuteDB(cmd);
        }

        /// <summary>
        /// Binds the same parameter names, in the same way, as InsertAssetCategory, so a change to
        /// one parameter list applies to the other as well.
        /// </summary>
        public string UpdateAssetCategory(int catid, string catname, Double dep, string usrid, DateTime udatedate, string custid, string rmk, string cattype, string abbr,string catcode, int SavageType, double SavageValue)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spUpdateAssetcategory";


            cmd.Parameters.AddWithValue("@tncatid", catid);
            cmd.Parameters.AddWithValue("@tccatname", catname);
            cmd.Parameters.AddWithValue("@tndepreciation", dep);
            cmd.Parameters.AddWithValue("@tcuserid", usrid);
            cmd.Parameters.AddWithValue("@tdupdatedate", udatedate);
            cmd.Parameters.AddWithValue("@tccustmerid", custid);
            cmd.Parameters.AddWithValue("@tcremarks", rmk);
            cmd.Parameters.AddWithValue("@tccategorytype", cattype);
            cmd.Parameters.AddWithValue("@tcabbr", abbr);
            cmd.Parameters.AddWithValue("@tccatcode", catcode);
            cmd.Parameters.AddWithValue("@Salvage_Type", SavageType);
            cmd.Parameters.AddWithValue("@Salvage_Value", SavageValue);

            return conn.ExecuteDB(cmd);
        }

        public string DeleteAssetCategory(int catid, string custid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spDeleteAssetcategory";


            cmd.Parameters.AddWithValue("@tncatid", catid);
            // The row is picked by category id together with customer id, so the same catid under
            // another customer is left alone.
            cmd.Parameters.AddWithValue("@tccustid", custid);

            return conn.ExecuteDB(cmd);
        }
        public DataTable GetAssetWithCategory(int catid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetassetWithCategory";

            // Only the category id is sent here, with no customer id, unlike the other lookups in
            // this class.
            cmd.Parameters.AddWithValue("@tnCatid", catid);
            return conn.GetTable(cmd);

        }

        /// <summary>
        /// Writes one log entry through dev_spLogevent; ClsPrinter.LogEvent sends the same four
        /// parameters to the same procedure.
        /// </summary>
        public string LogEvent(DateTime logdate, string logid, string logaction, string custid)
        {

            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spLogevent";
            cmd.Parameters.AddWithValue("@tdlogdate", logdate);
            cmd.Parameters.AddWithValue("@tcloginid", logid);
            cmd.Parameters.AddWithValue("@tclogaction", logaction);
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.ExecuteDB(cmd);
        }
        public DataTable GetCategoryAbbreviationByCatid(int catid, string custid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetAbbreviationByCtid";


            cmd.Parameters.AddWithValue("@tncatid", catid);
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(cmd);
        }
        public DataTable GetMainCatBycatidFordelete(string custid, int catid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetMaincatBySubcatid";

            // Parameters are bound here in the reverse order of GetCategoryAbbreviationByCatid.
            // For a stored-procedure command SqlClient matches them by name, so the order has no
            // effect.
            cmd.Parameters.AddWithValue("@tccustid", custid);
            cmd.Parameters.AddWithValue("@tncatid", catid);
            return conn.GetTable(cmd);
        }
        public bool CheckMajorDuplicate(string name)
        {
            // This local instance hides the conn field for the rest of the method.
            DataCon conn = new DataCon();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = "select count(*) from tbl_fa_asset_category where category_name=@category_name";
            // A null name is sent as an empty string, because a parameter with a null Value would
            // not be supplied and the query would fail. The check then counts rows whose
            // category_name is empty.
            cmd.Parameters.AddWithValue("@category_name", name ?? string.Empty);
            // count(*) always yields exactly one row, so Rows[0][0] exists; for example, two
            // matching rows give 2 and the method returns true.
            int count = Convert.ToInt32(conn.GetTable(cmd).Rows[0][0]);
            return count > 0;
        }
    }
