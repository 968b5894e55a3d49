/*
 * Holds the inputs for one income-tax depreciation call as public fields and sends them unchanged
 * to spIncomeTaxOPeration. Callers set Customer_id, categoryId, ITDepreciation and flag before
 * calling UpdateITdepreciation.
 */
using System.Data.SqlClient;
using easyTrack;
using System.Data;



    public class ClsIncomeTax
    {
        private DataCon conn = new DataCon();
        public string Customer_id;
        public int flag;
        public double ITDepreciation;
        public int categoryId;
        
        public ClsIncomeTax()
        {
            Customer_id = string.Empty;
            flag = 0;
            ITDepreciation = 0;
            categoryId = 0;
        }


        /// <summary>
        /// Reads the four fields at call time, so values set after construction are the ones sent.
        /// Fields left untouched go out as the constructor's empty string and zeros.
        /// </summary>
        public string UpdateITdepreciation()
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spIncomeTaxOPeration";
            cmd.Parameters.AddWithValue("@IT_Depreciation", ITDepreciation);
            cmd.Parameters.AddWithValue("@Category_id", categoryId);
            cmd.Parameters.AddWithValue("@Customer_ID", Customer_id);
            cmd.Parameters.AddWithValue("@flag", flag);
            return conn.ExecuteDB(cmd);

        
            
        }



    }
