CREATE PROCEDURE dev_spLogevent @tdlogdate datetime, @tcloginid nvarchar(50), @tclogaction nvarchar(500), @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
INSERT INTO tbl_fa_log (LOG_DATE, LOGIN_ID, LOG_ACTION, Customer_ID) VALUES (@tdlogdate, @tcloginid, @tclogaction, @tccustid)
END;

CREATE PROCEDURE dev_spGetParameter @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT * FROM tbl_Parameter WHERE Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spUpdateParameter @tnCodeGenAuto int, @tnCGACompany int, @tnCGACompanyDigits int, @tnCGACategoryAbbr int, @tnCGACategory int,
@tnCGACategoryDigits int, @tnCGASequence int, @tnCGASequenceDigits int, @tnSubSubCtg int, @tcCtgDesc nvarchar(50), @tnSubCtgDesc nvarchar(50),
@tnSubSubCtgDesc nvarchar(50), @tcCustid nvarchar(50), @tccurrency nvarchar(10), @tdperiod datetime, @tndectyp int,
@tcudf1name nvarchar(50), @tcudf2name nvarchar(50), @tcudf3name nvarchar(50), @tcudf4name nvarchar(50), @tcudf5name nvarchar(50), @tcudf6name nvarchar(50),
@tcudf7name nvarchar(50), @tcudf8name nvarchar(50), @tcudf9name nvarchar(50), @tcudf10name nvarchar(50), @tcudf11name nvarchar(50), @tcudf12name nvarchar(50),
@tncat4flag int, @tccat4desc nvarchar(50), @tncat2link int, @tncat3link int, @tncat4link int,
@tnudf01type int, @tnudf02type int, @tnudf03type int, @tnudf04type int, @tnudf05type int, @tnudf06type int,
@tnudf07type int, @tnudf08type int, @tnudf09type int, @tnudf10type int, @tnudf11type int, @tnudf12type int,
@tneditmaster int, @Depr_Calculation int, @Ex_Mnth_Purchase int, @Ex_Mnth_Sale int
AS BEGIN SET NOCOUNT ON
IF NOT EXISTS (SELECT Customer_ID FROM tbl_Parameter WHERE Customer_ID = @tcCustid)
INSERT INTO tbl_Parameter (Customer_ID) VALUES (@tcCustid)
UPDATE tbl_Parameter SET CodeGenAuto = @tnCodeGenAuto, CGA_Company = @tnCGACompany, CGA_Company_Digits = @tnCGACompanyDigits,
CGA_Category_Abbr = @tnCGACategoryAbbr, CGA_Category = @tnCGACategory, CGA_Category_Digits = @tnCGACategoryDigits,
CGA_Sequence = @tnCGASequence, CGA_Sequence_Digits = @tnCGASequenceDigits, Sub_Sub_Ctg = @tnSubSubCtg,
Ctg_Desc = @tcCtgDesc, Sub_Ctg_Desc = @tnSubCtgDesc, Sub_Sub_Ctg_Desc = @tnSubSubCtgDesc, Default_Currency = @tccurrency,
Accounting_period_end = @tdperiod, Depreciation_Type = @tndectyp,
Udf01_Name = @tcudf1name, Udf02_Name = @tcudf2name, Udf03_Name = @tcudf3name, Udf04_Name = @tcudf4name, Udf05_Name = @tcudf5name, Udf06_Name = @tcudf6name,
Udf07_Name = @tcudf7name, Udf08_Name = @tcudf8name, Udf09_Name = @tcudf9name, Udf10_Name = @tcudf10name, Udf11_Name = @tcudf11name, Udf12_Name = @tcudf12name,
cat4_flag = @tncat4flag, cat4_descr = @tccat4desc, cat2_link = @tncat2link, cat3_link = @tncat3link, cat4_link = @tncat4link,
udf01_type = @tnudf01type, udf02_type = @tnudf02type, udf03_type = @tnudf03type, udf04_type = @tnudf04type, udf05_type = @tnudf05type, udf06_type = @tnudf06type,
udf07_type = @tnudf07type, udf08_type = @tnudf08type, udf09_type = @tnudf09type, udf10_type = @tnudf10type, udf11_type = @tnudf11type, udf12_type = @tnudf12type,
editmaster = @tneditmaster, Depr_Calculation = @Depr_Calculation, Ex_Mnth_Purchase = @Ex_Mnth_Purchase, Ex_Mnth_Sale = @Ex_Mnth_Sale
WHERE Customer_ID = @tcCustid
END;

CREATE PROCEDURE dev_spCurrencyOperation @flag int, @tccurrencycode nvarchar(10), @tccurrencyname nvarchar(50) = NULL, @tccurrencydec int = 2,
@tccurrencyrate float = 1, @tcuserid nvarchar(50) = NULL, @tdupdatedate datetime = NULL, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
IF @flag = 1
INSERT INTO tbl_Currency (Currency_Code, Customer_ID, Currency_Name, Currency_dec, Currency_Rate, user_id, updated_date)
VALUES (@tccurrencycode, @tccustid, @tccurrencyname, @tccurrencydec, @tccurrencyrate, @tcuserid, @tdupdatedate)
ELSE IF @flag = 2
UPDATE tbl_Currency SET Currency_Name = @tccurrencyname, Currency_dec = @tccurrencydec, Currency_Rate = @tccurrencyrate,
user_id = @tcuserid, updated_date = @tdupdatedate WHERE Currency_Code = @tccurrencycode AND Customer_ID = @tccustid
ELSE IF @flag = 3
DELETE FROM tbl_Currency WHERE Currency_Code = @tccurrencycode AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetCurrency @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT Currency_Code, Currency_Name, Currency_dec, Currency_Rate, Customer_ID FROM tbl_Currency WHERE Customer_ID = @tccustid ORDER BY Currency_Code
END;

