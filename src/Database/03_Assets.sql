CREATE PROCEDURE dev_spGetAssets @tccustid nvarchar(50), @tccompnyid int
AS BEGIN SET NOCOUNT ON
SELECT * FROM dev_VWASSETS WHERE Customer_ID = @tccustid AND Company_ID = @tccompnyid AND Deleted = 0 ORDER BY asset_code
END;

CREATE PROCEDURE dev_spGetAssetsforMaintenance @tccustid nvarchar(50), @tccompnyid int
AS BEGIN SET NOCOUNT ON
SELECT * FROM dev_VWASSETS WHERE Customer_ID = @tccustid AND Company_ID = @tccompnyid AND Deleted = 0 AND asset_status = 'A' ORDER BY asset_code
END;

CREATE PROCEDURE dev_spGetAssets_Depreciation @tccustid nvarchar(50), @tccompnyid int
AS BEGIN SET NOCOUNT ON
SELECT a.asset_code, a.asset_name, a.asset_cat_id, c.category_name, a.purchase_date, a.purchase_value, a.add_on_value, a.opening_value,
a.opening_value_as_of, a.total_depreciated_amount, a.current_book_value, a.last_depreciated_date, a.Life,
c.depreciation AS depreciation_perc, c.IT_DEpreciation, c.category_type, c.Salvage_Type, c.Salvage_Value
FROM tbl_fa_asset a LEFT JOIN tbl_fa_asset_category c ON c.category_id = a.asset_cat_id AND c.Customer_ID = a.Customer_ID
WHERE a.Customer_ID = @tccustid AND a.Company_ID = @tccompnyid AND a.Deleted = 0 AND a.asset_status = 'A' ORDER BY a.asset_code
END;

CREATE PROCEDURE dev_spGetMissingReport @tccustid nvarchar(50), @tccomp int
AS BEGIN SET NOCOUNT ON
SELECT * FROM dev_VWMISSING WHERE Customer_ID = @tccustid AND Company_ID = @tccomp ORDER BY asset_code
END;

