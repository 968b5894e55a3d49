CREATE TABLE FASETUP (
Customer_ID varchar(50) NOT NULL PRIMARY KEY,
Customer_Name nvarchar(100) NULL,
Start_Date datetime NULL,
NoofRecords int NULL);

CREATE TABLE tbl_Company (
Company_Code int NOT NULL,
Customer_ID varchar(50) NOT NULL,
Company_Name nvarchar(100) NULL,
Address nvarchar(250) NULL,
Zip nvarchar(20) NULL,
Phone nvarchar(50) NULL,
City nvarchar(50) NULL,
State nvarchar(50) NULL,
Country nvarchar(50) NULL,
Email nvarchar(100) NULL,
Web nvarchar(100) NULL,
Fax nvarchar(50) NULL,
Active int NOT NULL DEFAULT 1,
AutoGenerateBarcode int NOT NULL DEFAULT 1,
Currency nvarchar(10) NULL,
Bcdprefix nvarchar(10) NULL,
Remarks nvarchar(250) NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL,
PRIMARY KEY (Company_Code, Customer_ID));

CREATE TABLE tbl_User_CompanyDetails (
login_id nvarchar(50) NOT NULL,
Company_Code int NOT NULL,
Customer_ID varchar(50) NOT NULL,
DefaultCompany int NOT NULL DEFAULT 0,
PRIMARY KEY (login_id, Company_Code, Customer_ID));

CREATE TABLE tbl_fa_user (
login_id nvarchar(50) NOT NULL,
Customer_ID varchar(50) NOT NULL,
user_code int NULL,
user_name nvarchar(100) NULL,
pwd nvarchar(100) NULL,
req_change nvarchar(10) NULL,
dept_id int NULL,
validity nvarchar(50) NULL,
Admin int NOT NULL DEFAULT 0,
role_id int NULL,
email nvarchar(100) NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL,
PRIMARY KEY (login_id, Customer_ID));

CREATE TABLE tbl_fa_user_theme (
login_id nvarchar(50) NOT NULL,
Customer_ID varchar(50) NOT NULL,
Themename nvarchar(100) NULL,
PRIMARY KEY (login_id, Customer_ID));

CREATE TABLE tbl_fa_log (
LOG_DATE datetime NULL,
LOGIN_ID nvarchar(50) NULL,
LOG_ACTION nvarchar(500) NULL,
Customer_ID varchar(50) NULL);

CREATE TABLE tbl_fa_role (
role_id int NOT NULL PRIMARY KEY,
role_name nvarchar(50) NULL,
AllowDelete int NOT NULL DEFAULT 0,
AllowMaint int NOT NULL DEFAULT 0,
Customer_ID varchar(50) NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL);

CREATE TABLE dev_tbl_fa_menu (
MENUID int NOT NULL PRIMARY KEY,
PARENTID int NULL,
DESCRIPTION nvarchar(100) NULL,
MENUIMAGE varbinary(max) NULL,
Master int NULL,
FormUrl nvarchar(200) NULL,
MenuImageName nvarchar(100) NULL);

CREATE TABLE tbl_fa_roleMenu (
ROLE_ID int NOT NULL,
MENUID int NOT NULL,
AllowMaint int NOT NULL DEFAULT 0,
AllowDelete int NOT NULL DEFAULT 0,
PRIMARY KEY (ROLE_ID, MENUID));

CREATE TABLE dev_tbl_Label (
LabelId int NOT NULL PRIMARY KEY,
LabelName nvarchar(50) NULL);