CREATE PROCEDURE dev_spUpdateGridshow @tnf01 int, @tnf02 int, @tnf03 int, @tnf04 int, @tnf05 int, @tnf06 int, @tnf07 int, @tnf08 int, @tnf09 int, @tnf10 int,
@tnf11 int, @tnf12 int, @tnf13 int, @tnf14 int, @tnf15 int, @tnf16 int, @tnf17 int, @tnf18 int, @tnf19 int, @tnf20 int,
@tnf21 int, @tnf22 int, @tnf23 int, @tnf24 int, @tnf25 int, @tnf26 int, @tnf27 int, @tnf28 int, @tnf29 int, @tnf30 int,
@tnf31 int, @tnf32 int, @tnf33 int, @tnf34 int, @tnf35 int, @tnf36 int, @tnf37 int, @tnf38 int, @tnf39 int, @tccusid nvarchar(50)
AS BEGIN SET NOCOUNT ON
IF NOT EXISTS (SELECT Customer_Id FROM tbl_fa_asset_grid WHERE Customer_Id = @tccusid)
INSERT INTO tbl_fa_asset_grid (Customer_Id) VALUES (@tccusid)
UPDATE tbl_fa_asset_grid SET asset_code = @tnf01, asset_name = @tnf02, category_name = @tnf03, SubCategory_Name = @tnf04, Branch_Name = @tnf05,
division_name = @tnf06, department_name = @tnf07, building_name = @tnf08, room_name = @tnf09, custodian_name = @tnf10, vendor_name = @tnf11,
purchase_date = @tnf12, purchase_value = @tnf13, purchase_value_fc = @tnf14, f_currency = @tnf15, serial_no = @tnf16, model = @tnf17, make = @tnf18,
Manufacturer = @tnf19, Status_name = @tnf20, project = @tnf21, warranty = @tnf22, warranty_date = @tnf23, Exp_Req = @tnf24, sub_asset = @tnf25,
RFID = @tnf26, Udf01 = @tnf27, Udf02 = @tnf28, Udf03 = @tnf29, Udf04 = @tnf30, Udf05 = @tnf31, Udf06 = @tnf32, Udf07 = @tnf33, Udf08 = @tnf34,
Udf09 = @tnf35, Udf10 = @tnf36, Udf11 = @tnf37, Udf12 = @tnf38, Sub_SubCategory_Name = @tnf39
WHERE Customer_Id = @tccusid
END;

CREATE PROCEDURE spIncomeTaxOPeration @IT_Depreciation float, @Category_id int, @Customer_ID nvarchar(50), @flag int
AS BEGIN SET NOCOUNT ON
IF @flag = 3
UPDATE tbl_fa_asset_category SET IT_DEpreciation = 0 WHERE category_id = @Category_id AND Customer_ID = @Customer_ID
ELSE
UPDATE tbl_fa_asset_category SET IT_DEpreciation = @IT_Depreciation WHERE category_id = @Category_id AND Customer_ID = @Customer_ID
END;

CREATE PROCEDURE dev_spGetCompany @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT Company_Code, Company_Name, Address, Zip, Phone, City, State, Country, Email, Web, Fax, Active, AutoGenerateBarcode, Currency, Bcdprefix, Remarks,
Customer_ID, user_id, updated_date FROM tbl_Company WHERE Customer_ID = @tccustid ORDER BY Company_Code
END;

CREATE PROCEDURE dev_spInsertCompany @tncompcode int, @tccompname nvarchar(100), @tcaddress nvarchar(250), @tczip nvarchar(20), @tcphone nvarchar(50),
@tccity nvarchar(50), @tcstate nvarchar(50), @tccountry nvarchar(50), @tcemail nvarchar(100), @tcweb nvarchar(100), @tcfax nvarchar(50),
@tccustid nvarchar(50), @tcuserid nvarchar(50), @tdupdaatedate datetime, @tcactive int, @tcremarks nvarchar(250), @tccurrency nvarchar(10), @tcbcdprefix nvarchar(10)
AS BEGIN SET NOCOUNT ON
INSERT INTO tbl_Company (Company_Code, Customer_ID, Company_Name, Address, Zip, Phone, City, State, Country, Email, Web, Fax, Active,
AutoGenerateBarcode, Currency, Bcdprefix, Remarks, user_id, updated_date)
VALUES (@tncompcode, @tccustid, @tccompname, @tcaddress, @tczip, @tcphone, @tccity, @tcstate, @tccountry, @tcemail, @tcweb, @tcfax, @tcactive,
1, @tccurrency, @tcbcdprefix, @tcremarks, @tcuserid, @tdupdaatedate)
END;

CREATE PROCEDURE dev_spUpdateCompany @tncompcode int, @tccompname nvarchar(100), @tcaddress nvarchar(250), @tczip nvarchar(20), @tcphone nvarchar(50),
@tccity nvarchar(50), @tcstate nvarchar(50), @tccountry nvarchar(50), @tcemail nvarchar(100), @tcweb nvarchar(100), @tcfax nvarchar(50),
@tccustid nvarchar(50), @tcuserid nvarchar(50), @tdupdaatedate datetime, @tcactive int, @tcremarks nvarchar(250), @tccurrency nvarchar(10), @tcbcdprefix nvarchar(10)
AS BEGIN SET NOCOUNT ON
UPDATE tbl_Company SET Company_Name = @tccompname, Address = @tcaddress, Zip = @tczip, Phone = @tcphone, City = @tccity, State = @tcstate,
Country = @tccountry, Email = @tcemail, Web = @tcweb, Fax = @tcfax, Active = @tcactive, Currency = @tccurrency, Bcdprefix = @tcbcdprefix,
Remarks = @tcremarks, user_id = @tcuserid, updated_date = @tdupdaatedate
WHERE Company_Code = @tncompcode AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spDeleteCompany @tncompcode int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
DELETE FROM tbl_User_CompanyDetails WHERE Company_Code = @tncompcode AND Customer_ID = @tccustid
DELETE FROM tbl_Company WHERE Company_Code = @tncompcode AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetAutoCompId @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(Company_Code), 0) + 1 AS Company_Code FROM tbl_Company WHERE Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetAssignedCompany @tcloginid nvarchar(50), @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT c.Company_Code, c.Company_Name, u.DefaultCompany FROM tbl_User_CompanyDetails u
JOIN tbl_Company c ON c.Company_Code = u.Company_Code AND c.Customer_ID = u.Customer_ID
WHERE u.login_id = @tcloginid AND u.Customer_ID = @tccustid ORDER BY c.Company_Code
END;

CREATE PROCEDURE dev_spUnassignedCompany @tcloginid nvarchar(50), @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT c.Company_Code, c.Company_Name FROM tbl_Company c WHERE c.Customer_ID = @tccustid
AND NOT EXISTS (SELECT u.login_id FROM tbl_User_CompanyDetails u WHERE u.login_id = @tcloginid AND u.Company_Code = c.Company_Code AND u.Customer_ID = c.Customer_ID)
ORDER BY c.Company_Code
END;

CREATE PROCEDURE dev_spInsertAssignedCompany @tcloginid nvarchar(50), @tncompcode int, @tndefault int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
IF @tndefault = 1
UPDATE tbl_User_CompanyDetails SET DefaultCompany = 0 WHERE login_id = @tcloginid AND Customer_ID = @tccustid
INSERT INTO tbl_User_CompanyDetails (login_id, Company_Code, Customer_ID, DefaultCompany) VALUES (@tcloginid, @tncompcode, @tccustid, @tndefault)
END;

