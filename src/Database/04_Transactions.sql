CREATE VIEW dev_VWTRANSFER AS
SELECT t.ID, t.txn_ref, t.txn_date, t.asset_code, a.asset_name,
b1.Branch_Name AS FROM_BRANCHNAME, b2.Branch_Name AS TO_BRANCHNAME, d1.division_name AS FROM_DIVISION, d2.division_name AS TO_DIVISION,
p1.department_name AS FROM_DEPARTMENT, p2.department_name AS TO_DEPARTMENT, g1.building_name AS FROM_BUILDING, g2.building_name AS TO_BUILDING,
r1.room_name AS FROM_ROOM, r2.room_name AS TO_ROOM, c1.custodian_name AS FROM_CUSTODIAN, c2.custodian_name AS TO_CUSTODIAN,
t.remarks, t.user_id, t.Authorized_By, t.Approved_By, t.Approved_Date, t.Currently_At, t.Approval_Status, t.Customer_ID, a.Company_ID
FROM tbl_fa_asset_trnsfr t
JOIN tbl_fa_asset a ON a.asset_code = t.asset_code
LEFT JOIN tbl_fa_Branch b1 ON b1.Branch_Code = t.branch_fr AND b1.Customer_ID = t.Customer_ID
LEFT JOIN tbl_fa_Branch b2 ON b2.Branch_Code = t.branch_to AND b2.Customer_ID = t.Customer_ID
LEFT JOIN tbl_fa_division d1 ON d1.division_id = t.division_id_fr AND d1.Customer_ID = t.Customer_ID
LEFT JOIN tbl_fa_division d2 ON d2.division_id = t.division_id_to AND d2.Customer_ID = t.Customer_ID
LEFT JOIN tbl_fa_department p1 ON p1.department_id = t.dept_id_fr AND p1.Customer_ID = t.Customer_ID
LEFT JOIN tbl_fa_department p2 ON p2.department_id = t.dept_id_to AND p2.Customer_ID = t.Customer_ID
LEFT JOIN tbl_fa_building g1 ON g1.building_id = t.building_id_fr AND g1.Customer_ID = t.Customer_ID
LEFT JOIN tbl_fa_building g2 ON g2.building_id = t.building_id_to AND g2.Customer_ID = t.Customer_ID
LEFT JOIN tbl_fa_room r1 ON r1.room_id = t.room_id_fr AND r1.Customer_ID = t.Customer_ID
LEFT JOIN tbl_fa_room r2 ON r2.room_id = t.room_id_to AND r2.Customer_ID = t.Customer_ID
LEFT JOIN tbl_fa_custodian c1 ON c1.custodian_id = t.custodian_fr AND c1.Customer_ID = t.Customer_ID
LEFT JOIN tbl_fa_custodian c2 ON c2.custodian_id = t.custodian_to AND c2.Customer_ID = t.Customer_ID;

CREATE VIEW dev_VWVERIFICATION AS
SELECT a.asset_code AS ASSET_CODE, a.asset_name, b1.Branch_Name AS FROM_BRANCH, b2.Branch_Name AS TO_BRANCH,
d1.division_name AS FROM_DIVISION, d2.division_name AS TO_DIVISION, p1.department_name AS FROM_DEPARTMENT, p2.department_name AS TO_DEPARTMENT,
g1.building_name AS FROM_BUILDING, g2.building_name AS TO_BUILDING, r1.room_name AS FROM_ROOM, r2.room_name AS TO_ROOM,
c1.custodian_name AS FROM_CUSTODIAN, c2.custodian_name AS TO_CUSTODIAN, s1.Status_name AS FROM_STATUS, s2.Status_name AS TO_STATUS,
s.scan_user, s.scan_date, s.row_status, a.Customer_ID, a.Company_ID
FROM tbl_fa_stock_take s
JOIN tbl_fa_asset a ON a.asset_code = s.stockbarcode
LEFT JOIN tbl_fa_Branch b1 ON b1.Branch_Code = a.Branch_ID AND b1.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_Branch b2 ON b2.Branch_Code = s.branch AND b2.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_division d1 ON d1.division_id = a.division_id AND d1.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_division d2 ON d2.division_id = s.DIV AND d2.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_department p1 ON p1.department_id = a.dept_id AND p1.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_department p2 ON p2.department_id = s.DEPT AND p2.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_building g1 ON g1.building_id = a.building_id AND g1.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_building g2 ON g2.building_id = s.BLDG AND g2.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_room r1 ON r1.room_id = a.room_id AND r1.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_room r2 ON r2.room_id = s.ROOM AND r2.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_custodian c1 ON c1.custodian_id = a.custodian_id AND c1.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_custodian c2 ON c2.custodian_id = s.CUSTODIAN AND c2.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_status s1 ON s1.status_id = a.Status AND s1.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_status s2 ON s2.status_id = s.Status AND s2.Customer_ID = a.Customer_ID;

