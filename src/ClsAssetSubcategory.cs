using System;
using System.Data;
using System.Data.SqlClient;
using easyTrack;

/// <summary>
/// Category level 2 (minor category) lists; the twin of ClsCat3 one level up.
/// </summary>
public class ClsAssetSubcategory
    {
        readonly DataCon conn = new DataCon();

        public DataTable GetAssetSubCategory(string custid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetAssetSubcategory";
            cmd.Parameters.AddWithValue("@tccustid", custid);

            return conn.GetTable(cmd);
        }

        /// <summary>
        /// Only the minor categories of one major category.
        /// </summary>
        public DataTable GetAssetSubCategoryChange(string custid, int catid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetAssetsubcategory1";
            cmd.Parameters.AddWithValue("@tccustid", custid);
            cmd.Parameters.AddWithValue("@tncatid", catid);

            return conn.GetTable(cmd);
        }
    }