CREATE PROCEDURE dev_spDeleteAssignedCompany @tcloginid nvarchar(50), @tccompanycode int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
DELETE FROM tbl_User_CompanyDetails WHERE login_id = @tcloginid AND Company_Code = @tccompanycode AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetUsers @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT u.user_code, u.login_id, u.user_name, u.req_change, u.dept_id, d.department_name, u.validity, u.Admin, u.role_id, r.role_name, u.email,
u.Customer_ID, u.user_id, u.updated_date
FROM tbl_fa_user u
LEFT JOIN tbl_fa_department d ON d.department_id = u.dept_id AND d.Customer_ID = u.Customer_ID
LEFT JOIN tbl_fa_role r ON r.role_id = u.role_id
WHERE u.Customer_ID = @tccustid ORDER BY u.user_code
END;

CREATE PROCEDURE dev_spGetAutoUserCode @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(user_code), 0) + 1 AS user_code FROM tbl_fa_user WHERE Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spInsertUser @tnusercode int, @tcloginid nvarchar(50), @tcusername nvarchar(100), @tcpwd nvarchar(100), @tcreqchange nvarchar(10),
@tndept int, @tcval nvarchar(50), @tcuserid nvarchar(50), @tdupdatedate datetime, @tccustid nvarchar(50), @tnadmin int, @tnroleid int, @tcemail nvarchar(100)
AS BEGIN SET NOCOUNT ON
INSERT INTO tbl_fa_user (login_id, Customer_ID, user_code, user_name, pwd, req_change, dept_id, validity, Admin, role_id, email, user_id, updated_date)
VALUES (@tcloginid, @tccustid, @tnusercode, @tcusername, @tcpwd, @tcreqchange, @tndept, @tcval, @tnadmin, @tnroleid, @tcemail, @tcuserid, @tdupdatedate)
END;

CREATE PROCEDURE dev_spUpdateUser @tnusercode int, @tcloginid nvarchar(50), @tcusername nvarchar(100), @tndept int, @tdupdatedate datetime,
@tccustid nvarchar(50), @tnroleid int, @tcemail nvarchar(100), @tcuserid nvarchar(50)
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_user SET login_id = @tcloginid, user_name = @tcusername, dept_id = @tndept, role_id = @tnroleid, email = @tcemail,
user_id = @tcuserid, updated_date = @tdupdatedate WHERE user_code = @tnusercode AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spDeleteUser @tnusercode int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
DECLARE @login nvarchar(50)
SELECT @login = login_id FROM tbl_fa_user WHERE user_code = @tnusercode AND Customer_ID = @tccustid
DELETE FROM tbl_User_CompanyDetails WHERE login_id = @login AND Customer_ID = @tccustid
DELETE FROM tbl_fa_user_theme WHERE login_id = @login AND Customer_ID = @tccustid
DELETE FROM tbl_fa_user WHERE user_code = @tnusercode AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spCheckLoginid @tcloginid nvarchar(50), @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT login_id, user_code, user_name FROM tbl_fa_user WHERE login_id = @tcloginid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetlogiidforUserDelete @tcloginid nvarchar(50), @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT user_id AS login_id FROM tbl_fa_asset_txn WHERE user_id = @tcloginid AND Customer_ID = @tccustid
UNION SELECT user_id FROM tbl_fa_asset_trnsfr WHERE user_id = @tcloginid AND Customer_ID = @tccustid
UNION SELECT Currently_At FROM tbl_fa_asset_txn WHERE Currently_At = @tcloginid AND Customer_ID = @tccustid AND Approval_Status IN (0, 1)
UNION SELECT Currently_At FROM tbl_fa_asset_trnsfr WHERE Currently_At = @tcloginid AND Customer_ID = @tccustid AND Approval_Status IN (0, 1)
END;

CREATE PROCEDURE dev_spInsertUserCompany @tnloginid nvarchar(50), @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
INSERT INTO tbl_User_CompanyDetails (login_id, Company_Code, Customer_ID, DefaultCompany)
SELECT @tnloginid, c.Company_Code, c.Customer_ID, CASE WHEN c.Company_Code = (SELECT MIN(m.Company_Code) FROM tbl_Company m WHERE m.Customer_ID = @tccustid) THEN 1 ELSE 0 END
FROM tbl_Company c WHERE c.Customer_ID = @tccustid
AND NOT EXISTS (SELECT u.login_id FROM tbl_User_CompanyDetails u WHERE u.login_id = @tnloginid AND u.Company_Code = c.Company_Code AND u.Customer_ID = c.Customer_ID)
END;

CREATE PROCEDURE dev_spGetApprovalUser @tncustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT login_id, user_name, email, role_id FROM tbl_fa_user WHERE Customer_ID = @tncustid ORDER BY login_id
END;

CREATE PROCEDURE dev_spGetUserTheme @tcloginid nvarchar(50), @tcCustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT login_id, Themename FROM tbl_fa_user_theme WHERE login_id = @tcloginid AND Customer_ID = @tcCustid
END;

CREATE PROCEDURE dev_spInsertUserTheme @tcloginid nvarchar(50), @tccustid nvarchar(50), @tcThemename nvarchar(100)
AS BEGIN SET NOCOUNT ON
IF EXISTS (SELECT login_id FROM tbl_fa_user_theme WHERE login_id = @tcloginid AND Customer_ID = @tccustid)
UPDATE tbl_fa_user_theme SET Themename = @tcThemename WHERE login_id = @tcloginid AND Customer_ID = @tccustid
ELSE
INSERT INTO tbl_fa_user_theme (login_id, Customer_ID, Themename) VALUES (@tcloginid, @tccustid, @tcThemename)
END;

CREATE PROCEDURE dev_spUpdateUserTheme @tcloginid nvarchar(50), @tccustid nvarchar(50), @tcThemename nvarchar(100)
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_user_theme SET Themename = @tcThemename WHERE login_id = @tcloginid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetRole @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT role_id, role_name, AllowDelete, AllowMaint FROM tbl_fa_role WHERE Customer_ID = @tccustid ORDER BY role_id
END;

CREATE PROCEDURE dev_GetallowDelete @tnroleid int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT AllowDelete, AllowMaint FROM tbl_fa_role WHERE role_id = @tnroleid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_GetRolemenuWithRoleid @tnroleid int
AS BEGIN SET NOCOUNT ON
SELECT ROLE_ID, MENUID, AllowMaint, AllowDelete FROM tbl_fa_roleMenu WHERE ROLE_ID = @tnroleid ORDER BY MENUID
END;

CREATE PROCEDURE dev_spGetMenu
AS BEGIN SET NOCOUNT ON
SELECT MENUID, PARENTID, DESCRIPTION, MENUIMAGE, Master, FormUrl, MenuImageName FROM dev_tbl_fa_menu ORDER BY MENUID
END;

CREATE PROCEDURE dev_spGetMenu1 @tnroleid int
AS BEGIN SET NOCOUNT ON
SELECT m.MENUID, m.PARENTID, m.DESCRIPTION, m.MENUIMAGE, m.Master, m.FormUrl, m.MenuImageName, r.AllowMaint, r.AllowDelete
FROM dev_tbl_fa_menu m JOIN tbl_fa_roleMenu r ON r.MENUID = m.MENUID WHERE r.ROLE_ID = @tnroleid ORDER BY m.MENUID
END;

