CREATE PROCEDURE dev_spGetAssetaddonforReport @tccustid nvarchar(50), @tccomp int
AS BEGIN SET NOCOUNT ON
SELECT t.Ref_No, t.ID, t.asset_code, a.asset_name, a.category_name, t.txn_date, t.txn_amount, t.remarks, t.user_id,
a.purchase_value, a.add_on_value, a.current_book_value
FROM tbl_fa_asset_txn t INNER JOIN dev_VWASSETS a ON a.asset_code = t.asset_code AND a.Customer_ID = t.Customer_ID
WHERE t.txn_type = 'A' AND t.Customer_ID = @tccustid AND a.Company_ID = @tccomp ORDER BY t.txn_date, t.asset_code
END;

CREATE PROCEDURE dev_spGetSaleforReport @tccustid nvarchar(50), @tccomp int
AS BEGIN SET NOCOUNT ON
SELECT t.Ref_No, t.ID, t.asset_code, a.asset_name, a.category_name, t.txn_date, t.txn_amount, t.remarks, t.Authorized_By,
t.Approved_By, t.Approved_Date, a.purchase_value, a.current_book_value
FROM tbl_fa_asset_txn t INNER JOIN dev_VWASSETS a ON a.asset_code = t.asset_code AND a.Customer_ID = t.Customer_ID
WHERE t.txn_type = 'S' AND t.Approval_Status = 2 AND t.Customer_ID = @tccustid AND a.Company_ID = @tccomp ORDER BY t.txn_date, t.asset_code
END;

CREATE PROCEDURE dev_spGetDisposalforReport @tccustid nvarchar(50), @tccomp int
AS BEGIN SET NOCOUNT ON
SELECT t.Ref_No, t.ID, t.asset_code, a.asset_name, a.category_name, t.txn_date, t.remarks, t.Authorized_By,
t.Approved_By, t.Approved_Date, a.purchase_value, a.current_book_value
FROM tbl_fa_asset_txn t INNER JOIN dev_VWASSETS a ON a.asset_code = t.asset_code AND a.Customer_ID = t.Customer_ID
WHERE t.txn_type = 'D' AND t.Approval_Status = 2 AND t.Customer_ID = @tccustid AND a.Company_ID = @tccomp ORDER BY t.txn_date, t.asset_code
END;

CREATE PROCEDURE dev_spGetMaintenanceForReport @tccustid nvarchar(50), @tccomp int
AS BEGIN SET NOCOUNT ON
SELECT m.asset_code, a.asset_name, a.category_name, m.Service_Date, m.Service_Type, m.Requested_By, m.vendor_id, v.vendor_name,
m.Contact, m.Tel, m.Fax, m.Done_Date, m.Service_Cost, m.Remarks
FROM tbl_fa_maintenance m INNER JOIN dev_VWASSETS a ON a.asset_code = m.asset_code AND a.Customer_ID = m.Customer_ID
LEFT JOIN tbl_fa_vendor v ON v.vendor_id = m.vendor_id AND v.Customer_ID = m.Customer_ID
WHERE m.Customer_ID = @tccustid AND a.Company_ID = @tccomp ORDER BY m.Service_Date, m.asset_code
END;

CREATE PROCEDURE dev_spGetVerificationReport @tccustid nvarchar(50), @tccomp int
AS BEGIN SET NOCOUNT ON
SELECT t.stockbarcode AS ASSET_CODE, a.asset_name, a.Branch_Name AS FROM_BRANCH, b.Branch_Name AS TO_BRANCH,
a.division_name AS FROM_DIVISION, d.division_name AS TO_DIVISION, a.department_name AS FROM_DEPARTMENT, p.department_name AS TO_DEPARTMENT,
a.building_name AS FROM_BUILDING, g.building_name AS TO_BUILDING, a.room_name AS FROM_ROOM, r.room_name AS TO_ROOM,
a.custodian_name AS FROM_CUSTODIAN, cu.custodian_name AS TO_CUSTODIAN, a.Status_name AS FROM_STATUS, s.Status_name AS TO_STATUS,
t.scan_user, t.scan_date
FROM tbl_fa_stock_take t INNER JOIN dev_VWASSETS a ON a.asset_code = t.stockbarcode AND a.Customer_ID = t.Customer_ID
LEFT JOIN tbl_fa_Branch b ON b.Branch_Code = t.branch AND b.Customer_ID = t.Customer_ID
LEFT JOIN tbl_fa_division d ON d.division_id = t.DIV AND d.Customer_ID = t.Customer_ID
LEFT JOIN tbl_fa_department p ON p.department_id = t.DEPT AND p.Customer_ID = t.Customer_ID
LEFT JOIN tbl_fa_building g ON g.building_id = t.BLDG AND g.Customer_ID = t.Customer_ID
LEFT JOIN tbl_fa_room r ON r.room_id = t.ROOM AND r.Customer_ID = t.Customer_ID
LEFT JOIN tbl_fa_custodian cu ON cu.custodian_id = t.CUSTODIAN AND cu.Customer_ID = t.Customer_ID
LEFT JOIN tbl_fa_status s ON s.status_id = t.Status AND s.Customer_ID = t.Customer_ID
WHERE t.Customer_ID = @tccustid AND a.Company_ID = @tccomp ORDER BY t.scan_date, t.stockbarcode
END;