CREATE PROCEDURE dev_spGetRefTxnno
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(Ref_No), 0) + 1 AS Ref_No FROM tbl_fa_asset_txn
END;

CREATE PROCEDURE dev_spGetAssetcountWithAddonvalue @tnaddonvalue float, @tcassetcode nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT COUNT(*) AS assetcount FROM tbl_fa_asset WHERE asset_code = @tcassetcode AND Deleted = 0 AND @tnaddonvalue > 0
END;

CREATE PROCEDURE dev_spInsertAssetTxn @tcassetcode nvarchar(50), @tnrefno int, @tctxntype nvarchar(1), @tdtxndate datetime, @tntxnamount float,
@tcremarks nvarchar(500), @tcuserid nvarchar(50), @tdupdatedate datetime, @tccustmerid nvarchar(50), @tcauthorized nvarchar(50), @tnapproved int,
@tnid int, @tccurrentlyat nvarchar(50), @tncurrentlyslno int, @tnApprovalStatus int
AS BEGIN SET NOCOUNT ON
DECLARE @comp int
SELECT @comp = Company_ID FROM tbl_fa_asset WHERE asset_code = @tcassetcode
INSERT INTO tbl_fa_asset_txn (Ref_No, ID, asset_code, txn_type, txn_date, txn_amount, remarks, Authorized_By, Approved, Currently_At, Currently_SlNo,
Approval_Status, Customer_ID, Company_ID, user_id, updated_date)
VALUES (@tnrefno, @tnid, @tcassetcode, @tctxntype, @tdtxndate, @tntxnamount, @tcremarks, @tcauthorized, @tnapproved, @tccurrentlyat, @tncurrentlyslno,
@tnApprovalStatus, @tccustmerid, @comp, @tcuserid, @tdupdatedate)
END;

CREATE PROCEDURE dev_spUpdateAssetTxnDraft @tcassetcode nvarchar(50), @tnrefno int, @tctxntype nvarchar(1), @tdtxndate datetime, @tntxnamount float,
@tcremarks nvarchar(500), @tcuserid nvarchar(50), @tdupdatedate datetime, @tccustmerid nvarchar(50), @tcauthorized nvarchar(50), @tnapproved int,
@tnid int, @tccurrentlyat nvarchar(50), @tncurrentlyslno int, @tnApprovalStatus int
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_asset_txn SET txn_date = @tdtxndate, txn_amount = @tntxnamount, remarks = @tcremarks, Authorized_By = @tcauthorized, Approved = @tnapproved,
Currently_At = @tccurrentlyat, Currently_SlNo = @tncurrentlyslno, Approval_Status = @tnApprovalStatus, user_id = @tcuserid, updated_date = @tdupdatedate
WHERE Ref_No = @tnrefno AND asset_code = @tcassetcode AND txn_type = @tctxntype AND Customer_ID = @tccustmerid
END;

CREATE PROCEDURE dev_spUpdateAssetAddon @tntxnaddonvalue float, @tcassetcode nvarchar(50)
AS BEGIN SET NOCOUNT ON
DECLARE @value float
SET @value = @tntxnaddonvalue + ISNULL((SELECT SUM(txn_amount) FROM tbl_fa_asset_txn WHERE asset_code = @tcassetcode AND txn_type = 'A'), 0)
UPDATE tbl_fa_asset SET add_on_value = @value,
current_book_value = ISNULL(current_book_value, ISNULL(purchase_value, 0) + ISNULL(add_on_value, 0)) + @value - ISNULL(add_on_value, 0)
WHERE asset_code = @tcassetcode
END;