CREATE PROCEDURE dev_spInsertAssetMain @tcassetcode nvarchar(50), @tcassetname nvarchar(200), @tnassetcatid int, @tnassetsubcatid int, @tcassettype nvarchar(1),
@tndivid int, @tndeptid int, @tnbuildid int, @tnroomid int, @tnvendorid int, @tnwaranty float, @tdwarantydate datetime, @tndepreciation float,
@tdpurchasedate datetime, @tnpurchasevalue float, @tnopeningvalue float, @tntotaldepreciatedamount float, @tncurrentbookvalue float,
@tcassetstatus nvarchar(1), @tcsubasset nvarchar(1), @tccustodianid nvarchar(10), @tcmake nvarchar(100), @tcmodel nvarchar(100), @tcserialno nvarchar(100),
@tdserviceduedate datetime, @tnaddonvalue float, @tcremarks nvarchar(500), @tcproject nvarchar(100), @tcuserid nvarchar(50), @tdupdatedate datetime,
@tccustid nvarchar(50), @tncompid int, @tnbranchid int, @tcaccessories nvarchar(200), @tcmanufacturer nvarchar(200), @tcstatus int, @tmpicture int,
@tnexpreq int, @tcmainassetcode nvarchar(50) = NULL, @tcrfid nvarchar(50), @tnsubsbuid int, @tdinstallationdate datetime, @tcreference nvarchar(100),
@tnsubasset nvarchar(50) = NULL, @tccurrency nvarchar(10),
@tcudf1name nvarchar(200), @tcudf2name nvarchar(200), @tcudf3name nvarchar(200), @tcudf4name nvarchar(200), @tcudf5name nvarchar(200), @tcudf6name nvarchar(200),
@tcudf7name nvarchar(200), @tcudf8name nvarchar(200), @tcudf9name nvarchar(200), @tcudf10name nvarchar(200), @tcudf11name nvarchar(200), @tcudf12name nvarchar(200),
@tncat4 int, @tnlife float
AS BEGIN SET NOCOUNT ON
IF EXISTS (SELECT asset_code FROM tbl_fa_asset WHERE asset_code = @tcassetcode)
BEGIN
RAISERROR('Asset code already exists', 16, 1)
RETURN
END
INSERT INTO tbl_fa_asset (asset_code, asset_name, asset_cat_id, asset_subcat_id, asset_type, division_id, dept_id, building_id, room_id, vendor_id,
warranty, warranty_date, depreciation, purchase_date, purchase_value, opening_value, opening_value_as_of, total_depreciated_amount, current_book_value,
asset_status, sub_asset, custodian_id, make, model, serial_no, service_due_date, add_on_value, remarks, project, user_id, updated_date,
Customer_ID, Company_ID, Branch_ID, Accessories, Manufacturer, Status, Exp_Req, Main_Asset_Code, RFID, ImageId,
Udf01, Udf02, Udf03, Udf04, Udf05, Udf06, Udf07, Udf08, Udf09, Udf10, Udf11, Udf12,
Deleted, Sub_SubCategory_ID, Cat4, Instalation_Date, Purchase_Ref, f_currency, purchase_value_fc, Life, Sub_Asset_Code)
VALUES (@tcassetcode, @tcassetname, @tnassetcatid, @tnassetsubcatid, @tcassettype, @tndivid, @tndeptid, @tnbuildid, @tnroomid, @tnvendorid,
@tnwaranty, @tdwarantydate, @tndepreciation, @tdpurchasedate, @tnpurchasevalue, @tnopeningvalue, @tdpurchasedate, @tntotaldepreciatedamount, @tncurrentbookvalue,
@tcassetstatus, ISNULL(@tcsubasset, 'N'), CONVERT(int, @tccustodianid), @tcmake, @tcmodel, @tcserialno, @tdserviceduedate, @tnaddonvalue, @tcremarks, @tcproject,
@tcuserid, @tdupdatedate, @tccustid, @tncompid, @tnbranchid, @tcaccessories, @tcmanufacturer, @tcstatus, @tnexpreq, @tcmainassetcode, @tcrfid,
CASE WHEN @tmpicture = 0 THEN NULL ELSE @tmpicture END,
@tcudf1name, @tcudf2name, @tcudf3name, @tcudf4name, @tcudf5name, @tcudf6name, @tcudf7name, @tcudf8name, @tcudf9name, @tcudf10name, @tcudf11name, @tcudf12name,
0, @tnsubsbuid, @tncat4, @tdinstallationdate, @tcreference, @tccurrency, @tnopeningvalue, @tnlife, @tnsubasset)
END;