CREATE TABLE tbl_Parameter (
Customer_ID varchar(50) NOT NULL PRIMARY KEY,
CodeGenAuto int NOT NULL DEFAULT 1,
CGA_Company int NOT NULL DEFAULT 0,
CGA_Company_Digits int NOT NULL DEFAULT 0,
CGA_Category int NOT NULL DEFAULT 0,
CGA_Category_Digits int NOT NULL DEFAULT 0,
CGA_Category_Abbr int NOT NULL DEFAULT 0,
CGA_Sequence int NOT NULL DEFAULT 1,
CGA_Sequence_Digits int NOT NULL DEFAULT 6,
Default_Currency nvarchar(10) NULL DEFAULT 'INR',
Accounting_period_end datetime NOT NULL DEFAULT '20250331',
Depreciation_Type int NOT NULL DEFAULT 1,
Ctg_Desc nvarchar(50) NULL DEFAULT 'Major Category',
Sub_Ctg_Desc nvarchar(50) NULL DEFAULT 'Minor Category',
Sub_Sub_Ctg_Desc nvarchar(50) NULL DEFAULT 'Category 3',
cat4_descr nvarchar(50) NULL DEFAULT 'Category 4',
Sub_Sub_Ctg int NOT NULL DEFAULT 0,
cat4_flag int NOT NULL DEFAULT 0,
cat2_link int NOT NULL DEFAULT 0,
cat3_link int NOT NULL DEFAULT 0,
cat4_link int NOT NULL DEFAULT 0,
editmaster int NOT NULL DEFAULT 1,
Depr_Calculation int NOT NULL DEFAULT 0,
Ex_Mnth_Purchase int NOT NULL DEFAULT 0,
Ex_Mnth_Sale int NOT NULL DEFAULT 0,
Udf01_Name nvarchar(50) NULL,
Udf02_Name nvarchar(50) NULL,
Udf03_Name nvarchar(50) NULL,
Udf04_Name nvarchar(50) NULL,
Udf05_Name nvarchar(50) NULL,
Udf06_Name nvarchar(50) NULL,
Udf07_Name nvarchar(50) NULL,
Udf08_Name nvarchar(50) NULL,
Udf09_Name nvarchar(50) NULL,
Udf10_Name nvarchar(50) NULL,
Udf11_Name nvarchar(50) NULL,
Udf12_Name nvarchar(50) NULL,
udf01_type int NOT NULL DEFAULT 0,
udf02_type int NOT NULL DEFAULT 0,
udf03_type int NOT NULL DEFAULT 0,
udf04_type int NOT NULL DEFAULT 0,
udf05_type int NOT NULL DEFAULT 0,
udf06_type int NOT NULL DEFAULT 0,
udf07_type int NOT NULL DEFAULT 0,
udf08_type int NOT NULL DEFAULT 0,
udf09_type int NOT NULL DEFAULT 0,
udf10_type int NOT NULL DEFAULT 0,
udf11_type int NOT NULL DEFAULT 0,
udf12_type int NOT NULL DEFAULT 0);

CREATE TABLE tbl_Master_Name (
Customer_ID varchar(50) NOT NULL PRIMARY KEY,
Br_Name nvarchar(50) NULL,
Div_Name nvarchar(50) NULL,
Dept_Name nvarchar(50) NULL,
Build_Name nvarchar(50) NULL,
Room_Name nvarchar(50) NULL);

CREATE TABLE tbl_Currency (
Currency_Code nvarchar(10) NOT NULL,
Customer_ID varchar(50) NOT NULL,
Currency_Name nvarchar(50) NULL,
Currency_dec int NOT NULL DEFAULT 2,
Currency_Rate float NOT NULL DEFAULT 1,
user_id nvarchar(50) NULL,
updated_date datetime NULL,
PRIMARY KEY (Currency_Code, Customer_ID));

CREATE TABLE tbl_fa_asset_grid (
Customer_Id varchar(50) NOT NULL PRIMARY KEY,
asset_code int NOT NULL DEFAULT 1,
asset_name int NOT NULL DEFAULT 1,
category_name int NOT NULL DEFAULT 1,
SubCategory_Name int NOT NULL DEFAULT 1,
Branch_Name int NOT NULL DEFAULT 1,
division_name int NOT NULL DEFAULT 1,
department_name int NOT NULL DEFAULT 1,
building_name int NOT NULL DEFAULT 1,
room_name int NOT NULL DEFAULT 1,
custodian_name int NOT NULL DEFAULT 1,
vendor_name int NOT NULL DEFAULT 1,
purchase_date int NOT NULL DEFAULT 1,
purchase_value int NOT NULL DEFAULT 1,
purchase_value_fc int NOT NULL DEFAULT 1,
f_currency int NOT NULL DEFAULT 1,
serial_no int NOT NULL DEFAULT 1,
model int NOT NULL DEFAULT 1,
make int NOT NULL DEFAULT 1,
Manufacturer int NOT NULL DEFAULT 1,
Status_name int NOT NULL DEFAULT 1,
project int NOT NULL DEFAULT 1,
warranty int NOT NULL DEFAULT 1,
warranty_date int NOT NULL DEFAULT 1,
Exp_Req int NOT NULL DEFAULT 1,
sub_asset int NOT NULL DEFAULT 1,
RFID int NOT NULL DEFAULT 1,
Udf01 int NOT NULL DEFAULT 1,
Udf02 int NOT NULL DEFAULT 1,
Udf03 int NOT NULL DEFAULT 1,
Udf04 int NOT NULL DEFAULT 1,
Udf05 int NOT NULL DEFAULT 1,
Udf06 int NOT NULL DEFAULT 1,
Udf07 int NOT NULL DEFAULT 1,
Udf08 int NOT NULL DEFAULT 1,
Udf09 int NOT NULL DEFAULT 1,
Udf10 int NOT NULL DEFAULT 1,
Udf11 int NOT NULL DEFAULT 1,
Udf12 int NOT NULL DEFAULT 1,
Sub_SubCategory_Name int NOT NULL DEFAULT 1);