CREATE PROCEDURE dev_spGetRoleIdByUser @tcuserid nvarchar(50), @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT role_id FROM tbl_fa_user WHERE login_id = @tcuserid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetRoleIdByUser1 @tcuserid nvarchar(50), @tccustid nvarchar(50), @tnmenuid int
AS BEGIN SET NOCOUNT ON
SELECT u.role_id, r.MENUID, r.AllowMaint, r.AllowDelete FROM tbl_fa_user u JOIN tbl_fa_roleMenu r ON r.ROLE_ID = u.role_id
WHERE u.login_id = @tcuserid AND u.Customer_ID = @tccustid AND r.MENUID = @tnmenuid
END;

CREATE PROCEDURE dev_spGetAutoRoleId @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(role_id), 0) + 1 AS role_id FROM tbl_fa_role
END;

CREATE PROCEDURE dev_spInsertRole @tnroleid int, @tcrolename nvarchar(50), @tcuserid nvarchar(50), @tdupdatedate datetime, @tnallowdelete int,
@tccustid nvarchar(50), @tnallowmaint int
AS BEGIN SET NOCOUNT ON
INSERT INTO tbl_fa_role (role_id, role_name, AllowDelete, AllowMaint, Customer_ID, user_id, updated_date)
VALUES (@tnroleid, @tcrolename, @tnallowdelete, @tnallowmaint, @tccustid, @tcuserid, @tdupdatedate)
END;

CREATE PROCEDURE dev_spUpdateRole @tnroleid int, @tcrolename nvarchar(50), @tdupdatedate datetime, @tnallowdelete int, @tccustid nvarchar(50),
@tnallowmaint int, @tcuserid nvarchar(50)
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_role SET role_name = @tcrolename, AllowDelete = @tnallowdelete, AllowMaint = @tnallowmaint, user_id = @tcuserid,
updated_date = @tdupdatedate WHERE role_id = @tnroleid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spDeleteRole @tnroleid int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
DELETE FROM tbl_fa_role WHERE role_id = @tnroleid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spDeleteRoleMenu @tnroleid int
AS BEGIN SET NOCOUNT ON
DELETE FROM tbl_fa_roleMenu WHERE ROLE_ID = @tnroleid
END;

CREATE PROCEDURE dev_InsertRoleMenu @tnroleid int, @tnmenuid int, @tnallowmaint int, @tnallowdelete int
AS BEGIN SET NOCOUNT ON
INSERT INTO tbl_fa_roleMenu (ROLE_ID, MENUID, AllowMaint, AllowDelete) VALUES (@tnroleid, @tnmenuid, @tnallowmaint, @tnallowdelete)
END;

CREATE PROCEDURE dev_UpdateRoleMenu @tnroleid int, @tnmenuid int, @tnallowmaint int, @tnallowdelete int
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_roleMenu SET AllowMaint = @tnallowmaint, AllowDelete = @tnallowdelete WHERE ROLE_ID = @tnroleid AND MENUID = @tnmenuid
END;

CREATE PROCEDURE dev_spCheckroleforDelete @tnroleid int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT login_id, role_id FROM tbl_fa_user WHERE role_id = @tnroleid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetBranch @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT Branch_Code, Branch_Name, Address, Phone, Company_Code, Active, Country, State, City, Pin, Remarks, Customer_ID
FROM tbl_fa_Branch WHERE Customer_ID = @tccustid ORDER BY Branch_Code
END;

CREATE PROCEDURE dev_spGetAutoBranchId @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(Branch_Code), 0) + 1 AS Branch_Code FROM tbl_fa_Branch WHERE Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spInsertBranch @tnbranchcode int, @tcbranchname nvarchar(100), @tcaddress nvarchar(250), @tcphone nvarchar(50), @tccustid nvarchar(50),
@tcusrid nvarchar(50), @tdupdatedate datetime, @tncompanycode int, @tnactive int, @tcremarks nvarchar(250), @tccountry nvarchar(50),
@tcstate nvarchar(50), @tccity nvarchar(50), @tcpin nvarchar(20)
AS BEGIN SET NOCOUNT ON
INSERT INTO tbl_fa_Branch (Branch_Code, Customer_ID, Branch_Name, Address, Phone, Company_Code, Active, Country, State, City, Pin, Remarks, user_id, updated_date)
VALUES (@tnbranchcode, @tccustid, @tcbranchname, @tcaddress, @tcphone, @tncompanycode, @tnactive, @tccountry, @tcstate, @tccity, @tcpin, @tcremarks, @tcusrid, @tdupdatedate)
END;

CREATE PROCEDURE dev_spUpdateBranch @tnbranchcode int, @tcbranchname nvarchar(100), @tcaddress nvarchar(250), @tcphone nvarchar(50), @tccustid nvarchar(50),
@tdupdatedate datetime, @tcremarks nvarchar(250), @tccountry nvarchar(50), @tcstate nvarchar(50), @tccity nvarchar(50), @tcpin nvarchar(20), @tcusrid nvarchar(50)
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_Branch SET Branch_Name = @tcbranchname, Address = @tcaddress, Phone = @tcphone, Remarks = @tcremarks, Country = @tccountry,
State = @tcstate, City = @tccity, Pin = @tcpin, user_id = @tcusrid, updated_date = @tdupdatedate
WHERE Branch_Code = @tnbranchcode AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spDeleteBranch @tnbranchcode int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
DELETE FROM tbl_fa_Branch WHERE Branch_Code = @tnbranchcode AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetBranchforReport @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT Branch_Code, Branch_Name, Address, Phone, City, State, Country, Pin, Remarks FROM tbl_fa_Branch WHERE Customer_ID = @tccustid ORDER BY Branch_Name
END;

CREATE PROCEDURE dev_spGetDivision @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT division_id, division_name, Remarks, Customer_ID FROM tbl_fa_division WHERE Customer_ID = @tccustid ORDER BY division_id
END;

CREATE PROCEDURE dev_spGetAutoDivisionId @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(division_id), 0) + 1 AS division_id FROM tbl_fa_division WHERE Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spInsertDivision @tndivisionid int, @tcdivisionname nvarchar(100), @tcuserid nvarchar(50), @tdupdatedate datetime,
@tccustid nvarchar(50), @tcremarks nvarchar(250)
AS BEGIN SET NOCOUNT ON
INSERT INTO tbl_fa_division (division_id, Customer_ID, division_name, Remarks, user_id, updated_date)
VALUES (@tndivisionid, @tccustid, @tcdivisionname, @tcremarks, @tcuserid, @tdupdatedate)
END;