CREATE PROCEDURE dev_spUpdateAssetMain @tcassetcode nvarchar(50), @tcassetname nvarchar(200), @tnassetsubcatid int, @tndivid int, @tndeptid int,
@tnbuildid int, @tnroomid int, @tnvendorid int, @tnwaranty float, @tdwarantydate datetime, @tdpurchasedate datetime, @tnpurchasevalue float,
@tnopeningvalue float, @tntotaldepreciatedamount float, @tncurrentbookvalue float, @tcsubasset nvarchar(1), @tccustodianid nvarchar(10),
@tcmake nvarchar(100), @tcmodel nvarchar(100), @tcserialno nvarchar(100), @tdserviceduedate datetime, @tnaddonvalue float, @tcremarks nvarchar(500),
@tcproject nvarchar(100), @tcuserid nvarchar(50), @tccustid nvarchar(50), @tncompid int, @tnbranchid int, @tcaccessories nvarchar(200),
@tcmanufacturer nvarchar(200), @tcstatus int, @tmpicture varbinary(max) = NULL, @tnexpreq int, @tcmainassetcode nvarchar(50) = NULL, @tcrfid nvarchar(50),
@tnsubsbuid int, @tnassetcatid int, @tdinstallationdate datetime, @tcreference nvarchar(100)
AS BEGIN SET NOCOUNT ON
DECLARE @img int
SELECT @img = ImageId FROM tbl_fa_asset WHERE asset_code = @tcassetcode AND Customer_ID = @tccustid
IF @tmpicture IS NOT NULL
BEGIN
SELECT @img = ISNULL(MAX(ImageId), 0) + 1 FROM tbl_fa_image WHERE Customer_ID = @tccustid
INSERT INTO tbl_fa_image (ImageId, Customer_ID, Image_Name, Picture, user_id, updated_date) VALUES (@img, @tccustid, @tcassetcode, @tmpicture, @tcuserid, GETDATE())
END
UPDATE tbl_fa_asset SET asset_name = @tcassetname, asset_cat_id = @tnassetcatid, asset_subcat_id = @tnassetsubcatid, division_id = @tndivid,
dept_id = @tndeptid, building_id = @tnbuildid, room_id = @tnroomid, vendor_id = @tnvendorid, warranty = @tnwaranty, warranty_date = @tdwarantydate,
purchase_date = @tdpurchasedate, purchase_value = @tnpurchasevalue, opening_value = @tnopeningvalue, purchase_value_fc = @tnopeningvalue,
total_depreciated_amount = @tntotaldepreciatedamount, current_book_value = @tncurrentbookvalue, sub_asset = ISNULL(@tcsubasset, 'N'),
custodian_id = CONVERT(int, @tccustodianid), make = @tcmake, model = @tcmodel, serial_no = @tcserialno, service_due_date = @tdserviceduedate,
add_on_value = @tnaddonvalue, remarks = @tcremarks, project = @tcproject, user_id = @tcuserid, updated_date = GETDATE(), Company_ID = @tncompid,
Branch_ID = @tnbranchid, Accessories = @tcaccessories, Manufacturer = @tcmanufacturer, Status = @tcstatus, ImageId = @img, Exp_Req = @tnexpreq,
Main_Asset_Code = @tcmainassetcode, RFID = @tcrfid, Sub_SubCategory_ID = @tnsubsbuid, Instalation_Date = @tdinstallationdate, Purchase_Ref = @tcreference
WHERE asset_code = @tcassetcode AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spUpdateAssetMain1 @tcassetcode nvarchar(50), @tcassetname nvarchar(200), @tnvendorid int, @tnwaranty float, @tdwarantydate datetime,
@tdpurchasedate datetime, @tnpurchasevalue float, @tnopeningvalue float, @tntotaldepreciatedamount float, @tncurrentbookvalue float,
@tcmake nvarchar(100), @tcmodel nvarchar(100), @tcserialno nvarchar(100), @tdserviceduedate datetime, @tcremarks nvarchar(500), @tcproject nvarchar(100),
@tcuserid nvarchar(50), @tccustid nvarchar(50), @tncompid int, @tcaccessories nvarchar(200), @tcmanufacturer nvarchar(200), @tcstatus int,
@tmpicture int, @tnexpreq int, @tcrfid nvarchar(50), @tdinstallationdate datetime, @tcreference nvarchar(100), @tccurrency nvarchar(10),
@tcudf1name nvarchar(200), @tcudf2name nvarchar(200), @tcudf3name nvarchar(200), @tcudf4name nvarchar(200), @tcudf5name nvarchar(200), @tcudf6name nvarchar(200),
@tcudf7name nvarchar(200), @tcudf8name nvarchar(200), @tcudf9name nvarchar(200), @tcudf10name nvarchar(200), @tcudf11name nvarchar(200), @tcudf12name nvarchar(200),
@tndivid int, @tndeptid int, @tnbuildid int, @tnroomid int, @tccustchange int, @tnbranch int, @tncatgory int, @tnsubcatgory int, @tncat3 int, @tncat4 int,
@tnlife float, @tcparent nvarchar(50) = NULL
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_asset SET asset_name = @tcassetname, vendor_id = @tnvendorid, warranty = @tnwaranty, warranty_date = @tdwarantydate,
purchase_date = @tdpurchasedate, purchase_value = @tnpurchasevalue, opening_value = @tnopeningvalue, purchase_value_fc = @tnopeningvalue,
total_depreciated_amount = @tntotaldepreciatedamount, current_book_value = @tncurrentbookvalue, make = @tcmake, model = @tcmodel,
serial_no = @tcserialno, service_due_date = @tdserviceduedate, remarks = @tcremarks, project = @tcproject, user_id = @tcuserid, updated_date = GETDATE(),
Accessories = @tcaccessories, Manufacturer = @tcmanufacturer, Status = @tcstatus, ImageId = CASE WHEN @tmpicture = 0 THEN NULL ELSE @tmpicture END,
Exp_Req = @tnexpreq, RFID = @tcrfid, Instalation_Date = @tdinstallationdate, Purchase_Ref = @tcreference, f_currency = @tccurrency,
Udf01 = @tcudf1name, Udf02 = @tcudf2name, Udf03 = @tcudf3name, Udf04 = @tcudf4name, Udf05 = @tcudf5name, Udf06 = @tcudf6name,
Udf07 = @tcudf7name, Udf08 = @tcudf8name, Udf09 = @tcudf9name, Udf10 = @tcudf10name, Udf11 = @tcudf11name, Udf12 = @tcudf12name,
division_id = @tndivid, dept_id = @tndeptid, building_id = @tnbuildid, room_id = @tnroomid, custodian_id = @tccustchange, Branch_ID = @tnbranch,
asset_cat_id = @tncatgory, asset_subcat_id = @tnsubcatgory, Sub_SubCategory_ID = @tncat3, Cat4 = @tncat4, Life = @tnlife,
Main_Asset_Code = @tcparent, sub_asset = CASE WHEN @tcparent IS NULL THEN 'N' ELSE 'Y' END
WHERE asset_code = @tcassetcode AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spDeleteAsset @tcassetcode nvarchar(50), @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
IF EXISTS (SELECT asset_code FROM tbl_fa_asset_trnsfr WHERE asset_code = @tcassetcode) OR EXISTS (SELECT asset_code FROM tbl_fa_asset_txn WHERE asset_code = @tcassetcode)
BEGIN
RAISERROR('Active asset can''t be deleted', 16, 1)
RETURN
END
DELETE FROM tbl_fa_insurance WHERE asset_code = @tcassetcode AND Customer_ID = @tccustid
DELETE FROM tbl_fa_asset_doc WHERE asset_code = @tcassetcode AND Customer_ID = @tccustid
DELETE FROM tbl_fa_asset WHERE asset_code = @tcassetcode AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetAutoAssetcode @tncustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
DECLARE @digits int, @max nvarchar(50)
SELECT @digits = CGA_Sequence_Digits FROM tbl_Parameter WHERE Customer_ID = @tncustid
SELECT @digits = ISNULL(@digits, 6)
SELECT @max = MAX(asset_code) FROM tbl_fa_asset WHERE Customer_ID = @tncustid AND LEN(asset_code) = @digits AND asset_code NOT LIKE '%[^0-9]%'
SELECT RIGHT(REPLICATE('0', @digits) + CONVERT(varchar(20), ISNULL(CONVERT(int, @max), 0) + 1), @digits) AS asset_code
END;