CREATE TABLE tbl_fa_Branch (
Branch_Code int NOT NULL,
Customer_ID varchar(50) NOT NULL,
Branch_Name nvarchar(100) NULL,
Address nvarchar(250) NULL,
Phone nvarchar(50) NULL,
Company_Code int NULL,
Active int NOT NULL DEFAULT 1,
Country nvarchar(50) NULL,
State nvarchar(50) NULL,
City nvarchar(50) NULL,
Pin nvarchar(20) NULL,
Remarks nvarchar(250) NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL,
PRIMARY KEY (Branch_Code, Customer_ID));

CREATE TABLE tbl_fa_division (
division_id int NOT NULL,
Customer_ID varchar(50) NOT NULL,
division_name nvarchar(100) NULL,
Remarks nvarchar(250) NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL,
PRIMARY KEY (division_id, Customer_ID));

CREATE TABLE tbl_fa_department (
department_id int NOT NULL,
Customer_ID varchar(50) NOT NULL,
department_name nvarchar(100) NULL,
Remarks nvarchar(250) NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL,
PRIMARY KEY (department_id, Customer_ID));

CREATE TABLE tbl_fa_building (
building_id int NOT NULL,
Customer_ID varchar(50) NOT NULL,
building_name nvarchar(100) NULL,
Remarks nvarchar(250) NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL,
PRIMARY KEY (building_id, Customer_ID));

CREATE TABLE tbl_fa_room (
room_id int NOT NULL,
Customer_ID varchar(50) NOT NULL,
room_name nvarchar(100) NULL,
building_id int NULL,
Remarks nvarchar(250) NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL,
PRIMARY KEY (room_id, Customer_ID));

CREATE TABLE tbl_fa_custodian (
custodian_id int NOT NULL,
Customer_ID varchar(50) NOT NULL,
Short_Name nvarchar(50) NULL,
custodian_name nvarchar(100) NULL,
dept_id int NULL,
Salutation nvarchar(20) NULL,
Contact_number nvarchar(50) NULL,
Email nvarchar(100) NULL,
Remarks nvarchar(250) NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL,
PRIMARY KEY (custodian_id, Customer_ID));

CREATE TABLE tbl_fa_vendor (
vendor_id int NOT NULL,
Customer_ID varchar(50) NOT NULL,
vendor_name nvarchar(100) NULL,
address1 nvarchar(250) NULL,
City nvarchar(50) NULL,
Phone nvarchar(50) NULL,
email nvarchar(100) NULL,
Country nvarchar(50) NULL,
Pin nvarchar(20) NULL,
Service_Phone nvarchar(50) NULL,
webaddress nvarchar(100) NULL,
State nvarchar(50) NULL,
Sales_Contact nvarchar(100) NULL,
Service_Contact nvarchar(100) NULL,
Remarks nvarchar(250) NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL,
PRIMARY KEY (vendor_id, Customer_ID));

CREATE TABLE tbl_fa_status (
status_id int NOT NULL,
Customer_ID varchar(50) NOT NULL,
Status_name nvarchar(100) NULL,
Remarks nvarchar(250) NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL,
PRIMARY KEY (status_id, Customer_ID));

CREATE TABLE tbl_fa_asset_category (
category_id int NOT NULL,
Customer_ID varchar(50) NOT NULL,
category_name nvarchar(100) NULL,
depreciation float NOT NULL DEFAULT 0,
IT_DEpreciation float NOT NULL DEFAULT 0,
category_type nvarchar(50) NULL,
Abbreviation nvarchar(10) NULL,
category_code nvarchar(50) NULL,
Salvage_Type int NOT NULL DEFAULT 0,
Salvage_Value float NOT NULL DEFAULT 0,
Remarks nvarchar(250) NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL,
PRIMARY KEY (category_id, Customer_ID));

CREATE TABLE tbl_fa_SubCategory (
SubCategory_ID int NOT NULL,
Customer_ID varchar(50) NOT NULL,
SubCategory_Name nvarchar(100) NULL,
category_id int NULL,
Remarks nvarchar(250) NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL,
PRIMARY KEY (SubCategory_ID, Customer_ID));

CREATE TABLE tbl_fa_Sub_SubCategory (
Sub_SubCategory_ID int NOT NULL,
Customer_ID varchar(50) NOT NULL,
Sub_SubCategory_Name nvarchar(100) NULL,
SubCategory_ID int NULL,
Remarks nvarchar(250) NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL,
PRIMARY KEY (Sub_SubCategory_ID, Customer_ID));