CREATE PROCEDURE dev_spUpdateDivision @tndivisionid int, @tcdivisionname nvarchar(100), @tcuserid nvarchar(50), @tdupdatedate datetime,
@tccustid nvarchar(50), @tcremarks nvarchar(250)
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_division SET division_name = @tcdivisionname, Remarks = @tcremarks, user_id = @tcuserid, updated_date = @tdupdatedate
WHERE division_id = @tndivisionid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spDeleteDivision @tndivisionid int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
DELETE FROM tbl_fa_division WHERE division_id = @tndivisionid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetassetWithDivision @tnDivid int
AS BEGIN SET NOCOUNT ON
SELECT asset_code, asset_name FROM tbl_fa_asset WHERE division_id = @tnDivid
END;

CREATE PROCEDURE dev_spGetDivisionforReport @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT division_id, division_name, Remarks FROM tbl_fa_division WHERE Customer_ID = @tccustid ORDER BY division_name
END;

CREATE PROCEDURE dev_spGetDepartment @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT department_id, department_name, Remarks, Customer_ID FROM tbl_fa_department WHERE Customer_ID = @tccustid ORDER BY department_id
END;

CREATE PROCEDURE dev_spGetAutoDepartmentId @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(department_id), 0) + 1 AS department_id FROM tbl_fa_department WHERE Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spInsertDepartment @tndeptid int, @tcdeptnname nvarchar(100), @tcuserid nvarchar(50), @tdupdatedate datetime,
@tccustid nvarchar(50), @tcremarks nvarchar(250)
AS BEGIN SET NOCOUNT ON
INSERT INTO tbl_fa_department (department_id, Customer_ID, department_name, Remarks, user_id, updated_date)
VALUES (@tndeptid, @tccustid, @tcdeptnname, @tcremarks, @tcuserid, @tdupdatedate)
END;

CREATE PROCEDURE dev_spUpdateDepartment @tndeptid int, @tcdeptname nvarchar(100), @tcuserid nvarchar(50), @tdupdatedate datetime,
@tccustid nvarchar(50), @tcremarks nvarchar(250)
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_department SET department_name = @tcdeptname, Remarks = @tcremarks, user_id = @tcuserid, updated_date = @tdupdatedate
WHERE department_id = @tndeptid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spDeleteDepartment @tndeptd int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
DELETE FROM tbl_fa_department WHERE department_id = @tndeptd AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetassetWithDepartment @tndeptid int
AS BEGIN SET NOCOUNT ON
SELECT asset_code, asset_name FROM tbl_fa_asset WHERE dept_id = @tndeptid
END;

CREATE PROCEDURE dev_spGetCustodianWithDepartment @tndeptid int
AS BEGIN SET NOCOUNT ON
SELECT custodian_id, custodian_name FROM tbl_fa_custodian WHERE dept_id = @tndeptid
END;

CREATE PROCEDURE dev_spGetDepartmentforReport @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT department_id, department_name, Remarks FROM tbl_fa_department WHERE Customer_ID = @tccustid ORDER BY department_name
END;

CREATE PROCEDURE dev_spGetBuilding @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT building_id, building_name, Remarks, Customer_ID FROM tbl_fa_building WHERE Customer_ID = @tccustid ORDER BY building_id
END;

CREATE PROCEDURE dev_spGetAutoBuildingId @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(building_id), 0) + 1 AS building_id FROM tbl_fa_building WHERE Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spInsertBuilding @tnbuildingd int, @tcbuildingname nvarchar(100), @tcuserid nvarchar(50), @tdupdatedate datetime,
@tccustid nvarchar(50), @tcremarks nvarchar(250)
AS BEGIN SET NOCOUNT ON
INSERT INTO tbl_fa_building (building_id, Customer_ID, building_name, Remarks, user_id, updated_date)
VALUES (@tnbuildingd, @tccustid, @tcbuildingname, @tcremarks, @tcuserid, @tdupdatedate)
END;

CREATE PROCEDURE dev_spUpdateBuilding @tnbuildingid int, @tcbuildingame nvarchar(100), @tcuserid nvarchar(50), @tdupdatedate datetime,
@tccustid nvarchar(50), @tcremarks nvarchar(250)
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_building SET building_name = @tcbuildingame, Remarks = @tcremarks, user_id = @tcuserid, updated_date = @tdupdatedate
WHERE building_id = @tnbuildingid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spDeleteBuilding @tnbuildid int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
DELETE FROM tbl_fa_building WHERE building_id = @tnbuildid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetassetWithBuilding @tnBuildid int
AS BEGIN SET NOCOUNT ON
SELECT asset_code, asset_name FROM tbl_fa_asset WHERE building_id = @tnBuildid
END;

CREATE PROCEDURE dev_spGetRoomWithBuilding @tnbuildid int
AS BEGIN SET NOCOUNT ON
SELECT room_id, room_name FROM tbl_fa_room WHERE building_id = @tnbuildid
END;

CREATE PROCEDURE dev_spGetBuildingforReport @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT building_id, building_name, Remarks FROM tbl_fa_building WHERE Customer_ID = @tccustid ORDER BY building_name
END;

CREATE PROCEDURE dev_spGetRoom @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT r.room_id, r.room_name, r.building_id, b.building_name, r.Remarks, r.Customer_ID FROM tbl_fa_room r
LEFT JOIN tbl_fa_building b ON b.building_id = r.building_id AND b.Customer_ID = r.Customer_ID
WHERE r.Customer_ID = @tccustid ORDER BY r.room_id
END;

CREATE PROCEDURE dev_spGetAutoRoomId @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(room_id), 0) + 1 AS room_id FROM tbl_fa_room WHERE Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spInsertRoom @tnbuildingid int, @tnroomid int, @tcroomname nvarchar(100), @tcremarks nvarchar(250), @tcuserid nvarchar(50),
@tdupdatedate datetime, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
INSERT INTO tbl_fa_room (room_id, Customer_ID, room_name, building_id, Remarks, user_id, updated_date)
VALUES (@tnroomid, @tccustid, @tcroomname, @tnbuildingid, @tcremarks, @tcuserid, @tdupdatedate)
END;

CREATE PROCEDURE dev_spUpdateRoom @tnbuildingid int, @tnroomid int, @tcroomname nvarchar(100), @tcremarks nvarchar(250), @tcuserid nvarchar(50),
@tdupdatedate datetime, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_room SET room_name = @tcroomname, building_id = @tnbuildingid, Remarks = @tcremarks, user_id = @tcuserid, updated_date = @tdupdatedate
WHERE room_id = @tnroomid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spDeleteRoom @tnroomid int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
DELETE FROM tbl_fa_room WHERE room_id = @tnroomid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetassetWithRoom @tnRoomid int
AS BEGIN SET NOCOUNT ON
SELECT asset_code, asset_name FROM tbl_fa_asset WHERE room_id = @tnRoomid
END;