CREATE PROCEDURE dev_spGetAssetcode @tccustomerid nvarchar(50), @tncompid int
AS BEGIN SET NOCOUNT ON
SELECT asset_code, asset_name FROM tbl_fa_asset WHERE Customer_ID = @tccustomerid AND Company_ID = @tncompid AND Deleted = 0 ORDER BY asset_code
END;

CREATE PROCEDURE dev_spGetImageByAssetcode @tcassetcode nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT i.ImageId, i.Image_Name, i.Picture FROM tbl_fa_asset a JOIN tbl_fa_image i ON i.ImageId = a.ImageId AND i.Customer_ID = a.Customer_ID
WHERE a.asset_code = @tcassetcode
END;

CREATE PROCEDURE dev_spGetAnualSummary @tccustid nvarchar(50), @tdfromdate datetime, @tdtodate datetime
AS BEGIN SET NOCOUNT ON
SELECT asset_cat_id AS category_id, category_name, COUNT(*) AS asset_count, SUM(ISNULL(purchase_value, 0)) AS purchase_value,
SUM(ISNULL(add_on_value, 0)) AS add_on_value, SUM(ISNULL(total_depreciated_amount, 0)) AS total_depreciated_amount,
SUM(ISNULL(current_book_value, 0)) AS current_book_value
FROM dev_VWASSETS WHERE Customer_ID = @tccustid AND Deleted = 0 AND purchase_date >= @tdfromdate AND purchase_date <= @tdtodate
GROUP BY asset_cat_id, category_name ORDER BY category_name
END;