CREATE TABLE tbl_fa_Sub_SubCategory4 (
Sub_SubCategory4_ID int NOT NULL,
Customer_ID varchar(50) NOT NULL,
Sub_SubCategory4_Name nvarchar(100) NULL,
Sub_SubCategory_ID int NULL,
Remarks nvarchar(250) NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL,
PRIMARY KEY (Sub_SubCategory4_ID, Customer_ID));

CREATE TABLE tbl_fa_asset (
asset_code nvarchar(50) NOT NULL PRIMARY KEY,
asset_name nvarchar(200) NULL,
asset_cat_id int NULL,
asset_subcat_id int NULL,
asset_type nvarchar(1) NULL,
division_id int NULL,
dept_id int NULL,
building_id int NULL,
room_id int NULL,
vendor_id int NULL,
warranty float NULL,
warranty_date datetime NULL,
depreciation float NULL,
purchase_date datetime NULL,
purchase_value float NULL,
opening_value float NULL,
opening_value_as_of datetime NULL,
last_depreciated_date datetime NULL,
total_depreciated_amount float NULL,
current_book_value float NULL,
asset_status nvarchar(1) NULL,
sub_asset nvarchar(1) NOT NULL DEFAULT 'N',
custodian_id int NULL,
make nvarchar(100) NULL,
model nvarchar(100) NULL,
serial_no nvarchar(100) NULL,
service_due_date datetime NULL,
add_on_value float NULL,
remarks nvarchar(500) NULL,
project nvarchar(100) NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL,
TagCode nvarchar(50) NULL,
Customer_ID varchar(50) NOT NULL,
Company_ID int NULL,
Branch_ID int NULL,
Accessories nvarchar(200) NULL,
Manufacturer nvarchar(200) NULL,
Status int NULL,
Exp_Req int NULL,
Main_Asset_Code nvarchar(50) NULL,
RFID nvarchar(50) NULL,
ImageId int NULL,
Udf01 nvarchar(200) NULL,
Udf02 nvarchar(200) NULL,
Udf03 nvarchar(200) NULL,
Udf04 nvarchar(200) NULL,
Udf05 nvarchar(200) NULL,
Udf06 nvarchar(200) NULL,
Udf07 nvarchar(200) NULL,
Udf08 nvarchar(200) NULL,
Udf09 nvarchar(200) NULL,
Udf10 nvarchar(200) NULL,
Udf11 nvarchar(200) NULL,
Udf12 nvarchar(200) NULL,
Deleted int NOT NULL DEFAULT 0,
Sub_SubCategory_ID int NULL,
Cat4 int NULL,
Instalation_Date datetime NULL,
Purchase_Ref nvarchar(100) NULL,
f_currency nvarchar(10) NULL,
purchase_value_fc float NULL,
Life float NULL,
Sub_Asset_Code nvarchar(50) NULL);

CREATE TABLE tbl_fa_insurance (
Customer_ID varchar(50) NOT NULL,
asset_code nvarchar(50) NOT NULL,
Insurance_agency int NULL,
Valid_from datetime NULL,
Valid_To datetime NULL,
Insurance_amount float NULL,
Insured_Value float NULL,
renewal_req int NOT NULL DEFAULT 0);

CREATE TABLE tbl_fa_doc_gallery (
Doc_Id int NOT NULL,
Customer_ID varchar(50) NOT NULL,
Doc_Name nvarchar(200) NULL,
Path nvarchar(500) NULL,
type nvarchar(1) NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL,
PRIMARY KEY (Doc_Id, Customer_ID));

CREATE TABLE tbl_fa_asset_doc (
Doc_Id int NOT NULL,
asset_code nvarchar(50) NOT NULL,
Customer_ID varchar(50) NOT NULL,
PRIMARY KEY (Doc_Id, asset_code, Customer_ID));

CREATE TABLE tbl_fa_image (
ImageId int NOT NULL,
Customer_ID varchar(50) NOT NULL,
Image_Name nvarchar(200) NULL,
Picture varbinary(max) NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL,
PRIMARY KEY (ImageId, Customer_ID));

CREATE TABLE tbl_fa_checkinout (
Txn_Id varchar(10) NOT NULL,
Customer_ID varchar(50) NOT NULL,
Asset_Code nvarchar(50) NULL,
Txn_date datetime NULL,
Check_Status int NOT NULL DEFAULT 0,
Remark nvarchar(250) NULL,
Custodian_id int NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL,
PRIMARY KEY (Txn_Id, Customer_ID));

