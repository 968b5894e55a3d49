/*
 * Each step of the approval workflow is one stored procedure, run through a fresh SqlCommand with
 * its parameters bound by name and value, and executed through one shared DataCon. List queries
 * return DataTables, and updates return the string from ExecuteDB. Transfers use the methods with
 * Transfer in the name, keyed by txn_ref and id. Write-offs and disposals use the others, keyed by
 * a numeric refno. GetList, UpdateTransfer and UpdateTxn hold the shared bodies, and the public
 * methods only choose the procedure and some parameter names.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace easyTrack
{
    /// <summary>
    /// Approval workflow of transfers (tbl_fa_asset_trnsfr) and of write-offs ("D") and disposals
    /// ("S") in tbl_fa_asset_txn: the lists waiting for a user, the user's drafts, and the send,
    /// approve and reject updates. Sale and write-off rows are keyed by their Ref_No, which the
    /// lists return as ID.
    /// </summary>
    public class ClTxnapprove
    {
        /// <summary>
        /// One DataCon serves every command of this instance. Each method hands it a new command,
        /// so nothing else carries over between calls.
        /// </summary>
        private DataCon conn = new DataCon();

        public DataTable GetTransferForApprove(string custid, string userid, int compid)
        {
            // The transfer procedures take no transaction type, so passing null keeps @tctxntype
            // off the command.
            return GetList("dev_spGetTransferForApprove", custid, userid, compid, null);
        }

        public DataTable GetDisposalForApprove(string custid, string userid, int compid)
        {
            // Write-off and disposal lists share one procedure and differ only in the type letter
            // passed.
            return GetList("dev_spGetTxnForApprove", custid, userid, compid, "D");
        }

        public DataTable GetSaleForApprove(string custid, string userid, int compid)
        {
            return GetList("dev_spGetTxnForApprove", custid, userid, compid, "S");
        }

        public DataTable GetTransferForDraft(string custid, string userid, int compid)
        {
            // Draft lists have the same shape as the approve lists. Which rows each one returns is
            // decided inside its procedure.
            return GetList("dev_spGetTransferForDraft", custid, userid, compid, null);
        }

        public DataTable GetDisposalForDraft(string custid, string userid, int compid)
        {
            return GetList("dev_spGetTxnForDraft", custid, userid, compid, "D");
        }

        public DataTable GetSaleForDraft(string custid, string userid, int compid)
        {
            return GetList("dev_spGetTxnForDraft", custid, userid, compid, "S");
        }

        /// <summary>
        /// Rows of one list: txn_ref, asset_code, asset_name, user_id, txn_date, ID. A txntype of
        /// null is left out, for the transfer procedures that take none.
        /// </summary>
        private DataTable GetList(string procedure, string custid, string userid, int compid, string txntype)
        {
            SqlCommand sqlCmd = new SqlCommand();
            sqlCmd.CommandType = CommandType.StoredProcedure;
            sqlCmd.CommandText = procedure;
            // AddWithValue infers the SQL type from the value. A null custid or userid leaves the
            // parameter with no value, so SQL Server treats it as not supplied rather than as
            // NULL.
            sqlCmd.Parameters.AddWithValue("@tccustid", custid);
            sqlCmd.Parameters.AddWithValue("@tcuserid", userid);
            sqlCmd.Parameters.AddWithValue("@tncompid", compid);
            if (txntype != null)
                sqlCmd.Parameters.AddWithValue("@tctxntype", txntype);
            return conn.GetTable(sqlCmd);
        }

        /// <summary>
        /// Puts the transfer at the user it is sent to, under the given serial and status.
        /// </summary>
        public string UpdateForSendTransfer(string currentlyat, int slno, int status, string custid, int id, string txnref)
        {
            SqlCommand sqlCmd = new SqlCommand();
            sqlCmd.CommandType = CommandType.StoredProcedure;
            sqlCmd.CommandText = "dev_spUpdateForSendTransfer";
            // The transfer row is found by both @tnid and @tctxnref. The slno and status values
            // are written as given, with no check here.
            sqlCmd.Parameters.AddWithValue("@tccurrentlyat", currentlyat);
            sqlCmd.Parameters.AddWithValue("@tncurrentlyslno", slno);
            sqlCmd.Parameters.AddWithValue("@tnApprovalStatus", status);
            sqlCmd.Parameters.AddWithValue("@tccustid", custid);
            sqlCmd.Parameters.AddWithValue("@tnid", id);
            sqlCmd.Parameters.AddWithValue("@tctxnref", txnref);
            return conn.ExecuteDB(sqlCmd);
        }

        /// <summary>
        /// Same as UpdateForSendTransfer for a write-off or disposal, found by its Ref_No.
        /// </summary>
        public string UpdateForSend(string currentlyat, int slno, int status, string custid, int refno, int id, int approved)
        {
            // Unlike the transfer version, this one also sends the approved flag and finds the row
            // by @tnrefno as well as @tnid.
            SqlCommand sqlCmd = new SqlCommand();
            sqlCmd.CommandType = CommandType.StoredProcedure;
            sqlCmd.CommandText = "dev_spUpdateForSend";
            sqlCmd.Parameters.AddWithValue("@tccurrentlyat", currentlyat);
            sqlCmd.Parameters.AddWithValue("@tncurrentlyslno", slno);
            sqlCmd.Parameters.AddWithValue("@tnApprovalStatus", status);
            sqlCmd.Parameters.AddWithValue("@tccustid", custid);
            sqlCmd.Parameters.AddWithValue("@tnrefno", refno);
            sqlCmd.Parameters.AddWithValue("@tnid", id);
            sqlCmd.Parameters.AddWithValue("@tnapproved", approved);
            return conn.ExecuteDB(sqlCmd);
        }

        public string UpdateTransferForApprove(string custid, DateTime approveddate, string txnref, string approvedby, int approved, string userid, DateTime updatedate, int status, int id)
        {
            // Approve passes approvedby as @tcapprovedby and the approval date as @tdapproveddate.
            return UpdateTransfer("dev_spUpdateTransferForApprove", "@tdapproveddate", "@tcapprovedby", custid, approveddate, txnref, approvedby, approved, userid, updatedate, status, id);
        }

        /// <summary>
        /// Sends the transfer back to sendby with the reject status.
        /// </summary>
        public string UpdateTransferForReject(string custid, DateTime rejectdate, string txnref, string sendby, int approved, string userid, DateTime updatedate, int status, int id)
        {
            // Reject reuses the same body but sends sendby as @tccurrentlyat, so the sender
            // becomes the transfer's current holder. The date goes in @tdrejectdate.
            return UpdateTransfer("dev_spUpdateTransferForReject", "@tdrejectdate", "@tccurrentlyat", custid, rejectdate, txnref, sendby, approved, userid, updatedate, status, id);
        }

        private string UpdateTransfer(string procedure, string dateName, string userName, string custid, DateTime date, string txnref, string user, int approved, string userid, DateTime updatedate, int status, int id)
        {
            SqlCommand sqlCmd = new SqlCommand();
            sqlCmd.CommandType = CommandType.StoredProcedure;
            sqlCmd.CommandText = procedure;
            sqlCmd.Parameters.AddWithValue("@tccustid", custid);
            // Stored procedure parameters are matched by name, not by the order they are added.
            // Reordering these lines changes nothing, but renaming one does.
            sqlCmd.Parameters.AddWithValue(dateName, date);
            sqlCmd.Parameters.AddWithValue("@tctxnref", txnref);
            sqlCmd.Parameters.AddWithValue(userName, user);
            sqlCmd.Parameters.AddWithValue("@tnapproved", approved);
            sqlCmd.Parameters.AddWithValue("@tcuserid", userid);
            sqlCmd.Parameters.AddWithValue("@tdupdatedate", updatedate);
            sqlCmd.Parameters.AddWithValue("@tnApprovalStatus", status);
            sqlCmd.Parameters.AddWithValue("@tnid", id);
            return conn.ExecuteDB(sqlCmd);
        }

        /// <summary>
        /// The transfer's destination: division_id_to, dept_id_to, building_id_to, room_id_to,
        /// custodian_to, branch_to.
        /// </summary>
        public DataTable GetAssetInfoForApprove(string custid, string txnref)
        {
            // The columns come in the same order as UpdateAssetForApprove's id arguments: division
            // first and branch last.
            SqlCommand sqlCmd = new SqlCommand();
            sqlCmd.CommandType = CommandType.StoredProcedure;
            sqlCmd.CommandText = "dev_spGetAssetInfoForApprove";
            sqlCmd.Parameters.AddWithValue("@tccustid", custid);
            sqlCmd.Parameters.AddWithValue("@tctxnref", txnref);
            return conn.GetTable(sqlCmd);
        }

        /// <summary>
        /// Moves the asset to the given location and custodian.
        /// </summary>
        public string UpdateAssetForApprove(string assetcode, int divid, int deptid, int buildid, int roomid, int custodianid, int branchid, string userid, DateTime updatedate, string custid)
        {
            // Branch is the last id here, unlike the dialog's branch-first from and to arrays.
            // Swapped positional arguments would write the asset under other ids without any error
            // from this method.
            SqlCommand sqlCmd = new SqlCommand();
            sqlCmd.CommandType = CommandType.StoredProcedure;
            sqlCmd.CommandText = "dev_spUpdateAssetForApprove";
            sqlCmd.Parameters.AddWithValue("@tcassetcode", assetcode);
            sqlCmd.Parameters.AddWithValue("@tndivid", divid);
            sqlCmd.Parameters.AddWithValue("@tndeptid", deptid);
            sqlCmd.Parameters.AddWithValue("@tnbuildid", buildid);
            sqlCmd.Parameters.AddWithValue("@tnroomid", roomid);
            sqlCmd.Parameters.AddWithValue("@tncustodianid", custodianid);
            sqlCmd.Parameters.AddWithValue("@tnbranchid", branchid);
            sqlCmd.Parameters.AddWithValue("@tcuserid", userid);
            sqlCmd.Parameters.AddWithValue("@tdupdatedate", updatedate);
            sqlCmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.ExecuteDB(sqlCmd);
        }

        public string UpadateRemarksTransferForApprove(string assetcode, string txnref, string remarks, DateTime updatedate, string custid, string userid)
        {
            // Transfer remarks are found by asset code plus txnref. The write-off and disposal
            // version uses refno instead.
            SqlCommand sqlCmd = new SqlCommand();
            sqlCmd.CommandType = CommandType.StoredProcedure;
            sqlCmd.CommandText = "dev_spUpdateRemarksTransferForApprove";
            sqlCmd.Parameters.AddWithValue("@tcassetcode", assetcode);
            sqlCmd.Parameters.AddWithValue("@tctxnref", txnref);
            sqlCmd.Parameters.AddWithValue("@tcremarks", remarks);
            sqlCmd.Parameters.AddWithValue("@tdupdatedate", updatedate);
            sqlCmd.Parameters.AddWithValue("@tccustid", custid);
            sqlCmd.Parameters.AddWithValue("@tcuserid", userid);
            return conn.ExecuteDB(sqlCmd);
        }

        public string UpdateForApprove(string approvedby, DateTime approveddate, int refno, string custid, string currentlyat, int approved, string userid, DateTime updatedate, int status, int id)
        {
            // Approve sends approvedby as the first parameter and the updating user as @tcuserid.
            return UpdateTxn("dev_spUpdateForApprove", "@tcapprovedby", "@tdapproveddate", "@tcuserid", approvedby, approveddate, refno, custid, currentlyat, approved, userid, updatedate, status, id);
        }

        /// <summary>
        /// Sends the write-off or disposal back to sendby with the reject status.
        /// </summary>
        public string UpdateForReject(string userid, DateTime rejectdate, int refno, string custid, string sendby, int approved, string updatedby, DateTime updatedate, int status, int id)
        {
            // Reject sends userid as @tcuserid, the updating user as @tcupdatedby, and sendby as
            // @tccurrentlyat. It fills the same slots as approve under different names.
            return UpdateTxn("dev_spUpdateForReject", "@tcuserid", "@tdrejectdate", "@tcupdatedby", userid, rejectdate, refno, custid, sendby, approved, updatedby, updatedate, status, id);
        }

        private string UpdateTxn(string procedure, string firstName, string dateName, string userName, string first, DateTime date, int refno, string custid, string currentlyat, int approved, string user, DateTime updatedate, int status, int id)
        {
            SqlCommand sqlCmd = new SqlCommand();
            sqlCmd.CommandType = CommandType.StoredProcedure;
            sqlCmd.CommandText = procedure;
            sqlCmd.Parameters.AddWithValue(firstName, first);
            sqlCmd.Parameters.AddWithValue(dateName, date);
            sqlCmd.Parameters.AddWithValue("@tnrefno", refno);
            sqlCmd.Parameters.AddWithValue("@tccustid", custid);
            sqlCmd.Parameters.AddWithValue("@tccurrentlyat", currentlyat);
            sqlCmd.Parameters.AddWithValue("@tnapproved", approved);
            sqlCmd.Parameters.AddWithValue(userName, user);
            sqlCmd.Parameters.AddWithValue("@tdupdatedate", updatedate);
            sqlCmd.Parameters.AddWithValue("@tnApprovalStatus", status);
            sqlCmd.Parameters.AddWithValue("@tnid", id);
            return conn.ExecuteDB(sqlCmd);
        }

        /// <summary>
        /// Sets the asset's asset_status: "D" written off, "S" disposed.
        /// </summary>
        public string UpadateStatusForApprove(string userid, DateTime updatedate, string assetstatus, string assetcode, string custid, DateTime txndate)
        {
            // The assetstatus value goes to the procedure as given, with no check here that it is
            // D or S. The transaction date is sent alongside the update date.
            SqlCommand sqlCmd = new SqlCommand();
            sqlCmd.CommandType = CommandType.StoredProcedure;
            sqlCmd.CommandText = "dev_spUpdateStatusForApprove";
            sqlCmd.Parameters.AddWithValue("@tcuserid", userid);
            sqlCmd.Parameters.AddWithValue("@tdupdatedate", updatedate);
            sqlCmd.Parameters.AddWithValue("@tcassetstatus", assetstatus);
            sqlCmd.Parameters.AddWithValue("@tcassetcode", assetcode);
            sqlCmd.Parameters.AddWithValue("@tccustid", custid);
            sqlCmd.Parameters.AddWithValue("@tdtxndate", txndate);
            return conn.ExecuteDB(sqlCmd);
        }

        public string UpadateRemarksForApprove(string assetcode, int refno, string remarks, DateTime updatedate, string custid, string userid)
        {
            // Keyed by assetcode plus refno, the numeric ref that the lists return as ID.
            SqlCommand sqlCmd = new SqlCommand();
            sqlCmd.CommandType = CommandType.StoredProcedure;
            sqlCmd.CommandText = "dev_spUpdateRemarksForApprove";
            sqlCmd.Parameters.AddWithValue("@tcassetcode", assetcode);
            sqlCmd.Parameters.AddWithValue("@tnrefno", refno);
            sqlCmd.Parameters.AddWithValue("@tcremarks", remarks);
            sqlCmd.Parameters.AddWithValue("@tdupdatedate", updatedate);
            sqlCmd.Parameters.AddWithValue("@tccustid", custid);
            sqlCmd.Parameters.AddWithValue("@tcuserid", userid);
            return conn.ExecuteDB(sqlCmd);
        }
    }
}