CREATE PROCEDURE dev_spChkTransaction @tcassetcode nvarchar(50), @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT Ref_No, asset_code, txn_type, txn_date, Approval_Status FROM tbl_fa_asset_txn
WHERE asset_code = @tcassetcode AND Customer_ID = @tccustid AND txn_type IN ('S', 'D')
END;

CREATE PROCEDURE dev_spGetAutoTxnId @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(ID), 0) + 1 AS ID FROM tbl_fa_asset_txn WHERE Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetAutoSlnoInTxn @tccustid nvarchar(50), @tnrefno int, @tnid int
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(SlNo), 0) + 1 AS SlNo FROM tbl_approval_history WHERE trans_type IN ('S', 'D') AND trns_id = @tnrefno AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetAutoSlnoInTrnsfr @tccustid nvarchar(50), @tnrefno nvarchar(10), @tnid int
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(SlNo), 0) + 1 AS SlNo FROM tbl_approval_history WHERE trans_type = 'T' AND trns_id = @tnid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spInsertTxnHistory @tctxntype nvarchar(1), @tntrnsid int, @tnslno int, @tcsendby nvarchar(50), @tcsendto nvarchar(50),
@tcapprovalstatus int, @tcremarks nvarchar(500), @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
INSERT INTO tbl_approval_history (SlNo, trans_type, trns_id, Send_By, Send_To, Send_Date, approval_status, Remarks, Customer_ID)
VALUES (@tnslno, @tctxntype, @tntrnsid, @tcsendby, @tcsendto, GETDATE(), @tcapprovalstatus, @tcremarks, @tccustid)
END;

CREATE PROCEDURE dev_spGetTransferForApprove @tccustid nvarchar(50), @tcuserid nvarchar(50), @tncompid int
AS BEGIN SET NOCOUNT ON
SELECT t.txn_ref, t.asset_code, a.asset_name, t.user_id, t.txn_date, t.ID FROM tbl_fa_asset_trnsfr t JOIN tbl_fa_asset a ON a.asset_code = t.asset_code
WHERE t.Customer_ID = @tccustid AND a.Company_ID = @tncompid AND t.Currently_At = @tcuserid AND t.Approval_Status = 1 ORDER BY t.ID
END;

CREATE PROCEDURE dev_spGetTransferForDraft @tccustid nvarchar(50), @tcuserid nvarchar(50), @tncompid int
AS BEGIN SET NOCOUNT ON
SELECT t.txn_ref, t.asset_code, a.asset_name, t.user_id, t.txn_date, t.ID FROM tbl_fa_asset_trnsfr t JOIN tbl_fa_asset a ON a.asset_code = t.asset_code
WHERE t.Customer_ID = @tccustid AND a.Company_ID = @tncompid AND t.Currently_At = @tcuserid AND t.Approval_Status IN (0, 3) ORDER BY t.ID
END;

CREATE PROCEDURE dev_spGetTxnForApprove @tccustid nvarchar(50), @tcuserid nvarchar(50), @tncompid int, @tctxntype nvarchar(1)
AS BEGIN SET NOCOUNT ON
SELECT CONVERT(nvarchar(10), t.Ref_No) AS txn_ref, t.asset_code, a.asset_name, t.user_id, t.txn_date, t.Ref_No AS ID, t.txn_amount
FROM tbl_fa_asset_txn t JOIN tbl_fa_asset a ON a.asset_code = t.asset_code
WHERE t.Customer_ID = @tccustid AND a.Company_ID = @tncompid AND t.txn_type = @tctxntype AND t.Currently_At = @tcuserid AND t.Approval_Status = 1 ORDER BY t.Ref_No
END;

CREATE PROCEDURE dev_spGetTxnForDraft @tccustid nvarchar(50), @tcuserid nvarchar(50), @tncompid int, @tctxntype nvarchar(1)
AS BEGIN SET NOCOUNT ON
SELECT CONVERT(nvarchar(10), t.Ref_No) AS txn_ref, t.asset_code, a.asset_name, t.user_id, t.txn_date, t.Ref_No AS ID, t.txn_amount
FROM tbl_fa_asset_txn t JOIN tbl_fa_asset a ON a.asset_code = t.asset_code
WHERE t.Customer_ID = @tccustid AND a.Company_ID = @tncompid AND t.txn_type = @tctxntype AND t.Currently_At = @tcuserid AND t.Approval_Status IN (0, 3) ORDER BY t.Ref_No
END;