CREATE TABLE tbl_fa_grid_layout (
Menu_ID int NOT NULL PRIMARY KEY,
Layout_Name nvarchar(100) NULL,
Layout_Format nvarchar(max) NULL,
Parent_View_ID int NULL,
App_Type nvarchar(1) NULL,
Customer_ID varchar(50) NULL);

CREATE TABLE tbl_fa_printer_settings (
ID int NOT NULL,
Customer_ID varchar(50) NOT NULL,
Description nvarchar(200) NULL,
Format nvarchar(200) NULL,
Parameter nvarchar(500) NULL,
PrmID int NULL,
FormatPath nvarchar(500) NULL,
PRIMARY KEY (ID, Customer_ID));

CREATE TABLE tbl_fa_asset_txn (
Ref_No int NULL,
ID int NULL,
asset_code nvarchar(50) NULL,
txn_type nvarchar(1) NULL,
txn_date datetime NULL,
txn_amount float NULL,
remarks nvarchar(500) NULL,
Authorized_By nvarchar(50) NULL,
Approved int NOT NULL DEFAULT 0,
Approved_By nvarchar(50) NULL,
Approved_Date datetime NULL,
Currently_At nvarchar(50) NULL,
Currently_SlNo int NULL,
Approval_Status int NOT NULL DEFAULT 0,
Customer_ID varchar(50) NULL,
Company_ID int NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL);

CREATE TABLE tbl_fa_asset_trnsfr (
ID int NULL,
txn_ref nvarchar(10) NULL,
asset_code nvarchar(50) NULL,
txn_date datetime NULL,
division_id_fr int NULL,
dept_id_fr int NULL,
building_id_fr int NULL,
room_id_fr int NULL,
custodian_fr int NULL,
branch_fr int NULL,
division_id_to int NULL,
dept_id_to int NULL,
building_id_to int NULL,
room_id_to int NULL,
custodian_to int NULL,
branch_to int NULL,
remarks nvarchar(500) NULL,
returned nvarchar(1) NULL,
Authorized_By nvarchar(50) NULL,
Approved_By nvarchar(50) NULL,
Approved_Date datetime NULL,
Currently_At nvarchar(50) NULL,
Currently_SlNo int NULL,
Approval_Status int NOT NULL DEFAULT 0,
Customer_ID varchar(50) NULL,
Company_ID int NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL);

CREATE TABLE tbl_approval_history (
SlNo int NULL,
trans_type nvarchar(1) NULL,
trns_id int NULL,
Send_By nvarchar(50) NULL,
Send_To nvarchar(50) NULL,
Send_Date datetime NULL DEFAULT getdate(),
approval_status int NULL,
Remarks nvarchar(500) NULL,
Customer_ID varchar(50) NULL);

CREATE TABLE tbl_fa_stock_take (
stockbarcode nvarchar(50) NOT NULL,
Customer_ID varchar(50) NULL,
Company_ID int NULL,
Status int NULL,
row_status int NOT NULL DEFAULT 0,
DIV int NULL,
DEPT int NULL,
BLDG int NULL,
ROOM int NULL,
CUSTODIAN int NULL,
branch int NULL,
scan_user nvarchar(50) NULL,
scan_date datetime NULL);

CREATE TABLE tbl_fa_maintenance (
asset_code nvarchar(50) NOT NULL,
Service_Date datetime NULL,
Requested_By nvarchar(50) NULL,
vendor_id int NULL,
Contact nvarchar(100) NULL,
Tel nvarchar(50) NULL,
Fax nvarchar(50) NULL,
Remarks nvarchar(500) NULL,
Service_Type nvarchar(50) NULL,
Done_Date datetime NULL,
Service_Cost float NULL,
Customer_ID varchar(50) NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL);

CREATE TABLE tbl_fa_depreciation (
ID int NULL,
Ref_No int NULL,
asset_code nvarchar(50) NOT NULL,
depreciation_date datetime NULL,
yearstart datetime NULL,
yearend datetime NULL,
dep_type nvarchar(10) NULL,
depreciation_perc float NULL,
opening_value float NULL,
depreciation_amount float NULL,
closing_value float NULL,
Customer_ID varchar(50) NULL,
Company_ID int NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL);

CREATE TABLE tbl_fa_IT_Depreciation (
id int NULL,
yearid int NULL,
asset_code nvarchar(50) NOT NULL,
category_id int NULL,
depreciation_date datetime NULL,
yearstart datetime NULL,
yearend datetime NULL,
depreciation_perc float NULL,
opening_wdv float NULL,
additions_before float NULL,
additions_after float NULL,
deletions float NULL,
depreciation_amount float NULL,
closing_wdv float NULL,
Customer_ID varchar(50) NULL,
Company_ID int NULL,
user_id nvarchar(50) NULL,
updated_date datetime NULL);