CREATE PROCEDURE dev_spGetInsuranceExpiryReport @custid nvarchar(50), @tccomp int
AS BEGIN SET NOCOUNT ON
SELECT i.asset_code, a.asset_name, a.category_name, i.Insurance_agency, v.vendor_name AS Insurance_agency_name, i.Valid_from, i.Valid_To,
DATEDIFF(day, GETDATE(), i.Valid_To) AS days_to_expiry, i.Insurance_amount, i.Insured_Value, i.renewal_req
FROM tbl_fa_insurance i INNER JOIN dev_VWASSETS a ON a.asset_code = i.asset_code AND a.Customer_ID = i.Customer_ID
LEFT JOIN tbl_fa_vendor v ON v.vendor_id = i.Insurance_agency AND v.Customer_ID = i.Customer_ID
WHERE i.Customer_ID = @custid AND a.Company_ID = @tccomp AND a.Deleted = 0 ORDER BY i.Valid_To, i.asset_code
END;

CREATE PROCEDURE dev_spPostDepreciation @asset_code nvarchar(50), @depreciation_date nvarchar(50), @user_id nvarchar(50), @Customer_ID nvarchar(50),
@yearstart datetime, @yearend datetime, @dec int, @id int, @refno int, @calc_depreciation_perc float, @type nvarchar(10), @diminishing int
AS BEGIN SET NOCOUNT ON
DECLARE @from datetime, @to datetime, @cost float, @book float, @comp int, @days int, @amount float
SET @to = CONVERT(datetime, @depreciation_date)
IF @to > @yearend SET @to = @yearend
SELECT @from = ISNULL(last_depreciated_date, DATEADD(day, -1, purchase_date)), @cost = ISNULL(purchase_value, 0) + ISNULL(add_on_value, 0),
@book = ISNULL(current_book_value, ISNULL(purchase_value, 0) + ISNULL(add_on_value, 0)), @comp = Company_ID
FROM tbl_fa_asset WHERE asset_code = @asset_code AND Customer_ID = @Customer_ID AND Deleted = 0
IF @from < DATEADD(day, -1, @yearstart) SET @from = DATEADD(day, -1, @yearstart)
IF @from IS NULL OR @to <= @from RETURN
SET @days = DATEDIFF(day, @from, @to)
IF @diminishing = 1 SET @amount = ROUND(@book * @calc_depreciation_perc / 100 * @days / 365, @dec)
ELSE SET @amount = ROUND(@cost * @calc_depreciation_perc / 100 * @days / 365, @dec)
IF @amount > @book SET @amount = @book
INSERT INTO tbl_fa_depreciation (ID, Ref_No, asset_code, depreciation_date, yearstart, yearend, dep_type, depreciation_perc, opening_value,
depreciation_amount, closing_value, Customer_ID, Company_ID, user_id, updated_date)
VALUES (@id, @refno, @asset_code, @to, @yearstart, @yearend, @type, @calc_depreciation_perc, @book, @amount, @book - @amount, @Customer_ID, @comp, @user_id, GETDATE())
UPDATE tbl_fa_asset SET last_depreciated_date = @to, total_depreciated_amount = ISNULL(total_depreciated_amount, 0) + @amount,
current_book_value = @book - @amount WHERE asset_code = @asset_code AND Customer_ID = @Customer_ID
END;

CREATE PROCEDURE sp_fa_Depreciation @asset_code nvarchar(50), @depreciation_date nvarchar(50), @user_id nvarchar(50), @Customer_ID nvarchar(50),
@yearstart datetime, @yearend datetime, @dec int, @id int, @refno int, @calc_depreciation_perc float, @type nvarchar(10)
AS BEGIN SET NOCOUNT ON
EXEC dev_spPostDepreciation @asset_code, @depreciation_date, @user_id, @Customer_ID, @yearstart, @yearend, @dec, @id, @refno, @calc_depreciation_perc, @type, 0
END;

CREATE PROCEDURE sp_fa_Calculate_Diminishing_Depreciation @asset_code nvarchar(50), @depreciation_date nvarchar(50), @user_id nvarchar(50), @Customer_ID nvarchar(50),
@yearstart datetime, @yearend datetime, @dec int, @id int, @refno int, @calc_depreciation_perc float, @type nvarchar(10)
AS BEGIN SET NOCOUNT ON
EXEC dev_spPostDepreciation @asset_code, @depreciation_date, @user_id, @Customer_ID, @yearstart, @yearend, @dec, @id, @refno, @calc_depreciation_perc, @type, 1
END;