CREATE PROCEDURE dev_spGetRoomforReport @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT r.room_id, r.room_name, b.building_name, r.Remarks FROM tbl_fa_room r
LEFT JOIN tbl_fa_building b ON b.building_id = r.building_id AND b.Customer_ID = r.Customer_ID
WHERE r.Customer_ID = @tccustid ORDER BY r.room_name
END;

CREATE PROCEDURE dev_spGetCustodian @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT c.custodian_id, c.custodian_name, c.Short_Name, c.dept_id, d.department_name, c.Salutation, c.Contact_number, c.Email, c.Remarks, c.Customer_ID
FROM tbl_fa_custodian c LEFT JOIN tbl_fa_department d ON d.department_id = c.dept_id AND d.Customer_ID = c.Customer_ID
WHERE c.Customer_ID = @tccustid ORDER BY c.custodian_id
END;

CREATE PROCEDURE dev_spGetAutoCustodianId @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(custodian_id), 0) + 1 AS custodian_id FROM tbl_fa_custodian WHERE Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spInsertCustodian @tncustodianid int, @tcshortname nvarchar(50), @tccustodinanname nvarchar(100), @tndeptid int, @tcuserid nvarchar(50),
@tdupdatedate datetime, @tccustid nvarchar(50), @tcremarks nvarchar(250), @tcSalutation nvarchar(20), @tccontact nvarchar(50), @tcemail nvarchar(100)
AS BEGIN SET NOCOUNT ON
INSERT INTO tbl_fa_custodian (custodian_id, Customer_ID, Short_Name, custodian_name, dept_id, Salutation, Contact_number, Email, Remarks, user_id, updated_date)
VALUES (@tncustodianid, @tccustid, @tcshortname, @tccustodinanname, @tndeptid, @tcSalutation, @tccontact, @tcemail, @tcremarks, @tcuserid, @tdupdatedate)
END;

CREATE PROCEDURE dev_spUpdateCustodian @tncustodianid int, @tcshortname nvarchar(50), @tccustodinanname nvarchar(100), @tndeptid int, @tcuserid nvarchar(50),
@tdupdatedate datetime, @tccustid nvarchar(50), @tcremarks nvarchar(250), @tcSalutation nvarchar(20), @tccontact nvarchar(50), @tcemail nvarchar(100)
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_custodian SET Short_Name = @tcshortname, custodian_name = @tccustodinanname, dept_id = @tndeptid, Salutation = @tcSalutation,
Contact_number = @tccontact, Email = @tcemail, Remarks = @tcremarks, user_id = @tcuserid, updated_date = @tdupdatedate
WHERE custodian_id = @tncustodianid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spDeleteCustodian @tncustodianid int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
DELETE FROM tbl_fa_custodian WHERE custodian_id = @tncustodianid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetassetWithCustodian @tncustodianid int
AS BEGIN SET NOCOUNT ON
SELECT asset_code, asset_name FROM tbl_fa_asset WHERE custodian_id = @tncustodianid
END;

CREATE PROCEDURE dev_spGetCustodianforReport @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT c.custodian_id, c.Short_Name, c.Salutation, c.custodian_name, d.department_name, c.Contact_number, c.Email, c.Remarks
FROM tbl_fa_custodian c LEFT JOIN tbl_fa_department d ON d.department_id = c.dept_id AND d.Customer_ID = c.Customer_ID
WHERE c.Customer_ID = @tccustid ORDER BY c.custodian_name
END;

CREATE PROCEDURE dev_spGetVendor @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT vendor_id, vendor_name, address1, City, Phone, email, Country, Pin, Service_Phone, webaddress, State, Sales_Contact, Service_Contact,
Remarks, Customer_ID FROM tbl_fa_vendor WHERE Customer_ID = @tccustid ORDER BY vendor_id
END;

CREATE PROCEDURE dev_spGetAutoVendorId @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(vendor_id), 0) + 1 AS vendor_id FROM tbl_fa_vendor WHERE Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spInsertVendor @tnvendorid int, @tcvendorname nvarchar(100), @tcaddress nvarchar(250), @tccity nvarchar(50), @tcphone nvarchar(50),
@tcemail nvarchar(100), @tcuserid nvarchar(50), @tdupdatedate datetime, @tccustid nvarchar(50), @tcremarks nvarchar(250), @tccountry nvarchar(50),
@tcpin nvarchar(20), @tcservicephno nvarchar(50), @tcwebaddrs nvarchar(100), @tcstate nvarchar(50), @tcsalescontactname nvarchar(100), @tcservicecontname nvarchar(100)
AS BEGIN SET NOCOUNT ON
INSERT INTO tbl_fa_vendor (vendor_id, Customer_ID, vendor_name, address1, City, Phone, email, Country, Pin, Service_Phone, webaddress, State,
Sales_Contact, Service_Contact, Remarks, user_id, updated_date)
VALUES (@tnvendorid, @tccustid, @tcvendorname, @tcaddress, @tccity, @tcphone, @tcemail, @tccountry, @tcpin, @tcservicephno, @tcwebaddrs, @tcstate,
@tcsalescontactname, @tcservicecontname, @tcremarks, @tcuserid, @tdupdatedate)
END;

CREATE PROCEDURE dev_spUpdateVendor @tnvendorid int, @tcvendorname nvarchar(100), @tcaddress nvarchar(250), @tccity nvarchar(50), @tcphone nvarchar(50),
@tcemail nvarchar(100), @tcuserid nvarchar(50), @tdupdatedate datetime, @tccustid nvarchar(50), @tcremarks nvarchar(250), @tccountry nvarchar(50),
@tcpin nvarchar(20), @tcservicephno nvarchar(50), @tcwebaddrs nvarchar(100), @tcstate nvarchar(50), @tcsalescontactname nvarchar(100), @tcservicecontname nvarchar(100)
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_vendor SET vendor_name = @tcvendorname, address1 = @tcaddress, City = @tccity, Phone = @tcphone, email = @tcemail, Country = @tccountry,
Pin = @tcpin, Service_Phone = @tcservicephno, webaddress = @tcwebaddrs, State = @tcstate, Sales_Contact = @tcsalescontactname,
Service_Contact = @tcservicecontname, Remarks = @tcremarks, user_id = @tcuserid, updated_date = @tdupdatedate
WHERE vendor_id = @tnvendorid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spDeleteVendor @tnvendorid int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
DELETE FROM tbl_fa_vendor WHERE vendor_id = @tnvendorid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetassetWithVendor @tnVendorid int
AS BEGIN SET NOCOUNT ON
SELECT asset_code, asset_name FROM tbl_fa_asset WHERE vendor_id = @tnVendorid
UNION SELECT a.asset_code, a.asset_name FROM tbl_fa_insurance i JOIN tbl_fa_asset a ON a.asset_code = i.asset_code WHERE i.Insurance_agency = @tnVendorid
END;