CREATE VIEW TBL_FA_USER_ROLE AS
SELECT login_id AS LOGIN_ID, role_id AS ROLE_ID FROM tbl_fa_user;

CREATE VIEW dev_VWASSETS AS
SELECT a.asset_code, a.asset_name, c.category_name, s.SubCategory_Name, s3.Sub_SubCategory_Name, s4.Sub_SubCategory4_Name,
b.Branch_Name, d.division_name, p.department_name, g.building_name, r.room_name, cu.custodian_name, v.vendor_name, st.Status_name,
a.purchase_date, a.purchase_value, a.purchase_value_fc, a.f_currency, a.serial_no, a.model, a.make, a.Manufacturer, a.project,
a.warranty, a.warranty_date, a.Exp_Req, a.sub_asset, a.RFID,
a.Udf01, a.Udf02, a.Udf03, a.Udf04, a.Udf05, a.Udf06, a.Udf07, a.Udf08, a.Udf09, a.Udf10, a.Udf11, a.Udf12,
a.current_book_value, a.remarks, a.Life, a.asset_cat_id, a.asset_subcat_id, a.Sub_SubCategory_ID, a.Cat4,
a.Branch_ID AS Branch_Code, a.division_id, a.dept_id, a.building_id, a.room_id, a.custodian_id, a.vendor_id, a.Status,
a.Main_Asset_Code, a.Accessories, a.Purchase_Ref, a.Instalation_Date,
a.asset_type, a.depreciation, a.opening_value, a.opening_value_as_of, a.last_depreciated_date, a.total_depreciated_amount,
a.asset_status, a.service_due_date, a.add_on_value, a.TagCode, a.ImageId, a.Sub_Asset_Code, a.Deleted,
a.user_id, a.updated_date, a.Customer_ID, a.Company_ID
FROM tbl_fa_asset a
LEFT JOIN tbl_fa_asset_category c ON c.category_id = a.asset_cat_id AND c.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_SubCategory s ON s.SubCategory_ID = a.asset_subcat_id AND s.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_Sub_SubCategory s3 ON s3.Sub_SubCategory_ID = a.Sub_SubCategory_ID AND s3.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_Sub_SubCategory4 s4 ON s4.Sub_SubCategory4_ID = a.Cat4 AND s4.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_Branch b ON b.Branch_Code = a.Branch_ID AND b.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_division d ON d.division_id = a.division_id AND d.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_department p ON p.department_id = a.dept_id AND p.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_building g ON g.building_id = a.building_id AND g.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_room r ON r.room_id = a.room_id AND r.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_custodian cu ON cu.custodian_id = a.custodian_id AND cu.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_vendor v ON v.vendor_id = a.vendor_id AND v.Customer_ID = a.Customer_ID
LEFT JOIN tbl_fa_status st ON st.status_id = a.Status AND st.Customer_ID = a.Customer_ID;

CREATE VIEW dev_VWMISSING AS
SELECT a.asset_code, a.asset_name, a.asset_cat_id AS category_id, a.category_name, a.asset_subcat_id AS SubCategory_ID, a.SubCategory_Name,
a.division_id AS FROM_DIVISION, a.division_name AS FROM_DIVISION_NAME, a.dept_id AS FROM_DEPARTMENT, a.department_name AS FROM_DEPARTMENT_NAME,
a.building_id AS FROM_BUILDING, a.building_name AS FROM_BUILDING_NAME, a.room_id AS FROM_ROOM, a.room_name AS FROM_ROOM_NAME,
CONVERT(nvarchar(10), a.custodian_id) AS FROM_CUSTODIAN, a.custodian_name AS FROM_CUSTODIAN_NAME,
a.Status AS FROM_STATUS, a.Status_name AS FROM_STATUS_NAME, a.Customer_ID, a.Company_ID
FROM dev_VWASSETS a
WHERE a.Deleted = 0 AND NOT EXISTS (SELECT t.stockbarcode FROM tbl_fa_stock_take t WHERE t.stockbarcode = a.asset_code AND t.Customer_ID = a.Customer_ID);

CREATE VIEW VWITDEPRECIATION_Sch_Report AS
SELECT d.Customer_ID, d.Company_ID, d.yearid, d.yearstart, d.yearend, d.asset_code, a.asset_name, d.category_id, c.category_name,
d.depreciation_perc, d.opening_wdv, d.additions_before, d.additions_after, d.deletions, d.depreciation_amount, d.closing_wdv
FROM tbl_fa_IT_Depreciation d
LEFT JOIN tbl_fa_asset a ON a.asset_code = d.asset_code
LEFT JOIN tbl_fa_asset_category c ON c.category_id = d.category_id AND c.Customer_ID = d.Customer_ID;