CREATE PROCEDURE dev_spUpdateForSendTransfer @tccurrentlyat nvarchar(50), @tncurrentlyslno int, @tnApprovalStatus int, @tccustid nvarchar(50), @tnid int, @tctxnref nvarchar(10)
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_asset_trnsfr SET Currently_At = @tccurrentlyat, Currently_SlNo = @tncurrentlyslno, Approval_Status = @tnApprovalStatus
WHERE ID = @tnid AND txn_ref = @tctxnref AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spUpdateForSend @tccurrentlyat nvarchar(50), @tncurrentlyslno int, @tnApprovalStatus int, @tccustid nvarchar(50), @tnrefno int, @tnid int, @tnapproved int
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_asset_txn SET Currently_At = @tccurrentlyat, Currently_SlNo = @tncurrentlyslno, Approval_Status = @tnApprovalStatus, Approved = @tnapproved
WHERE Ref_No = @tnrefno AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spUpdateTransferForApprove @tccustid nvarchar(50), @tdapproveddate datetime, @tctxnref nvarchar(10), @tcapprovedby nvarchar(50), @tnapproved int,
@tcuserid nvarchar(50), @tdupdatedate datetime, @tnApprovalStatus int, @tnid int
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_asset_trnsfr SET Approved_By = @tcapprovedby, Approved_Date = @tdapproveddate, Currently_At = @tcuserid, Approval_Status = @tnApprovalStatus,
updated_date = @tdupdatedate WHERE txn_ref = @tctxnref AND ID = @tnid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetAssetInfoForApprove @tccustid nvarchar(50), @tctxnref nvarchar(10)
AS BEGIN SET NOCOUNT ON
SELECT division_id_to, dept_id_to, building_id_to, room_id_to, custodian_to, branch_to FROM tbl_fa_asset_trnsfr WHERE txn_ref = @tctxnref AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spUpdateAssetForApprove @tcassetcode nvarchar(50), @tndivid int, @tndeptid int, @tnbuildid int, @tnroomid int, @tncustodianid int,
@tnbranchid int, @tcuserid nvarchar(50), @tdupdatedate datetime, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_asset SET division_id = @tndivid, dept_id = @tndeptid, building_id = @tnbuildid, room_id = @tnroomid, custodian_id = @tncustodianid,
Branch_ID = @tnbranchid, user_id = @tcuserid, updated_date = @tdupdatedate WHERE asset_code = @tcassetcode AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spUpdateRemarksTransferForApprove @tcassetcode nvarchar(50), @tctxnref nvarchar(10), @tcremarks nvarchar(500), @tdupdatedate datetime,
@tccustid nvarchar(50), @tcuserid nvarchar(50)
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_asset_trnsfr SET remarks = @tcremarks, updated_date = @tdupdatedate WHERE txn_ref = @tctxnref AND asset_code = @tcassetcode AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spUpdateForApprove @tcapprovedby nvarchar(50), @tdapproveddate datetime, @tnrefno int, @tccustid nvarchar(50), @tccurrentlyat nvarchar(50),
@tnapproved int, @tcuserid nvarchar(50), @tdupdatedate datetime, @tnApprovalStatus int, @tnid int
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_asset_txn SET Approved_By = @tcapprovedby, Approved_Date = @tdapproveddate, Currently_At = @tccurrentlyat, Approved = @tnapproved,
Approval_Status = @tnApprovalStatus, updated_date = @tdupdatedate WHERE Ref_No = @tnrefno AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spUpdateStatusForApprove @tcuserid nvarchar(50), @tdupdatedate datetime, @tcassetstatus nvarchar(1), @tcassetcode nvarchar(50),
@tccustid nvarchar(50), @tdtxndate datetime
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_asset SET asset_status = @tcassetstatus, user_id = @tcuserid, updated_date = @tdupdatedate WHERE asset_code = @tcassetcode AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spUpdateRemarksForApprove @tcassetcode nvarchar(50), @tnrefno int, @tcremarks nvarchar(500), @tdupdatedate datetime,
@tccustid nvarchar(50), @tcuserid nvarchar(50)
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_asset_txn SET remarks = @tcremarks, updated_date = @tdupdatedate WHERE Ref_No = @tnrefno AND asset_code = @tcassetcode AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spUpdateTransferForReject @tccustid nvarchar(50), @tdrejectdate datetime, @tctxnref nvarchar(10), @tccurrentlyat nvarchar(50), @tnapproved int,
@tcuserid nvarchar(50), @tdupdatedate datetime, @tnApprovalStatus int, @tnid int
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_asset_trnsfr SET Currently_At = @tccurrentlyat, Approval_Status = @tnApprovalStatus, updated_date = @tdupdatedate
WHERE txn_ref = @tctxnref AND ID = @tnid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spUpdateForReject @tcuserid nvarchar(50), @tdrejectdate datetime, @tnrefno int, @tccustid nvarchar(50), @tccurrentlyat nvarchar(50),
@tnapproved int, @tcupdatedby nvarchar(50), @tdupdatedate datetime, @tnApprovalStatus int, @tnid int
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_asset_txn SET Currently_At = @tccurrentlyat, Approved = @tnapproved, Approval_Status = @tnApprovalStatus, updated_date = @tdupdatedate
WHERE Ref_No = @tnrefno AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetAssetTransferCount @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT txn_ref FROM tbl_fa_asset_trnsfr WHERE Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetAutoAssetTransferNo @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT MAX(txn_ref) AS txn_ref FROM tbl_fa_asset_trnsfr WHERE Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetAutoTrnsId @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(ID), 0) + 1 AS ID FROM tbl_fa_asset_trnsfr WHERE Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetViewTransfer @tccustid nvarchar(50), @tccomp int
AS BEGIN SET NOCOUNT ON
SELECT * FROM dev_VWTRANSFER WHERE Customer_ID = @tccustid AND Company_ID = @tccomp AND Approval_Status = 2 ORDER BY txn_date, ID
END;