CREATE PROCEDURE dev_spGetVendorforReport @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT vendor_id, vendor_name, address1, City, State, Country, Pin, Phone, email, webaddress, Sales_Contact, Service_Contact, Service_Phone, Remarks
FROM tbl_fa_vendor WHERE Customer_ID = @tccustid ORDER BY vendor_name
END;

CREATE PROCEDURE dev_spGetStatus @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT status_id, Status_name, Remarks, Customer_ID FROM tbl_fa_status WHERE Customer_ID = @tccustid ORDER BY status_id
END;

CREATE PROCEDURE dev_spGetAutoStatusId
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(status_id), 0) + 1 AS status_id FROM tbl_fa_status
END;

CREATE PROCEDURE dev_spInsertStatus @tnstatusid int, @tcstatusname nvarchar(100), @tcuserid nvarchar(50), @tdupdatedate datetime,
@tccustid nvarchar(50), @tcremarks nvarchar(250)
AS BEGIN SET NOCOUNT ON
INSERT INTO tbl_fa_status (status_id, Customer_ID, Status_name, Remarks, user_id, updated_date)
VALUES (@tnstatusid, @tccustid, @tcstatusname, @tcremarks, @tcuserid, @tdupdatedate)
END;

CREATE PROCEDURE dev_spUpdateStatus @tnstatusid int, @tcstatusname nvarchar(100), @tcuserid nvarchar(50), @tdupdatedate datetime,
@tccustid nvarchar(50), @tcremarks nvarchar(250)
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_status SET Status_name = @tcstatusname, Remarks = @tcremarks, user_id = @tcuserid, updated_date = @tdupdatedate
WHERE status_id = @tnstatusid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spDeleteStatus @tnstatusid int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
DELETE FROM tbl_fa_status WHERE status_id = @tnstatusid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetassetWithStatus @tnstatid int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT COUNT(*) AS asset_count FROM tbl_fa_asset WHERE Status = @tnstatid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetAssetStatus @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT status_id, Status_name FROM tbl_fa_status WHERE Customer_ID = @tccustid ORDER BY status_id
END;

CREATE PROCEDURE dev_spGetStatusId @tcstatusname nvarchar(100), @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT status_id FROM tbl_fa_status WHERE Status_name = @tcstatusname AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetAssetcategory @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT category_id, category_name, depreciation, IT_DEpreciation, category_type, Abbreviation, category_code, Salvage_Type, Salvage_Value,
Remarks, Customer_ID FROM tbl_fa_asset_category WHERE Customer_ID = @tccustid ORDER BY category_id
END;

CREATE PROCEDURE dev_spGetAutoAssetCatId
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(category_id), 0) + 1 AS category_id FROM tbl_fa_asset_category
END;

CREATE PROCEDURE dev_spInsertAssetcategory @tncatid int, @tccatname nvarchar(100), @tndepreciation float, @tcuserid nvarchar(50), @tdupdatedate datetime,
@tccustmerid nvarchar(50), @tcremarks nvarchar(250), @tccategorytype nvarchar(50), @tcabbr nvarchar(10), @tccatcode nvarchar(50),
@Salvage_Type int, @Salvage_Value float
AS BEGIN SET NOCOUNT ON
INSERT INTO tbl_fa_asset_category (category_id, Customer_ID, category_name, depreciation, category_type, Abbreviation, category_code,
Salvage_Type, Salvage_Value, Remarks, user_id, updated_date)
VALUES (@tncatid, @tccustmerid, @tccatname, @tndepreciation, @tccategorytype, @tcabbr, @tccatcode, @Salvage_Type, @Salvage_Value,
@tcremarks, @tcuserid, @tdupdatedate)
END;

CREATE PROCEDURE dev_spUpdateAssetcategory @tncatid int, @tccatname nvarchar(100), @tndepreciation float, @tcuserid nvarchar(50), @tdupdatedate datetime,
@tccustmerid nvarchar(50), @tcremarks nvarchar(250), @tccategorytype nvarchar(50), @tcabbr nvarchar(10), @tccatcode nvarchar(50),
@Salvage_Type int, @Salvage_Value float
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_asset_category SET category_name = @tccatname, depreciation = @tndepreciation, category_type = @tccategorytype,
Abbreviation = @tcabbr, category_code = @tccatcode, Salvage_Type = @Salvage_Type, Salvage_Value = @Salvage_Value, Remarks = @tcremarks,
user_id = @tcuserid, updated_date = @tdupdatedate WHERE category_id = @tncatid AND Customer_ID = @tccustmerid
END;

CREATE PROCEDURE dev_spDeleteAssetcategory @tncatid int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
DELETE FROM tbl_fa_asset_category WHERE category_id = @tncatid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetassetWithCategory @tnCatid int
AS BEGIN SET NOCOUNT ON
SELECT asset_code, asset_name FROM tbl_fa_asset WHERE asset_cat_id = @tnCatid
END;

CREATE PROCEDURE dev_spGetAbbreviationByCtid @tncatid int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(Abbreviation, '') AS Abbreviation FROM tbl_fa_asset_category WHERE category_id = @tncatid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetMaincatBySubcatid @tccustid nvarchar(50), @tncatid int
AS BEGIN SET NOCOUNT ON
SELECT SubCategory_ID, SubCategory_Name, category_id FROM tbl_fa_SubCategory WHERE category_id = @tncatid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetcategoryforReport @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT category_id, category_name, Abbreviation, category_code, category_type, depreciation, IT_DEpreciation, Remarks
FROM tbl_fa_asset_category WHERE Customer_ID = @tccustid ORDER BY category_name
END;

CREATE PROCEDURE dev_spGetAssetDepreciation @tncatid int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT category_id, depreciation, IT_DEpreciation, category_type, Salvage_Type, Salvage_Value FROM tbl_fa_asset_category
WHERE category_id = @tncatid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetAssetSubcategory @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT SubCategory_ID, SubCategory_Name, category_id FROM tbl_fa_SubCategory WHERE Customer_ID = @tccustid ORDER BY SubCategory_ID
END;

CREATE PROCEDURE dev_spGetAssetsubcategory1 @tccustid nvarchar(50), @tncatid int
AS BEGIN SET NOCOUNT ON
SELECT SubCategory_ID, SubCategory_Name, category_id FROM tbl_fa_SubCategory WHERE Customer_ID = @tccustid AND category_id = @tncatid ORDER BY SubCategory_ID
END;

CREATE PROCEDURE dev_spGetSubcategoryforReport @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT s.SubCategory_ID, s.SubCategory_Name, c.category_name, s.Remarks FROM tbl_fa_SubCategory s
LEFT JOIN tbl_fa_asset_category c ON c.category_id = s.category_id AND c.Customer_ID = s.Customer_ID
WHERE s.Customer_ID = @tccustid ORDER BY s.SubCategory_Name
END;