CREATE PROCEDURE dev_spGetAssetcount @tccustid nvarchar(50), @tccompid int = NULL
AS BEGIN SET NOCOUNT ON
SELECT COUNT(*) AS asset_count FROM tbl_fa_asset WHERE Customer_ID = @tccustid AND Deleted = 0 AND (@tccompid IS NULL OR Company_ID = @tccompid)
END;

CREATE PROCEDURE dev_spInsertInsurance @tccustid nvarchar(50), @tcassetcode nvarchar(50), @tninsuranceagency int, @tdvalidfrom datetime, @tdValidto datetime,
@tninsuranceamt float, @tninsuredvalue float, @tnrenewal int
AS BEGIN SET NOCOUNT ON
INSERT INTO tbl_fa_insurance (Customer_ID, asset_code, Insurance_agency, Valid_from, Valid_To, Insurance_amount, Insured_Value, renewal_req)
VALUES (@tccustid, @tcassetcode, @tninsuranceagency, @tdvalidfrom, @tdValidto, @tninsuranceamt, @tninsuredvalue, @tnrenewal)
END;

CREATE PROCEDURE dev_spGetinsurance @tcassetcode nvarchar(50), @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT i.asset_code, i.Insurance_agency, v.vendor_name, i.Valid_from, i.Valid_To, i.Insurance_amount, i.Insured_Value, i.renewal_req
FROM tbl_fa_insurance i LEFT JOIN tbl_fa_vendor v ON v.vendor_id = i.Insurance_agency AND v.Customer_ID = i.Customer_ID
WHERE i.asset_code = @tcassetcode AND i.Customer_ID = @tccustid ORDER BY i.Valid_To DESC
END;

CREATE PROCEDURE dev_spDeleteInsurance @tccustid nvarchar(50), @tcassetcode nvarchar(50)
AS BEGIN SET NOCOUNT ON
DELETE FROM tbl_fa_insurance WHERE asset_code = @tcassetcode AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetFile @tccustid nvarchar(50), @tctype nvarchar(1)
AS BEGIN SET NOCOUNT ON
SELECT Customer_ID, Doc_Id, Doc_Name, Path, type FROM tbl_fa_doc_gallery WHERE Customer_ID = @tccustid AND type = @tctype ORDER BY Doc_Id
END;

CREATE PROCEDURE dev_spGetAutoFileId @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(Doc_Id), 0) + 1 AS Doc_Id FROM tbl_fa_doc_gallery WHERE Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spFileOperation @flag int, @tndocid int, @tcdocname nvarchar(200) = NULL, @tcpath nvarchar(500) = NULL, @tcuserid nvarchar(50),
@tdupdatedate datetime, @tccustid nvarchar(50), @tctype nvarchar(1)
AS BEGIN SET NOCOUNT ON
IF @flag = 1
INSERT INTO tbl_fa_doc_gallery (Doc_Id, Customer_ID, Doc_Name, Path, type, user_id, updated_date)
VALUES (@tndocid, @tccustid, @tcdocname, @tcpath, @tctype, @tcuserid, @tdupdatedate)
ELSE IF @flag = 2
UPDATE tbl_fa_doc_gallery SET Doc_Name = ISNULL(@tcdocname, Doc_Name), Path = ISNULL(@tcpath, Path), type = @tctype, user_id = @tcuserid,
updated_date = @tdupdatedate WHERE Doc_Id = @tndocid AND Customer_ID = @tccustid
ELSE IF @flag = 3
BEGIN
DELETE FROM tbl_fa_asset_doc WHERE Doc_Id = @tndocid AND Customer_ID = @tccustid
DELETE FROM tbl_fa_doc_gallery WHERE Doc_Id = @tndocid AND Customer_ID = @tccustid
END
END;