CREATE PROCEDURE dev_spChkTransfer @tcassetcode nvarchar(50), @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT txn_ref, asset_code, txn_date, Approval_Status FROM tbl_fa_asset_trnsfr WHERE asset_code = @tcassetcode AND Customer_ID = @tccustid AND Approval_Status <> 2
END;

CREATE PROCEDURE dev_spInsertAssetTransfer @tctxnrefno nvarchar(10), @tcassetcode nvarchar(50), @tdtxndate datetime, @tndividfr int, @tndeptidfr int,
@tnbuildidfr int, @tnroomidfr int, @tncustodianfr int, @tndividto int, @tndeptidto int, @tnbuildidto int, @tnroomidto int, @tncustodianto int,
@tcremarks nvarchar(500), @tcreturned nvarchar(1), @tcuserid nvarchar(50), @tdupdatedate datetime, @tccustid nvarchar(50), @tcauthorizedby nvarchar(50),
@tnbranchidfr int, @tnbranchidto int, @tnid int, @tccurrentlyat nvarchar(50), @tncurrentlyslno int, @tnApprovalStatus int
AS BEGIN SET NOCOUNT ON
DECLARE @comp int
SELECT @comp = Company_ID FROM tbl_fa_asset WHERE asset_code = @tcassetcode
INSERT INTO tbl_fa_asset_trnsfr (ID, txn_ref, asset_code, txn_date, division_id_fr, dept_id_fr, building_id_fr, room_id_fr, custodian_fr, branch_fr,
division_id_to, dept_id_to, building_id_to, room_id_to, custodian_to, branch_to, remarks, returned, Authorized_By, Currently_At, Currently_SlNo,
Approval_Status, Customer_ID, Company_ID, user_id, updated_date)
VALUES (@tnid, @tctxnrefno, @tcassetcode, @tdtxndate, @tndividfr, @tndeptidfr, @tnbuildidfr, @tnroomidfr, @tncustodianfr, @tnbranchidfr,
@tndividto, @tndeptidto, @tnbuildidto, @tnroomidto, @tncustodianto, @tnbranchidto, @tcremarks, @tcreturned, @tcauthorizedby, @tccurrentlyat, @tncurrentlyslno,
@tnApprovalStatus, @tccustid, @comp, @tcuserid, @tdupdatedate)
END;