CREATE PROCEDURE dev_spGetAssetSubSubcategory @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT t.Sub_SubCategory_ID, t.Sub_SubCategory_Name, t.SubCategory_ID, s.SubCategory_Name, t.Remarks FROM tbl_fa_Sub_SubCategory t
LEFT JOIN tbl_fa_SubCategory s ON s.SubCategory_ID = t.SubCategory_ID AND s.Customer_ID = t.Customer_ID
WHERE t.Customer_ID = @tccustid ORDER BY t.Sub_SubCategory_ID
END;

CREATE PROCEDURE dev_spGetAssetsubSubcategory1 @tccustid nvarchar(50), @tnsubcatid int
AS BEGIN SET NOCOUNT ON
SELECT Sub_SubCategory_ID, Sub_SubCategory_Name, SubCategory_ID, Remarks FROM tbl_fa_Sub_SubCategory
WHERE Customer_ID = @tccustid AND SubCategory_ID = @tnsubcatid ORDER BY Sub_SubCategory_ID
END;

CREATE PROCEDURE dev_spGetAutoAssetSubSubCatId
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(Sub_SubCategory_ID), 0) + 1 AS Sub_SubCategory_ID FROM tbl_fa_Sub_SubCategory
END;

CREATE PROCEDURE dev_spInsertAssetSubSubcategory @tnsubsubcatid int, @tcsubsucatname nvarchar(100), @tcuserid nvarchar(50), @tnupdatedate datetime,
@tccustid nvarchar(50), @tcremarks nvarchar(250), @tnsubcatid int
AS BEGIN SET NOCOUNT ON
INSERT INTO tbl_fa_Sub_SubCategory (Sub_SubCategory_ID, Customer_ID, Sub_SubCategory_Name, SubCategory_ID, Remarks, user_id, updated_date)
VALUES (@tnsubsubcatid, @tccustid, @tcsubsucatname, @tnsubcatid, @tcremarks, @tcuserid, @tnupdatedate)
END;

CREATE PROCEDURE dev_spUpdateAssetSubSubcategory @tnsubsubcatid int, @tcsubsucatname nvarchar(100), @tcuserid nvarchar(50), @tnupdatedate datetime,
@tccustid nvarchar(50), @tcremarks nvarchar(250), @tnsubcatid int
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_Sub_SubCategory SET Sub_SubCategory_Name = @tcsubsucatname, SubCategory_ID = @tnsubcatid, Remarks = @tcremarks,
user_id = @tcuserid, updated_date = @tnupdatedate WHERE Sub_SubCategory_ID = @tnsubsubcatid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spDeleteAssetSubSubcategory @tnsubsubcatid int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
DELETE FROM tbl_fa_Sub_SubCategory WHERE Sub_SubCategory_ID = @tnsubsubcatid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetassetWithSubSubCategoryId @tnSubsubCatid int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT asset_code, asset_name FROM tbl_fa_asset WHERE Sub_SubCategory_ID = @tnSubsubCatid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetassetSubCategoryName @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT SubCategory_ID, SubCategory_Name FROM tbl_fa_SubCategory WHERE Customer_ID = @tccustid ORDER BY SubCategory_Name
END;

CREATE PROCEDURE dev_spGetAssetSubSubcategory4 @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT f.Sub_SubCategory4_ID, f.Sub_SubCategory4_Name, f.Sub_SubCategory_ID, t.Sub_SubCategory_Name, f.Remarks FROM tbl_fa_Sub_SubCategory4 f
LEFT JOIN tbl_fa_Sub_SubCategory t ON t.Sub_SubCategory_ID = f.Sub_SubCategory_ID AND t.Customer_ID = f.Customer_ID
WHERE f.Customer_ID = @tccustid ORDER BY f.Sub_SubCategory4_ID
END;

CREATE PROCEDURE dev_spGetcategory4 @tccustid nvarchar(50), @tnsubcatid int
AS BEGIN SET NOCOUNT ON
SELECT Sub_SubCategory4_ID, Sub_SubCategory4_Name, Sub_SubCategory_ID, Remarks FROM tbl_fa_Sub_SubCategory4
WHERE Customer_ID = @tccustid AND Sub_SubCategory_ID = @tnsubcatid ORDER BY Sub_SubCategory4_ID
END;

CREATE PROCEDURE dev_spGetAutoAssetSubSubCatId4
AS BEGIN SET NOCOUNT ON
SELECT ISNULL(MAX(Sub_SubCategory4_ID), 0) + 1 AS Sub_SubCategory4_ID FROM tbl_fa_Sub_SubCategory4
END;

CREATE PROCEDURE dev_spInsertAssetSubSubcategory4 @tnsubsubcatid int, @tcsubsucatname nvarchar(100), @tcuserid nvarchar(50), @tnupdatedate datetime,
@tccustid nvarchar(50), @tcremarks nvarchar(250), @tnsubcatid int
AS BEGIN SET NOCOUNT ON
INSERT INTO tbl_fa_Sub_SubCategory4 (Sub_SubCategory4_ID, Customer_ID, Sub_SubCategory4_Name, Sub_SubCategory_ID, Remarks, user_id, updated_date)
VALUES (@tnsubsubcatid, @tccustid, @tcsubsucatname, @tnsubcatid, @tcremarks, @tcuserid, @tnupdatedate)
END;

CREATE PROCEDURE dev_spUpdateAssetSubSubcategory4 @tnsubsubcatid int, @tcsubsucatname nvarchar(100), @tcuserid nvarchar(50), @tnupdatedate datetime,
@tccustid nvarchar(50), @tcremarks nvarchar(250), @tnsubcatid int
AS BEGIN SET NOCOUNT ON
UPDATE tbl_fa_Sub_SubCategory4 SET Sub_SubCategory4_Name = @tcsubsucatname, Sub_SubCategory_ID = @tnsubcatid, Remarks = @tcremarks,
user_id = @tcuserid, updated_date = @tnupdatedate WHERE Sub_SubCategory4_ID = @tnsubsubcatid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spDeleteAssetSubSubcategory4 @tnsubsubcatid int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
DELETE FROM tbl_fa_Sub_SubCategory4 WHERE Sub_SubCategory4_ID = @tnsubsubcatid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetassetWithSubSubCategoryId4 @tnSubsubCatid int, @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT asset_code, asset_name FROM tbl_fa_asset WHERE Cat4 = @tnSubsubCatid AND Customer_ID = @tccustid
END;

CREATE PROCEDURE dev_spGetassetSubCategoryName4 @tccustid nvarchar(50)
AS BEGIN SET NOCOUNT ON
SELECT Sub_SubCategory_ID, Sub_SubCategory_Name FROM tbl_fa_Sub_SubCategory WHERE Customer_ID = @tccustid ORDER BY Sub_SubCategory_Name
END;