CREATE PROCEDURE sp_fa_IT_Depreciation @asset_code nvarchar(50), @depreciation_date nvarchar(50), @user_id nvarchar(50), @Customer_ID nvarchar(50),
@yearstart datetime, @yearend datetime, @dec int, @id int, @refno int, @calc_depreciation_perc float, @type nvarchar(10)
AS BEGIN SET NOCOUNT ON
DECLARE @yearid int, @purchase datetime, @cost float, @cat int, @comp int, @open float, @before float, @after float, @deleted float, @amount float
SET @yearid = YEAR(@yearstart)
SELECT @purchase = purchase_date, @cost = ISNULL(purchase_value, 0) + ISNULL(add_on_value, 0), @cat = asset_cat_id, @comp = Company_ID
FROM tbl_fa_asset WHERE asset_code = @asset_code AND Customer_ID = @Customer_ID AND Deleted = 0
IF @purchase IS NULL OR @purchase > @yearend RETURN
DELETE FROM tbl_fa_IT_Depreciation WHERE asset_code = @asset_code AND Customer_ID = @Customer_ID AND yearid = @yearid
SET @before = 0
SET @after = 0
SELECT @open = closing_wdv FROM tbl_fa_IT_Depreciation WHERE asset_code = @asset_code AND Customer_ID = @Customer_ID
AND yearid = (SELECT MAX(yearid) FROM tbl_fa_IT_Depreciation WHERE asset_code = @asset_code AND Customer_ID = @Customer_ID AND yearid < @yearid)
IF @open IS NULL
BEGIN
SET @open = 0
IF @purchase < @yearstart SET @open = @cost
ELSE IF DATEDIFF(day, @purchase, @yearend) + 1 >= 180 SET @before = @cost
ELSE SET @after = @cost
END
SELECT @deleted = ISNULL(SUM(txn_amount), 0) FROM tbl_fa_asset_txn WHERE asset_code = @asset_code AND Customer_ID = @Customer_ID
AND txn_type IN ('S', 'D') AND Approval_Status = 2 AND txn_date >= @yearstart AND txn_date <= @yearend
SET @amount = ROUND((@open + @before - @deleted) * @calc_depreciation_perc / 100 + @after * @calc_depreciation_perc / 200, @dec)
IF @amount < 0 SET @amount = 0
INSERT INTO tbl_fa_IT_Depreciation (id, yearid, asset_code, category_id, depreciation_date, yearstart, yearend, depreciation_perc, opening_wdv,
additions_before, additions_after, deletions, depreciation_amount, closing_wdv, Customer_ID, Company_ID, user_id, updated_date)
VALUES (@id, @yearid, @asset_code, @cat, CONVERT(datetime, @depreciation_date), @yearstart, @yearend, @calc_depreciation_perc, @open,
@before, @after, @deleted, @amount, @open + @before + @after - @deleted - @amount, @Customer_ID, @comp, @user_id, GETDATE())
END;

CREATE PROCEDURE dev_spGetAutoITDeprTxnId @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(id), 0) + 1 AS id FROM tbl_fa_IT_Depreciation WHERE Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetcodewithdepreciateddate @tdlastdepdate datetime, @tccustid nvarchar(50), @tncompid int
AS BEGIN SET NOCOUNT ON
SELECT asset_code, asset_name, last_depreciated_date FROM tbl_fa_asset
WHERE Customer_ID = @tccustid AND Company_ID = @tncompid AND Deleted = 0 AND last_depreciated_date >= @tdlastdepdate ORDER BY asset_code
END;

CREATE PROCEDURE dev_spGetDepreciation @tccustid nvarchar(50), @tccomp int
AS BEGIN SET NOCOUNT ON
SELECT d.ID, d.Ref_No, d.asset_code, a.asset_name, a.category_name, d.depreciation_date, d.yearstart, d.yearend, d.dep_type,
d.depreciation_perc, d.opening_value, d.depreciation_amount, d.closing_value
FROM tbl_fa_depreciation d LEFT JOIN dev_VWASSETS a ON a.asset_code = d.asset_code AND a.Customer_ID = d.Customer_ID
WHERE d.Customer_ID = @tccustid AND d.Company_ID = @tccomp ORDER BY d.depreciation_date, d.asset_code
END;

CREATE PROCEDURE dev_spGetDepreciationDate @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT DISTINCT depreciation_date FROM tbl_fa_depreciation WHERE Customer_ID = @tccustid ORDER BY depreciation_date DESC
END;