CREATE PROCEDURE dev_spUpdateAssetTransfer @tctxnrefno nvarchar(10), @tcassetcode nvarchar(50), @tdtxndate datetime, @tndividfr int, @tndeptidfr int,
@tnbuildidfr int, @tnroomidfr int, @tncustodianfr int, @tndividto int, @tndeptidto int, @tnbuildidto int, @tnroomidto int, @tncustodianto int,
@tcremarks nvarchar(500), @tcreturned nvarchar(1), @tcuserid nvarchar(50), @tdupdatedate datetime, @tccustid nvarchar(50), @tcauthorizedby nvarchar(50),
@tnbranchidfr int, @tnbranchidto int, @tnid int, @tccurrentlyat nvarchar(50), @tncurrentlyslno int, @tnApprovalStatus int
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_asset_trnsfr SET txn_date = @tdtxndate, division_id_fr = @tndividfr, dept_id_fr = @tndeptidfr, building_id_fr = @tnbuildidfr,
room_id_fr = @tnroomidfr, custodian_fr = @tncustodianfr, branch_fr = @tnbranchidfr, division_id_to = @tndividto, dept_id_to = @tndeptidto,
building_id_to = @tnbuildidto, room_id_to = @tnroomidto, custodian_to = @tncustodianto, branch_to = @tnbranchidto, remarks = @tcremarks,
returned = @tcreturned, Authorized_By = @tcauthorizedby, Currently_At = @tccurrentlyat, Currently_SlNo = @tncurrentlyslno,
Approval_Status = @tnApprovalStatus, user_id = @tcuserid, updated_date = @tdupdatedate
WHERE ID = @tnid AND txn_ref = @tctxnrefno AND asset_code = @tcassetcode AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spShowTransferDetails @tccustid nvarchar(50), @tctxnref nvarchar(10)
AS BEGIN SET NOCOUNT ON
SELECT * FROM dev_VWTRANSFER WHERE txn_ref = @tctxnref AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spShowMismatchDetails @tccustid nvarchar(50), @tcassetcode nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT ASSET_CODE AS txn_ref, ASSET_CODE AS asset_code, asset_name, FROM_BRANCH, TO_BRANCH, FROM_DIVISION, TO_DIVISION, FROM_DEPARTMENT, TO_DEPARTMENT,
FROM_BUILDING, TO_BUILDING, FROM_ROOM, TO_ROOM, FROM_CUSTODIAN, TO_CUSTODIAN, FROM_STATUS, TO_STATUS, scan_user, scan_date
FROM dev_VWVERIFICATION WHERE ASSET_CODE = @tcassetcode AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetAssetFormatching @tcassetcode nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT asset_code AS ASSET_CODE, ISNULL(division_id, 0) AS DIVISION_ID, ISNULL(dept_id, 0) AS DEPT_ID, ISNULL(building_id, 0) AS BUILDING_ID,
ISNULL(room_id, 0) AS ROOM_ID, ISNULL(custodian_id, 0) AS CUSTODIAN_ID, ISNULL(Branch_ID, 0) AS Branch_ID FROM tbl_fa_asset WHERE asset_code = @tcassetcode
END;

CREATE PROCEDURE dev_spGetstocktakeFormatching @tcassetcode nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(DIV, 0) AS DIV, ISNULL(DEPT, 0) AS DEPT, ISNULL(BLDG, 0) AS BLDG, ISNULL(ROOM, 0) AS ROOM, ISNULL(CUSTODIAN, 0) AS CUSTODIAN,
ISNULL(branch, 0) AS branch FROM tbl_fa_stock_take WHERE stockbarcode = @tcassetcode
END;

CREATE PROCEDURE dev_spGetstockMatching @tncustid nvarchar(50), @tncompid int
AS BEGIN SET NOCOUNT ON
SELECT s.stockbarcode, a.asset_name AS Asset_Name FROM tbl_fa_stock_take s JOIN tbl_fa_asset a ON a.asset_code = s.stockbarcode
WHERE a.Customer_ID = @tncustid AND a.Company_ID = @tncompid AND a.Deleted = 0 AND s.row_status <> 2
AND (ISNULL(a.division_id, 0) <> ISNULL(s.DIV, 0) OR ISNULL(a.dept_id, 0) <> ISNULL(s.DEPT, 0) OR ISNULL(a.building_id, 0) <> ISNULL(s.BLDG, 0)
OR ISNULL(a.room_id, 0) <> ISNULL(s.ROOM, 0) OR ISNULL(a.custodian_id, 0) <> ISNULL(s.CUSTODIAN, 0) OR ISNULL(a.Branch_ID, 0) <> ISNULL(s.branch, 0))
ORDER BY s.stockbarcode
END;