CREATE PROCEDURE dev_spGetDocWithDocidId @tccustid nvarchar(50), @tndocid int
AS BEGIN SET NOCOUNT ON
SELECT Customer_ID, Doc_Id, Doc_Name, Path, type FROM tbl_fa_doc_gallery WHERE Customer_ID = @tccustid AND Doc_Id = @tndocid
END;

CREATE PROCEDURE dev_spInsertAssetdoc @tccustid nvarchar(50), @tcassetcode nvarchar(50), @tndocid int
AS BEGIN SET NOCOUNT ON
IF NOT EXISTS (SELECT Doc_Id FROM tbl_fa_asset_doc WHERE Doc_Id = @tndocid AND asset_code = @tcassetcode AND Customer_ID = @tccustid)
INSERT INTO tbl_fa_asset_doc (Doc_Id, asset_code, Customer_ID) VALUES (@tndocid, @tcassetcode, @tccustid)
END;

CREATE PROCEDURE dev_spDeleteAssetDoc @tccustid nvarchar(50), @tcassetcode nvarchar(50)
AS BEGIN SET NOCOUNT ON
DELETE FROM tbl_fa_asset_doc WHERE asset_code = @tcassetcode AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetAssecodewithDoc @tccustid nvarchar(50), @tcassetcode nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT d.asset_code, g.Doc_Id, g.Doc_Name, g.Path FROM tbl_fa_asset_doc d
JOIN tbl_fa_doc_gallery g ON g.Doc_Id = d.Doc_Id AND g.Customer_ID = d.Customer_ID
WHERE d.Customer_ID = @tccustid AND d.asset_code = @tcassetcode ORDER BY g.Doc_Id
END;

CREATE PROCEDURE dev_spGetImage @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT ImageId, Image_Name, Picture FROM tbl_fa_image WHERE Customer_ID = @tccustid ORDER BY ImageId
END;

CREATE PROCEDURE dev_spGetAutoImageId @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(ImageId), 0) + 1 AS ImageId FROM tbl_fa_image WHERE Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spImageOperation @flag int, @tnImageid int, @tcImagename nvarchar(200) = NULL, @tmpicture varbinary(max) = NULL,
@tcuserid nvarchar(50), @tdupdatedate datetime, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
IF @flag = 1
INSERT INTO tbl_fa_image (ImageId, Customer_ID, Image_Name, Picture, user_id, updated_date)
VALUES (@tnImageid, @tccustid, @tcImagename, @tmpicture, @tcuserid, @tdupdatedate)
ELSE IF @flag = 2
UPDATE tbl_fa_image SET Image_Name = ISNULL(@tcImagename, Image_Name), Picture = ISNULL(@tmpicture, Picture), user_id = @tcuserid,
updated_date = @tdupdatedate WHERE ImageId = @tnImageid AND Customer_ID = @tccustid
ELSE IF @flag = 3
BEGIN
UPDATE tbl_fa_asset SET ImageId = NULL WHERE ImageId = @tnImageid AND Customer_ID = @tccustid
DELETE FROM tbl_fa_image WHERE ImageId = @tnImageid AND Customer_ID = @tccustid
END
END;

CREATE PROCEDURE dev_spGetImageWithImageId @tccustid nvarchar(50), @tnimgid int
AS BEGIN SET NOCOUNT ON
SELECT ImageId, Image_Name, Picture FROM tbl_fa_image WHERE Customer_ID = @tccustid AND ImageId = @tnimgid
END;