CREATE VIEW VWITDEPRECIATION_Summary AS
SELECT d.Customer_ID, d.Company_ID, d.yearid, d.category_id, c.category_name, d.depreciation_perc,
SUM(d.opening_wdv) AS opening_wdv, SUM(d.additions_before) AS additions_before, SUM(d.additions_after) AS additions_after,
SUM(d.deletions) AS deletions, SUM(d.depreciation_amount) AS depreciation_amount, SUM(d.closing_wdv) AS closing_wdv
FROM tbl_fa_IT_Depreciation d
LEFT JOIN tbl_fa_asset_category c ON c.category_id = d.category_id AND c.Customer_ID = d.Customer_ID
GROUP BY d.Customer_ID, d.Company_ID, d.yearid, d.category_id, c.category_name, d.depreciation_perc;

INSERT INTO tbl_fa_role (role_id, role_name, AllowDelete, AllowMaint, Customer_ID, user_id, updated_date) VALUES (1, 'Administrator', 1, 1, '00', 'admin', getdate());

INSERT INTO tbl_fa_user (login_id, Customer_ID, user_code, user_name, pwd, req_change, dept_id, validity, Admin, role_id, email, user_id, updated_date) VALUES ('admin', '00', 1, 'Administrator', 'mabYl6tGQrc=', 'N', 0, NULL, 1, 1, NULL, 'admin', getdate());

INSERT INTO tbl_Company (Company_Code, Customer_ID, Company_Name, Active, AutoGenerateBarcode, Currency, Bcdprefix, Remarks, user_id, updated_date) VALUES (1, '00', 'Company 1', 1, 1, 'INR', 'COM', 'Company 1', 'admin', getdate());

INSERT INTO tbl_User_CompanyDetails (login_id, Company_Code, Customer_ID, DefaultCompany) VALUES ('admin', 1, '00', 1);

INSERT INTO tbl_Parameter (Customer_ID, CodeGenAuto, CGA_Company, CGA_Company_Digits, CGA_Category, CGA_Category_Digits, CGA_Category_Abbr, CGA_Sequence, CGA_Sequence_Digits, Default_Currency, Accounting_period_end, Depreciation_Type, Ctg_Desc, Sub_Ctg_Desc, Sub_Sub_Ctg_Desc, cat4_descr, Sub_Sub_Ctg, cat4_flag, cat2_link, cat3_link, cat4_link, editmaster, Depr_Calculation, Ex_Mnth_Purchase, Ex_Mnth_Sale) VALUES ('00', 1, 0, 0, 0, 0, 0, 1, 6, 'INR', '20250331', 1, 'Major Category', 'Minor Category', 'Category 3', 'Category 4', 0, 0, 0, 0, 0, 1, 0, 0, 0);

INSERT INTO tbl_Master_Name (Customer_ID, Br_Name, Div_Name, Dept_Name, Build_Name, Room_Name) VALUES ('00', 'Branch', 'Division', 'Department', 'Building', 'Room');

INSERT INTO tbl_fa_asset_grid (Customer_Id) VALUES ('00');

INSERT INTO tbl_Currency (Currency_Code, Customer_ID, Currency_Name, Currency_dec, Currency_Rate, user_id, updated_date) VALUES ('INR', '00', 'Indian Rupee', 2, 1, 'admin', getdate());

INSERT INTO tbl_fa_status (status_id, Customer_ID, Status_name, Remarks, user_id, updated_date) VALUES (1, '00', 'Active', '', 'admin', getdate());

INSERT INTO dev_tbl_Label (LabelId, LabelName) VALUES (101, 'Default');

INSERT INTO tbl_fa_Branch (Branch_Code, Customer_ID, Branch_Name, Company_Code, Active, Remarks, user_id, updated_date) VALUES (1, '00', 'Main', 1, 1, '', 'admin', getdate());

INSERT INTO tbl_fa_building (building_id, Customer_ID, building_name, Remarks, user_id, updated_date) VALUES (1, '00', 'Main', '', 'admin', getdate());

INSERT INTO tbl_fa_room (room_id, Customer_ID, room_name, building_id, Remarks, user_id, updated_date) VALUES (1, '00', 'General', 1, '', 'admin', getdate());

INSERT INTO tbl_fa_custodian (custodian_id, Customer_ID, Short_Name, custodian_name, dept_id, Remarks, user_id, updated_date) VALUES (1, '00', 'E0001', 'General', NULL, '', 'admin', getdate());