CREATE PROCEDURE dev_spGetAssetforMaintenance @tcassetcode nvarchar(50), @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT * FROM dev_VWASSETS WHERE asset_code = @tcassetcode AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetmaintenanceWithasssetcode @tcassetcode nvarchar(50), @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT asset_code, Service_Date, Service_Type, Requested_By, vendor_id, Contact, Tel, Fax, Remarks, Service_Cost, Done_Date FROM tbl_fa_maintenance
WHERE asset_code = @tcassetcode AND Customer_ID = @tccustid AND Done_Date IS NULL ORDER BY Service_Date
END;

CREATE PROCEDURE dev_SPGetMaintenanceData @tcassetcode nvarchar(50), @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT m.asset_code, m.Service_Date, m.Service_Type, m.Requested_By, m.vendor_id, v.vendor_name, m.Contact, m.Tel, m.Fax, m.Remarks, m.Service_Cost, m.Done_Date
FROM tbl_fa_maintenance m LEFT JOIN tbl_fa_vendor v ON v.vendor_id = m.vendor_id AND v.Customer_ID = m.Customer_ID
WHERE m.asset_code = @tcassetcode AND m.Customer_ID = @tccustid ORDER BY m.Service_Date DESC
END;

CREATE PROCEDURE dev_spGetMaintenanceCount @tcassetcode nvarchar(50), @tdservicedate datetime, @tcservicetype nvarchar(50), @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT COUNT(*) AS maintcount FROM tbl_fa_maintenance WHERE asset_code = @tcassetcode AND Customer_ID = @tccustid AND Service_Type = @tcservicetype
AND DATEDIFF(day, Service_Date, @tdservicedate) = 0
END;

CREATE PROCEDURE dev_spInsertMaintence @tcassetcode nvarchar(50), @tdservicedate datetime, @tcrequestedby nvarchar(50), @tnvendorid int, @tccontact nvarchar(100),
@tctelephone nvarchar(50), @tcfax nvarchar(50), @tcremarks nvarchar(500), @tcuserid nvarchar(50), @tdupdatedate datetime, @tccustid nvarchar(50), @tcservicetype nvarchar(50)
AS BEGIN SET NOCOUNT ON
INSERT INTO tbl_fa_maintenance (asset_code, Service_Date, Requested_By, vendor_id, Contact, Tel, Fax, Remarks, Service_Type, Customer_ID, user_id, updated_date)
VALUES (@tcassetcode, @tdservicedate, @tcrequestedby, @tnvendorid, @tccontact, @tctelephone, @tcfax, @tcremarks, @tcservicetype, @tccustid, @tcuserid, @tdupdatedate)
END;

CREATE PROCEDURE dev_spGetMaintenanceCountAutomatic @tcassetcode nvarchar(50), @tdservicedate datetime, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT COUNT(*) AS maintcount FROM tbl_fa_maintenance WHERE asset_code = @tcassetcode AND Customer_ID = @tccustid AND DATEDIFF(day, Service_Date, @tdservicedate) = 0
END;

CREATE PROCEDURE dev_spUpdateEditMaintenance @tcassetcode nvarchar(50), @tccontact nvarchar(100), @tctelephone nvarchar(50), @tcfax nvarchar(50),
@tcremarks nvarchar(500), @tcusrid nvarchar(50), @tdupdatedate datetime, @tccustid nvarchar(50), @tddonedate datetime = NULL, @tnservicecost float,
@tcservicetype nvarchar(50), @tcservicedate datetime
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_maintenance SET Contact = @tccontact, Tel = @tctelephone, Fax = @tcfax, Remarks = @tcremarks, Service_Type = @tcservicetype,
Service_Cost = @tnservicecost, Done_Date = @tddonedate, user_id = @tcusrid, updated_date = @tdupdatedate
WHERE asset_code = @tcassetcode AND Customer_ID = @tccustid AND Done_Date IS NULL AND DATEDIFF(day, Service_Date, @tcservicedate) = 0
END;

CREATE PROCEDURE dev_spChckservice @tcassetcode nvarchar(50), @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT asset_code, Service_Date, Service_Type FROM tbl_fa_maintenance WHERE asset_code = @tcassetcode AND Customer_ID = @tccustid AND Done_Date IS NULL
END;