CREATE PROCEDURE sp_CheckInOutOperation @Flag int, @Customer_ID nvarchar(50), @Txn_Id nvarchar(10) = NULL, @Asset_Code nvarchar(50) = NULL,
@Txn_date datetime = NULL, @Check_Status int = 0, @Remark nvarchar(250) = NULL, @user_id nvarchar(50) = NULL, @Custodian_id int = NULL,
@Company_ID int = NULL, @CheckInOut int = 0
AS BEGIN SET NOCOUNT ON
IF @Flag = 1
SELECT ISNULL(CONVERT(int, MAX(Txn_Id)), 0) + 1 AS Txn_Id FROM tbl_fa_checkinout WHERE Customer_ID = @Customer_ID
ELSE IF @Flag = 2
INSERT INTO tbl_fa_checkinout (Txn_Id, Customer_ID, Asset_Code, Txn_date, Check_Status, Remark, Custodian_id, user_id, updated_date)
VALUES (@Txn_Id, @Customer_ID, @Asset_Code, @Txn_date, @Check_Status, @Remark, @Custodian_id, @user_id, GETDATE())
ELSE IF @Flag = 3
SELECT v.asset_code, v.asset_name, v.category_name, v.SubCategory_Name, v.Branch_Name, v.division_name, v.department_name, v.building_name,
v.room_name, v.custodian_name, v.Branch_Code, v.division_id, v.dept_id, v.building_id, v.room_id, v.custodian_id
FROM dev_VWASSETS v WHERE v.Customer_ID = @Customer_ID AND v.Company_ID = @Company_ID AND v.Deleted = 0
AND ISNULL((SELECT c.Check_Status FROM tbl_fa_checkinout c WHERE c.Customer_ID = v.Customer_ID AND c.Txn_Id =
(SELECT MAX(m.Txn_Id) FROM tbl_fa_checkinout m WHERE m.Customer_ID = v.Customer_ID AND m.Asset_Code = v.asset_code)), 0) = @CheckInOut
ORDER BY v.asset_code
ELSE IF @Flag = 4
SELECT c.Asset_Code, a.asset_name, CASE WHEN c.Check_Status = 1 THEN 'Check Out' ELSE 'Check In' END AS CheckStatus, c.Txn_Id, c.Txn_date,
c.Remark, c.user_id, cu.custodian_name
FROM tbl_fa_checkinout c JOIN tbl_fa_asset a ON a.asset_code = c.Asset_Code
LEFT JOIN tbl_fa_custodian cu ON cu.custodian_id = c.Custodian_id AND cu.Customer_ID = c.Customer_ID
WHERE c.Customer_ID = @Customer_ID AND (@Company_ID IS NULL OR a.Company_ID = @Company_ID) ORDER BY c.Txn_Id
END;