INSERT INTO tbl_fa_vendor (vendor_id, Customer_ID, vendor_name, Remarks, user_id, updated_date) VALUES (1, '00', 'General', '', 'admin', getdate());

INSERT INTO tbl_fa_asset_category (category_id, Customer_ID, category_name, depreciation, IT_DEpreciation, Abbreviation, Remarks, user_id, updated_date) VALUES (1, '00', 'General', 0, 0, 'GEN', '', 'admin', getdate());

INSERT INTO tbl_fa_SubCategory (SubCategory_ID, Customer_ID, SubCategory_Name, category_id, Remarks, user_id, updated_date) VALUES (1, '00', 'General', 1, '', 'admin', getdate());

INSERT INTO dev_tbl_fa_menu (MENUID, PARENTID, DESCRIPTION, Master, FormUrl) VALUES (1, NULL, 'Masters', NULL, NULL);

INSERT INTO dev_tbl_fa_menu (MENUID, PARENTID, DESCRIPTION, Master, FormUrl) VALUES (101, 1, 'Asset Master', 1, 'frmAssetMaster');

INSERT INTO dev_tbl_fa_menu (MENUID, PARENTID, DESCRIPTION, Master, FormUrl) VALUES (102, 1, 'Division Master', 1, 'frmDiv');

INSERT INTO dev_tbl_fa_menu (MENUID, PARENTID, DESCRIPTION, Master, FormUrl) VALUES (103, 1, 'Department Master', 1, 'frmDept');

INSERT INTO dev_tbl_fa_menu (MENUID, PARENTID, DESCRIPTION, Master, FormUrl) VALUES (104, 1, 'Status Master', 1, 'frmStatus');

INSERT INTO dev_tbl_fa_menu (MENUID, PARENTID, DESCRIPTION, Master, FormUrl) VALUES (105, 1, 'Import Master', 0, 'frmImport');

INSERT INTO dev_tbl_fa_menu (MENUID, PARENTID, DESCRIPTION, Master, FormUrl) VALUES (2, NULL, 'Transactions', NULL, NULL);

INSERT INTO dev_tbl_fa_menu (MENUID, PARENTID, DESCRIPTION, Master, FormUrl) VALUES (201, 2, 'Check In / Check Out', 0, 'frmAsetsChkInOut');

INSERT INTO dev_tbl_fa_menu (MENUID, PARENTID, DESCRIPTION, Master, FormUrl) VALUES (202, 2, 'Transaction Approval', 0, 'frmAssetTranApp');

INSERT INTO dev_tbl_fa_menu (MENUID, PARENTID, DESCRIPTION, Master, FormUrl) VALUES (203, 2, 'Drafts', 0, 'frmDraft');

INSERT INTO dev_tbl_fa_menu (MENUID, PARENTID, DESCRIPTION, Master, FormUrl) VALUES (204, 2, 'Verified Assets', 0, 'frmVerifyAssets');

INSERT INTO dev_tbl_fa_menu (MENUID, PARENTID, DESCRIPTION, Master, FormUrl) VALUES (3, NULL, 'Explorer', NULL, NULL);

INSERT INTO dev_tbl_fa_menu (MENUID, PARENTID, DESCRIPTION, Master, FormUrl) VALUES (301, 3, 'Asset Explorer', 0, 'frmAsetsExplorer');

INSERT INTO dev_tbl_fa_menu (MENUID, PARENTID, DESCRIPTION, Master, FormUrl) VALUES (302, 3, 'Transfer Explorer', 0, 'frmTransferExplorer');

INSERT INTO dev_tbl_fa_menu (MENUID, PARENTID, DESCRIPTION, Master, FormUrl) VALUES (303, 3, 'Verification Explorer', 0, 'frmVerificationExplorer');

INSERT INTO dev_tbl_fa_menu (MENUID, PARENTID, DESCRIPTION, Master, FormUrl) VALUES (4, NULL, 'Config', NULL, NULL);

INSERT INTO dev_tbl_fa_menu (MENUID, PARENTID, DESCRIPTION, Master, FormUrl) VALUES (401, 4, 'System Parameters', 0, NULL);

INSERT INTO dev_tbl_fa_menu (MENUID, PARENTID, DESCRIPTION, Master, FormUrl) VALUES (402, 4, 'Role Master', 1, 'frmRole');

INSERT INTO dev_tbl_fa_menu (MENUID, PARENTID, DESCRIPTION, Master, FormUrl) VALUES (403, 4, 'Barcode Label Settings', 1, 'frmBarcodelbl');

INSERT INTO tbl_fa_roleMenu (ROLE_ID, MENUID, AllowMaint, AllowDelete) SELECT 1, MENUID, 1, 1 FROM dev_tbl_fa_menu;