CREATE PROCEDURE spGridLayout @flag int, @Customer_ID nvarchar(50) = NULL, @Parent_View_ID int = 0, @M_Id int = 0, @App_Type nvarchar(1) = 'D',
@Layout_Name nvarchar(100) = NULL, @Layout_Format nvarchar(max) = NULL
AS BEGIN SET NOCOUNT ON
DECLARE @parent int, @form nvarchar(200), @id int
IF @flag = 1
BEGIN
SELECT @parent = PARENTID, @form = FormUrl FROM dev_tbl_fa_menu WHERE MENUID = @Parent_View_ID
SELECT @id = ISNULL(MAX(MENUID), ISNULL(@parent, 0) * 100) + 1 FROM dev_tbl_fa_menu WHERE PARENTID = @parent
IF @id IS NULL OR EXISTS (SELECT MENUID FROM dev_tbl_fa_menu WHERE MENUID = @id)
SELECT @id = MAX(MENUID) + 1 FROM dev_tbl_fa_menu
INSERT INTO dev_tbl_fa_menu (MENUID, PARENTID, DESCRIPTION, Master, FormUrl) VALUES (@id, @parent, @Layout_Name, 0,
CASE @form WHEN 'frmAsetsExplorer' THEN 'frmAssetscustom' WHEN 'frmTransferExplorer' THEN 'frmTransfercustom'
WHEN 'frmVerificationExplorer' THEN 'frmVerificationcustom' WHEN 'frmAsetsChkInOut' THEN 'frmCheckInOutcustom' ELSE NULL END)
INSERT INTO tbl_fa_roleMenu (ROLE_ID, MENUID, AllowMaint, AllowDelete) SELECT ROLE_ID, @id, 0, 0 FROM tbl_fa_roleMenu WHERE MENUID = @Parent_View_ID
INSERT INTO tbl_fa_grid_layout (Menu_ID, Layout_Name, Layout_Format, Parent_View_ID, App_Type, Customer_ID)
VALUES (@id, @Layout_Name, @Layout_Format, @Parent_View_ID, @App_Type, @Customer_ID)
END
ELSE IF @flag = 2
SELECT Menu_ID, Layout_Name FROM tbl_fa_grid_layout WHERE Customer_ID = @Customer_ID AND Parent_View_ID = @Parent_View_ID AND App_Type = @App_Type ORDER BY Layout_Name
ELSE IF @flag = 3
SELECT Layout_Name FROM tbl_fa_grid_layout WHERE Customer_ID = @Customer_ID AND Menu_ID = @M_Id AND App_Type = @App_Type
ELSE IF @flag = 4
BEGIN
UPDATE tbl_fa_grid_layout SET Layout_Name = @Layout_Name, Layout_Format = @Layout_Format WHERE Customer_ID = @Customer_ID AND Menu_ID = @M_Id AND App_Type = @App_Type
UPDATE dev_tbl_fa_menu SET DESCRIPTION = @Layout_Name WHERE MENUID = @M_Id AND EXISTS (SELECT Menu_ID FROM tbl_fa_grid_layout WHERE Menu_ID = @M_Id AND Customer_ID = @Customer_ID)
END
ELSE IF @flag = 5
SELECT Layout_Format FROM tbl_fa_grid_layout WHERE Customer_ID = @Customer_ID AND Menu_ID = @M_Id AND App_Type = @App_Type
END;

CREATE PROCEDURE sp_PrinterSettings_Operation @Flag int, @Customer_ID nvarchar(50), @ID int = 0, @Description nvarchar(200) = NULL,
@Format nvarchar(200) = NULL, @Parameter nvarchar(500) = NULL, @PrmID int = 0, @FormatPath nvarchar(500) = NULL
AS BEGIN SET NOCOUNT ON
IF @Flag = 1
BEGIN
IF ISNULL(@ID, 0) = 0
SELECT @ID = ISNULL(MAX(ID), 0) + 1 FROM tbl_fa_printer_settings WHERE Customer_ID = @Customer_ID
INSERT INTO tbl_fa_printer_settings (ID, Customer_ID, Description, Format, Parameter, PrmID, FormatPath)
VALUES (@ID, @Customer_ID, @Description, @Format, @Parameter, @PrmID, @FormatPath)
END
ELSE IF @Flag = 2
UPDATE tbl_fa_printer_settings SET Description = @Description, Format = @Format, Parameter = @Parameter, PrmID = @PrmID, FormatPath = @FormatPath
WHERE ID = @ID AND Customer_ID = @Customer_ID
ELSE IF @Flag = 3
DELETE FROM tbl_fa_printer_settings WHERE ID = @ID AND Customer_ID = @Customer_ID
ELSE IF @Flag = 4
SELECT ID, Description, Format, Parameter, PrmID, FormatPath, Customer_ID FROM tbl_fa_printer_settings WHERE Customer_ID = @Customer_ID ORDER BY ID
ELSE IF @Flag = 5
SELECT ID, Description, Format, Parameter, PrmID, FormatPath, Customer_ID FROM tbl_fa_printer_settings WHERE Customer_ID = @Customer_ID AND ID = @ID
END;

CREATE PROCEDURE dev_spGetLabelFormat
AS BEGIN SET NOCOUNT ON
SELECT LabelId, LabelName FROM dev_tbl_Label ORDER BY LabelId
END;

INSERT INTO dev_tbl_fa_menu (MENUID, PARENTID, DESCRIPTION, Master, FormUrl) VALUES (205, 2, 'Check In / Check Out History', 0, 'frmCheckInOutcustom');

INSERT INTO tbl_fa_roleMenu (ROLE_ID, MENUID, AllowMaint, AllowDelete) VALUES (1, 205, 1, 1);
