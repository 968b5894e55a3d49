/*
 * Tests the master data end to end against the shared fixture database. Screen tests open forms
 * through MainForm, press its toolbar buttons, and then check the result with fresh data-class
 * queries. Data-class tests call the insert, update, duplicate-check and delete methods directly,
 * and expect an empty string back on success. Every row gets a random name suffix, and a row is
 * put in use by inserting an asset that points at it, then removing that asset.
 * XtraMessageBox.Responder records each message text in order, so an assertion on messages.Last()
 * checks the most recent prompt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DBConfiguration;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static easyTrack.Tests.Db;
using static easyTrack.Tests.Gui;

namespace easyTrack.Tests
{
    /// <summary>
    /// The masters, users, roles, menus and parameters on the database script and the
    /// SQL Server stand-in, through the program's screens (opened from MainForm behind the
    /// licence check, driven through its toolbar) and data classes.
    /// </summary>
    [Collection("db")]
    public class MasterTests : IDisposable
    {
        readonly DbFixture db;
        /// <summary>
        /// Every message-box text in the order shown; assertions read the last one.
        /// </summary>
        readonly List<string> messages = new List<string>();
        /// <summary>
        /// Stays null until the first Show creates it, and is closed in Dispose.
        /// </summary>
        MainForm main;

        public MasterTests(DbFixture db)
        {
            this.db = db;
            // DataCon's user fields are static, so an earlier test may have left another user or
            // role signed in.
            DbFixture.SignIn("admin", 1);
            XtraMessageBox.Responder = (text, caption, buttons) =>
            {
                messages.Add(text);
                // YesNo is answered Yes so delete confirmations go ahead, YesNoCancel is answered
                // No, and every other prompt is answered OK.
                return buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : buttons == MessageBoxButtons.YesNoCancel ? DialogResult.No : DialogResult.OK;
            };
        }

        public void Dispose()
        {
            if (main != null) { main.Close(); main.Dispose(); }
            // Clearing the responder and restoring admin keeps the next test in the collection
            // from inheriting this test's handling or user.
            XtraMessageBox.Responder = null;
            DbFixture.SignIn("admin", 1);
        }

        #region Screens
        [Fact]
        public void Status_screen_adds_edits_and_deletes_a_status_that_a_fresh_query_sees()
        {
            string name = Unique("I3 Status");
            frmStatus f = Show<frmStatus>("frmStatus");
            // The trailing space is part of the stored name, which is why the lookup below
            // searches for name plus a space.
            Add(f, name + " ");
            int id = Id(new ClsStatus().GetStatus("00"), "Status_name", name + " ", "status_id");
            // The upper-cased name without the trailing space is still expected to count as a
            // duplicate.
            Add(f, name.ToUpper());
            Assert.Equal("Duplicate status exists", messages.Last());
            // After a refused duplicate, the screen's data-class connection must be left closed.
            Assert.Equal(ConnectionState.Closed, State(f));
            Press(main.iCan);

            Pick(f, "Status_name", name + " ");
            // Opening the picked row fills textName with the stored value, trailing space
            // included.
            Assert.Equal(name + " ", Find<TextEdit>(f, "textName").Text);
            Press(main.iEdit);
            Type(f, name + " B", "worn");
            Press(main.iSave);
            Assert.Equal("worn", Row(new ClsStatus().GetStatus("00"), "status_id", id)["Remarks"]);
            // After the edit the renamed row keeps the same id, which shows the row was updated
            // rather than re-added.
            Assert.Equal(id, Id(new ClsStatus().GetStatus("00"), "Status_name", name + " B", "status_id"));

            // Status rows are referenced from tbl_fa_asset through its Status column.
            Delete(f, "Status_name", name + " B", "Status", id, "Status can't be deleted due to reference");
            Assert.Empty(new ClsStatus().GetStatus("00").Select("status_id = " + id));
        }

        [Fact]
        public void Division_screen_adds_edits_clones_and_deletes_divisions_that_a_fresh_query_sees()
        {
            string name = Unique("I3 Division");
            frmDiv f = Show<frmDiv>("frmDiv");
            // The title comes from the loaded master names, where the division label is
            // "Division".
            Assert.Equal("Division Master", f.Text);
            Add(f, name);
            int id = Id(new ClsDivision().GetDivision("00"), "division_name", name, "division_id");
            // The add must write exactly one log row with this exact action text.
            Assert.Equal(1, new DataCon().RunScalar("select count(*) from tbl_fa_log where LOG_ACTION=@p1", new[] { "@p1" }, "New Division :" + name + " Created Successfully"));
            // A leading space and lower case must still be caught as a duplicate.
            Add(f, " " + name.ToLower());
            Assert.Equal("Duplicate Division exists", messages.Last());
            Press(main.iCan);

            Pick(f, "division_name", name);
            Press(main.iEdit);
            Type(f, name + " B", "north");
            Press(main.iSave);
            // Clone after a save starts a new record from the shown one, and its save must get a
            // new id.
            Press(main.iClone);
            Type(f, name + " C", "south");
            Press(main.iSave);
            DataTable divisions = new ClsDivision().GetDivision("00");
            Assert.Equal(id, Id(divisions, "division_name", name + " B", "division_id"));
            int clone = Id(divisions, "division_name", name + " C", "division_id");
            Assert.NotEqual(id, clone);
            Assert.Equal("south", Row(divisions, "division_id", clone)["Remarks"]);

            Delete(f, "division_name", name + " B", "division_id", id, "Division can't be deleted due to reference");
            // Of the original and the clone, only the clone may remain after the delete.
            Assert.Equal(new[] { clone }, Ids(new ClsDivision().GetDivision("00"), "division_id").Where(i => i == id || i == clone));
        }

        [Fact]
        public void Department_screen_adds_edits_clones_and_deletes_departments_that_a_fresh_query_sees()
        {
            string name = Unique("I3 Department");
            frmDept f = Show<frmDept>("frmDept");
            Add(f, name);
            int id = Id(new ClsDepartment().GetDepartment("00"), "department_name", name, "department_id");
            Add(f, name.ToUpper());
            Assert.Equal("Duplicate Department exists", messages.Last());
            Press(main.iCan);

            Pick(f, "department_name", name);
            Press(main.iEdit);
            Type(f, name + " B", "first floor");
            Press(main.iSave);
            Press(main.iClone);
            // A clone with empty remarks must save.
            Type(f, name + " C", "");
            Press(main.iSave);
            DataTable departments = new ClsDepartment().GetDepartment("00");
            Assert.Equal(id, Id(departments, "department_name", name + " B", "department_id"));
            Assert.Equal("first floor", Row(departments, "department_id", id)["Remarks"]);
            int clone = Id(departments, "department_name", name + " C", "department_id");
            Assert.NotEqual(id, clone);

            // Departments are referenced from assets through dept_id, not department_id.
            Delete(f, "department_name", name + " B", "dept_id", id, "Department can't be deleted due to reference");
            Assert.Equal(new[] { clone }, Ids(new ClsDepartment().GetDepartment("00"), "department_id").Where(i => i == id || i == clone));
        }

        [Fact]
        public void Role_screen_saves_menu_rights_that_its_users_menu_and_screens_follow()
        {
            string role = Unique("I3 Role"), login = Unique("i3r").Replace(" ", "");
            frmRole f = Show<frmRole>("frmRole");
            // On a new screen, menu 104's Select box is unset (null) and its two Allow boxes are
            // false.
            Assert.Equal(new bool?[] { null, false, false }, Rights(f, 104));
            Press(main.iNew);
            Find<TextEdit>(f, "textName").Text = role;
            Grant(f, 104, true, true, true);
            Grant(f, 102, true, false, false);
            Press(main.iSave);
            int id = Id(new ClsRole().GetRole("00"), "role_name", role, "role_id");
            // Closing and reopening makes the following checks read the rights back from the
            // database.
            f.Close();

            f = Show<frmRole>("frmRole");
            Pick(f, "role_name", role);
            Assert.Equal(new bool?[] { true, true, true }, Rights(f, 104));
            Assert.Equal(new bool?[] { true, false, false }, Rights(f, 102));
            // Menu 103 was never granted and reads false, not null, once loaded from a saved role.
            Assert.Equal(false, Rights(f, 103)[0]);
            Press(main.iEdit);
            Grant(f, 104, true, true);
            // AllowDelete is left in edit mode, so Save has to commit the pending cell edit for
            // the change to be stored.
            Editing(f, 104, "AllowDelete", false);
            Press(main.iSave);
            Press(main.iNew);
            Find<TextEdit>(f, "textName").Text = role.ToLower();
            Press(main.iSave);
            Assert.Equal("Duplicate role exists", messages.Last());
            Press(main.iCan);
            f.Close();

            clsUser users = new clsUser();
            int code = Next(users.GetUserCode("00"));
            // The new user gets the role id, so signing in as this user makes the menu and screens
            // follow the role's rights.
            Assert.Equal("", users.InsertUser(code, login, "I3 Clerk", users.Encrypt("x"), "N", 0, "", "admin", DateTime.Now, "00", 0, id, ""));
            DbFixture.SignIn(login, id);
            // LoadMenu rebuilds the menu strip for the signed-in user's role.
            main.LoadMenu();
            ToolStripMenuItem masters = Find<MenuStrip>(main, "menuStrip1").Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Masters");
            Assert.Equal(new[] { "Division Master", "Status Master" }, masters.DropDownItems.Cast<ToolStripItem>().Select(m => m.Text).OrderBy(t => t));
            Form screen = Show<frmStatus>("frmStatus");
            // Status Master follows menu 104 after the edit: maintenance is on, so New is enabled,
            // and delete is off.
            Assert.Equal(new[] { true, true, false }, new[] { main.iNew.Enabled, main.iOpen.Enabled, main.iDelete.Enabled });
            screen.Close();
            screen = Show<frmDiv>("frmDiv");
            // Division Master follows menu 102's select-only right: it can be opened, but New and
            // Delete are disabled.
            Assert.Equal(new[] { false, true, false }, new[] { main.iNew.Enabled, main.iOpen.Enabled, main.iDelete.Enabled });
            screen.Close();
            foreach (string url in new[] { "frmDept", "frmRole", "frmBarcodelbl" })
            {
                // Screens the role has no rights to must still open, with New, Edit and Delete all
                // disabled.
                screen = Show<Form>(url);
                Assert.Equal(new[] { false, false, false }, new[] { main.iNew.Enabled, main.iEdit.Enabled, main.iDelete.Enabled });
                screen.Close();
            }

            DbFixture.SignIn("admin", 1);
            f = Show<frmRole>("frmRole");
            Pick(f, "role_name", role);
            Press(main.iDelete);
            // The role cannot be deleted while the test user still references it; once that user
            // is deleted, the second delete goes through.
            Assert.Equal("Role can't be deleted due to reference", messages.Last());
            Assert.Equal("", users.DeleteUser(code, "00"));
            Press(main.iDelete);
            Assert.Empty(new ClsRole().GetRole("00").Select("role_id = " + id));
        }
        #endregion

        #region Data classes
        [Fact]
        public void Branches_are_added_with_all_their_fields_renamed_and_deleted()
        {
            ClsBranch branches = new ClsBranch();
            // The apostrophe checks that the name reaches the database intact through every
            // statement.
            string name = Unique("I3 O'Neil Branch");
            int code = Next(branches.GetBranchCode("00"));
            Assert.Equal("", branches.InsertBranch(code, name, "MG Road", "080", "00", "admin", DateTime.Now, 1, 1, "", "India", "KA", "Bengaluru", "560001"));
            // The branch is created under company 1, which the fourteen-argument insert passes as
            // Company_Code.
            Assert.Equal(new object[] { name, "Bengaluru", "560001", 1 }, Values(Row(branches.GetBranch("00"), "Branch_Code", code), "Branch_Name", "City", "Pin", "Company_Code"));
            // The duplicate check must match the name regardless of case.
            Assert.True(branches.CheckBranchDuplicate(name.ToUpper()));
            Assert.Equal("", branches.UpdateBranch(code, name + " B", "Mount Road", "044", "00", DateTime.Now, "moved", "India", "TN", "Chennai", "600001", "admin"));
            Assert.Equal(new object[] { name + " B", "Chennai", "600001", "moved" }, Values(Row(branches.GetBranch("00"), "Branch_Code", code), "Branch_Name", "City", "Pin", "Remarks"));
            Assert.Equal("", branches.DeleteBranch(code, "00"));
            // After the delete, even the renamed branch is no longer found.
            Assert.False(branches.CheckBranchDuplicate(name + " B"));
        }

        [Fact]
        public void Buildings_and_their_rooms_are_added_renamed_refused_while_in_use_and_deleted()
        {
            ClsBuilding buildings = new ClsBuilding();
            ClsRoom rooms = new ClsRoom();
            string name = Unique("I3 Block"), room = Unique("I3 Hall");
            int id = Next(buildings.GetAutoBuildingId("00"));
            Assert.Equal("", buildings.InsertBuilding(id, name, "admin", DateTime.Now, "00", "east"));
            Assert.Equal("", buildings.UpdateBuilding(id, name + " B", "admin", DateTime.Now, "00", "west"));
            Assert.Equal(new object[] { name + " B", "west" }, Values(Row(buildings.GetBuilding("00"), "building_id", id), "building_name", "Remarks"));
            Assert.True(buildings.CheckBuildingDuplicate(name.ToLower() + " b"));

            int roomId = Next(rooms.GetAutoRoomId("00"));
            // The room is first put under building 1; the update below moves it to the new
            // building, so the joined building_name must be the new one.
            Assert.Equal("", rooms.InsertRoom(1, roomId, room, "", "admin", DateTime.Now, "00"));
            Assert.Equal("", rooms.UpdateRoom(id, roomId, room + " B", "lab", "admin", DateTime.Now, "00"));
            Assert.Equal(new object[] { room + " B", name + " B", "lab" }, Values(Row(rooms.GetRoom("00"), "room_id", roomId), "room_name", "building_name", "Remarks"));
            Assert.True(rooms.CheckRoomDuplicate(room.ToUpper() + " B"));
            // GetRoomWithBuilding, GetAssetWithRoom and GetAssetWithBuilding list what still uses
            // a row; each is checked while a temporary asset holds the id.
            Assert.Contains(roomId, Values(buildings.GetRoomWithBuilding(id), "room_id"));
            string asset = Use("room_id", roomId);
            Assert.Contains(asset, Values(rooms.GetAssetWithRoom(roomId), "asset_code"));
            Unuse(asset);
            asset = Use("building_id", id);
            Assert.Contains(asset, Values(buildings.GetAssetWithBuilding(id), "asset_code"));
            Unuse(asset);

            Assert.Equal("", rooms.DeleteRoom(roomId, "00"));
            // The room is deleted before its building so that nothing still points at the
            // building.
            Assert.Equal("", buildings.DeleteBuilding(id, "00"));
            Assert.Empty(rooms.GetRoom("00").Select("room_id = " + roomId));
            Assert.Empty(buildings.GetBuilding("00").Select("building_id = " + id));
        }

        [Fact]
        public void Custodians_are_added_with_their_department_edited_and_deleted()
        {
            ClsCustodian custodians = new ClsCustodian();
            ClsDepartment departments = new ClsDepartment();
            string department = Unique("I3 Stores"), shortName = Unique("I3E").Replace(" ", "");
            int dept = Next(departments.GetAutoDepartmentId("00"));
            Assert.Equal("", departments.InsertDepartment(dept, department, "admin", DateTime.Now, "00", ""));
            int id = Next(custodians.GetAutoCustodianId("00"));
            // Department 0 means no department, so the joined department_name comes back as
            // DBNull.
            Assert.Equal("", custodians.InsertCustodian(id, shortName, "I3 Meena", 0, "admin", DateTime.Now, "00", "", "Ms", "98450", "meena@example.com"));
            Assert.Equal(DBNull.Value, Row(custodians.GetCustodian("00"), "custodian_id", id)["department_name"]);
            // The update assigns the fresh department, and GetCustodian then has to join its name.
            Assert.Equal("", custodians.UpdateCustodian(id, shortName, "I3 Meena Rao", dept, "admin", DateTime.Now, "00", "night", "Dr", "98451", "rao@example.com"));
            Assert.Equal(new object[] { "I3 Meena Rao", department, "Dr", "98451", "rao@example.com", "night" },
                Values(Row(custodians.GetCustodian("00"), "custodian_id", id), "custodian_name", "department_name", "Salutation", "Contact_number", "Email", "Remarks"));
            Assert.Contains(id, Values(departments.GetCustodianWithDepartment(dept), "custodian_id"));
            Assert.True(custodians.CheckCustodianDuplicate(shortName.ToLower()));
            string asset = Use("custodian_id", id);
            Assert.Contains(asset, Values(custodians.GetAssetWithCustodian(id), "asset_code"));
            Unuse(asset);

            Assert.Equal("", custodians.DeleteCustodian(id, "00"));
            // The department can only go once its custodian has been deleted.
            Assert.Equal("", departments.DeleteDepartment(dept, "00"));
            Assert.False(custodians.CheckCustodianDuplicate(shortName));
            Assert.Empty(departments.GetDepartment("00").Select("department_id = " + dept));
        }

        [Fact]
        public void Vendors_are_added_with_all_their_fields_edited_and_deleted()
        {
            ClsVendor vendors = new ClsVendor();
            string name = Unique("I3 Supplies");
            int id = Next(vendors.GetAutoVendorId("00"));
            Assert.Equal("", vendors.InsertVendor(id, name, "1 Road", "Pune", "020", "s@example.com", "admin", DateTime.Now, "00", "", "India", "411001", "021", "www.example.com", "MH", "Ravi", "Mohan"));
            // Every field is changed, so that a column the update skips would show up as a stale
            // value below.
            Assert.Equal("", vendors.UpdateVendor(id, name + " B", "2 Road", "Nashik", "0253", "t@example.com", "admin", DateTime.Now, "00", "spares", "India", "422001", "0254", "www.example.in", "MH", "Ravi K", "Mohan K"));
            Assert.Equal(new object[] { name + " B", "2 Road", "Nashik", "422001", "0254", "www.example.in", "Ravi K", "Mohan K", "spares" },
                Values(Row(vendors.GetVendor("00"), "vendor_id", id), "vendor_name", "address1", "City", "Pin", "Service_Phone", "webaddress", "Sales_Contact", "Service_Contact", "Remarks"));
            string asset = Use("vendor_id", id);
            Assert.Contains(asset, Values(vendors.GetAssetWithVendor(id), "asset_code"));
            Unuse(asset);
            Assert.Equal("", vendors.DeleteVendor(id, "00"));
            Assert.Empty(vendors.GetVendor("00").Select("vendor_id = " + id));
        }

        [Fact]
        public void Companies_are_added_assigned_to_a_login_edited_and_deleted()
        {
            ClsCompany companies = new ClsCompany();
            string name = Unique("I3 Traders"), login = Unique("i3c").Replace(" ", "");
            int code = Next(companies.GetAutoCompId("00"));
            Assert.Equal("", companies.InsertCompany(code, name, "1 Road", "560001", "080", "Bengaluru", "KA", "India", "a@example.com", "www.example.com", "", "00", "admin", DateTime.Now, 1, "", "INR", "I3T"));
            Assert.Equal("", companies.UpdateCompany(code, name + " B", "2 Road", "560002", "081", "Mysuru", "KA", "India", "b@example.com", "www.example.in", "", "00", "admin", DateTime.Now, 1, "", "USD", "I3U"));
            Assert.Equal(new object[] { name + " B", "2 Road", "Mysuru", "USD", "I3U" }, Values(Row(companies.GetComapany("00"), "Company_Code", code), "Company_Name", "Address", "City", "Currency", "Bcdprefix"));

            // Before any assignment, the new company must be offered as unassigned for this login.
            Assert.Contains(code, Ids(companies.GetUnAssignedComapany(login, "00"), "Company_Code"));
            Assert.Equal("", companies.InsertAssignedCompany(login, 1, 1, "00"));
            Assert.Equal("", companies.InsertAssignedCompany(login, code, 1, "00"));
            DataTable assigned = companies.GetAssignedComapany(login, "00");
            // Both assignments pass 1 as the third argument, yet only the later company ends up
            // with DefaultCompany 1 and company 1 ends with 0.
            Assert.Equal(new object[] { 0, 1 }, new[] { Row(assigned, "Company_Code", 1)["DefaultCompany"], Row(assigned, "Company_Code", code)["DefaultCompany"] });
            Assert.DoesNotContain(code, Ids(companies.GetUnAssignedComapany(login, "00"), "Company_Code"));
            Assert.Equal("", companies.DeleteAssignedCompany(login, 1, "00"));

            Assert.Equal("", companies.DeleteCompany(code, "00"));
            // Deleting the company must also remove its assignment for the login.
            Assert.Empty(companies.GetAssignedComapany(login, "00").Rows);
            Assert.Empty(companies.GetComapany("00").Select("Company_Code = " + code));
        }

        [Fact]
        public void Asset_categories_are_added_edited_refused_while_in_use_and_deleted()
        {
            ClsAssetCategory categories = new ClsAssetCategory();
            string name = Unique("I3 Furniture");
            // GetAssetcatId takes no customer id, unlike the other id queries.
            int id = Next(categories.GetAssetcatId());
            Assert.Equal("", categories.InsertAssetCategory(id, name, 10, "admin", DateTime.Now, "00", "", "Tangible", "FUR", "C-1", 1, 5));
            Assert.Equal("", categories.UpdateAssetCategory(id, name, 12.5, "admin", DateTime.Now, "00", "office", "Tangible", "FRN", "C-2", 2, 7.5));
            Assert.Equal(new object[] { 12.5, "FRN", "C-2", 2, 7.5, "office" },
                Values(Row(categories.GetAssetCategory("00"), "category_id", id), "depreciation", "Abbreviation", "category_code", "Salvage_Type", "Salvage_Value", "Remarks"));
            Assert.Equal("FRN", categories.GetCategoryAbbreviationByCatid(id, "00").Rows[0]["Abbreviation"]);
            Assert.True(categories.CheckMajorDuplicate(name.ToLower()));
            // The lookup must return rows for category 1 from the script's data and none for the
            // unused new category.
            Assert.NotEmpty(categories.GetMainCatBycatidFordelete("00", 1).Rows);
            Assert.Empty(categories.GetMainCatBycatidFordelete("00", id).Rows);
            string asset = Use("asset_cat_id", id);
            Assert.Contains(asset, Values(categories.GetAssetWithCategory(id), "asset_code"));
            Unuse(asset);
            Assert.Equal("", categories.DeleteAssetCategory(id, "00"));
            Assert.False(categories.CheckMajorDuplicate(name));
        }

        [Fact]
        public void Categories_3_and_4_are_added_under_their_parents_renamed_and_deleted()
        {
            ClsCat3 cat3 = new ClsCat3();
            pis.ClsCat4 cat4 = new pis.ClsCat4();
            string name3 = Unique("I3 Chairs"), name4 = Unique("I3 Swivel");
            int id3 = Next(cat3.GetAutoAssetSubSubcatId());
            // The new category 3 hangs under sub-category 1, whose name is "General".
            Assert.Equal("", cat3.InsertAssetSubSubCategory(id3, name3, "admin", DateTime.Now, "00", "", 1));
            Assert.Equal("General", Row(cat3.GetAssetSubCategory("00"), "Sub_SubCategory_ID", id3)["SubCategory_Name"]);
            Assert.Contains(id3, Ids(cat3.GetAssetSubCategoryChange("00", 1), "Sub_SubCategory_ID"));
            Assert.Contains("General", cat3.GetSubCategoryName("00").Rows.Cast<DataRow>().Select(r => r["SubCategory_Name"]));
            int id4 = Next(cat4.GetAutoAssetSubSubcatId());
            // The category 4 row hangs under the new category 3 row, which is why the rename of
            // category 3 must show up in the category 4 join below.
            Assert.Equal("", cat4.InsertAssetSubSubCategory(id4, name4, "admin", DateTime.Now, "00", "", id3));
            Assert.Equal("", cat3.UpdateAssetSubSubCategory(id3, name3 + " B", "admin", DateTime.Now, "00", "oak", 1));
            Assert.Equal("", cat4.UpdateAssetSubSubCategory(id4, name4 + " B", "admin", DateTime.Now, "00", "mesh", id3));
            Assert.Equal(new object[] { name4 + " B", name3 + " B", "mesh" }, Values(Row(cat4.GetAssetSubCategory("00"), "Sub_SubCategory4_ID", id4), "Sub_SubCategory4_Name", "Sub_SubCategory_Name", "Remarks"));
            Assert.Contains(id4, Ids(cat4.GetAssetSubCategoryChange("00", id3), "Sub_SubCategory4_ID"));
            Assert.Contains(name3 + " B", cat4.GetSubCategoryName("00").Rows.Cast<DataRow>().Select(r => r["Sub_SubCategory_Name"]));
            // Both duplicate checks are expected to ignore case, matching upper- and lower-cased
            // renamed names.
            Assert.True(cat3.CheckCat3Duplicate(name3.ToUpper() + " B"));
            Assert.True(cat4.CheckCat4Duplicate(name4.ToLower() + " b"));
            string asset = Use("Sub_SubCategory_ID", id3);
            Assert.Contains(asset, Values(cat3.GetAssetWithSubSubCategory(id3, "00"), "asset_code"));
            Unuse(asset);
            asset = Use("Cat4", id4);
            Assert.Contains(asset, Values(cat4.GetAssetWithSubSubCategory(id4, "00"), "asset_code"));
            Unuse(asset);

            // The category 4 row is deleted before its category 3 parent.
            Assert.Equal("", cat4.DeleteAssetSubCategory(id4, "00"));
            Assert.Equal("", cat3.DeleteAssetSubCategory(id3, "00"));
            Assert.False(cat3.CheckCat3Duplicate(name3 + " B"));
            Assert.False(cat4.CheckCat4Duplicate(name4 + " B"));
        }

        [Fact]
        public void Users_are_added_given_companies_log_in_change_password_and_are_deleted()
        {
            clsUser users = new clsUser();
            string login = Unique("i3u").Replace(" ", "");
            int code = Next(users.GetUserCode("00"));
            Assert.Equal("", users.InsertUser(code, login, "I3 Asha", users.Encrypt("pw1"), "N", 0, "", "admin", DateTime.Now, "00", 0, 1, "asha@example.com"));
            // InsertUserCompany must assign company 1 to the login as its default company.
            Assert.Equal("", users.InsertUserCompany(login, "00"));
            Assert.Equal(1, Row(new ClsCompany().GetAssignedComapany(login, "00"), "Company_Code", 1)["DefaultCompany"]);
            Assert.True(new clsUser().LoginTo(login, "pw1", "00"));
            // A wrong current password must refuse the change, and the unchanged new password must
            // then not log in.
            Assert.False(new clsUser().ChangePassword(login, "wrong", "pw3", "00"));
            Assert.False(new clsUser().LoginTo(login, "pw3", "00"));
            // Another user's login attempt with this password must fail.
            Assert.False(new clsUser().LoginTo("admin", "MASTER_PASSWORD_PLACEHOLDER", "00"));
            Assert.True(new clsUser().ChangePassword(login, "pw1", "pw2", "00"));
            Assert.False(new clsUser().LoginTo(login, "pw1", "00"));
            // After the change the old password is refused; the upper-cased login id with the new
            // password must still succeed.
            Assert.True(new clsUser().LoginTo(login.ToUpper(), "pw2", "00"));

            Assert.Equal("", users.UpdateUser(code, login, "I3 Asha Rao", 0, DateTime.Now, "00", 1, "rao@example.com", "admin"));
            // Role 1 joins as "Administrator", and the Admin flag passed as 0 is stored as 0.
            Assert.Equal(new object[] { "I3 Asha Rao", "rao@example.com", "Administrator", 0 }, Values(Row(users.GetUserDetails("00"), "login_id", login), "user_name", "email", "role_name", "Admin"));
            Assert.Single(users.CheckLoginid(login, "00").Rows);
            // Nothing refers to the new login, so the pre-delete lookup must come back empty.
            Assert.Empty(users.GetlogiidforUserDelete(login, "00").Rows);
            Assert.Equal("", users.DeleteUser(code, "00"));
            Assert.Empty(users.CheckLoginid(login, "00").Rows);
            // Deleting the user must also remove the company assignment made at insert.
            Assert.Empty(new ClsCompany().GetAssignedComapany(login, "00").Rows);
        }

        [Fact]
        public void Parameters_saved_are_what_LoadParameters_gives_the_program()
        {
            DataTable table = new Clsparameter().GetParameter("00");
            DataRow saved = table.Rows[0], changed = table.NewRow();
            // The edits go into a copy, so the untouched saved row can be written back in finally.
            changed.ItemArray = saved.ItemArray;
            changed["CodeGenAuto"] = 0;
            changed["Ctg_Desc"] = "I3 Group";
            changed["Default_Currency"] = "USD";
            changed["Accounting_period_end"] = new DateTime(2026, 3, 31);
            changed["Udf01_Name"] = "Colour";
            changed["udf01_type"] = 1;
            // With Udf02 blank, the expected DataCon.UDF below holds only Udf01, even though Udf03
            // is named.
            changed["Udf02_Name"] = "";
            changed["Udf03_Name"] = "Size";
            try
            {
                // Saving and then calling LoadParameters checks the round trip through the
                // database into DataCon's static values.
                Assert.Equal("", SaveParameters(changed));
                Utility.LoadParameters();
                Assert.Equal(new object[] { 0, "I3 Group", "USD", new DateTime(2026, 3, 31) }, new object[] { DataCon.AutoGenerate, DataCon.MajorDesc, DataCon.Currency, DataCon.AccPeriod });
                Assert.Equal(new[] { new KeyValuePair<string, string>("Colour", "1") }, DataCon.UDF);
                // The company name is read from company 1's data in the script, not from the
                // parameter row.
                Assert.Equal("Company 1", DataCon.CompanyName);
            }
            finally
            {
                // Writing the original row back in finally keeps later tests from inheriting these
                // parameters even when an assertion fails.
                Assert.Equal("", SaveParameters(saved));
                Utility.LoadParameters();
            }
        }

        [Fact]
        public void Currencies_are_added_edited_and_deleted()
        {
            Clsparameter parameters = new Clsparameter();
            // A code made of "I3" and four random upper-case hex characters, so runs do not
            // collide.
            string code = "I3" + Guid.NewGuid().ToString("N").Substring(0, 4).ToUpper();
            // The first argument picks the operation: 1 inserts, 2 updates and 3 deletes.
            Assert.Equal("", parameters.CurrencyOperations(1, code, "I3 Dollar", 2, 83.5, "admin", DateTime.Now, "00"));
            Assert.True(parameters.CheckCurrencyDuplicate(code.ToLower()));
            Assert.Equal("", parameters.CurrencyOperations(2, code, "I3 Dollar B", 3, 84.25, "admin", DateTime.Now, "00"));
            Assert.Equal(new object[] { "I3 Dollar B", 3, 84.25 }, Values(Row(parameters.GetCurrency("00"), "Currency_Code", code), "Currency_Name", "Currency_dec", "Currency_Rate"));
            Assert.Equal("", parameters.CurrencyOperations(3, code, "", 0, 0, "admin", DateTime.Now, "00"));
            Assert.False(parameters.CheckCurrencyDuplicate(code));
        }

        [Fact]
        public void LoadMasterNames_gives_the_customers_labels_and_the_default_for_NULL()
        {
            try
            {
                // A NULL Dept_Name must load as the default label "Department", while Div_Name
                // takes the stored "Section".
                Sql("update tbl_Master_Name set Div_Name=@p1, Dept_Name=NULL where Customer_ID='00'", "Section");
                Utility.LoadMasterNames();
                Assert.Equal(new[] { "Branch", "Section", "Department" }, new[] { DataCon.BranchName, DataCon.DivName, DataCon.DeptName });
                // The division screen builds its title from the loaded division label.
                Assert.Equal("Section Master", Show<frmDiv>("frmDiv").Text);

                // A customer id containing a quote checks that the settings and the lookups pass
                // it through intact.
                Utility.SaveInitSettings("0'1");
                Sql("insert tbl_Company(Company_Code, Customer_ID, Company_Name) values(1, @p1, @p2)", "0'1", "Quote Co");
                Sql("insert tbl_Master_Name(Customer_ID, Br_Name) values(@p1, @p2)", "0'1", "Site");
                DataCon.CustomerId = "0'1";
                Utility.LoadParameters();
                Utility.LoadMasterNames();
                // With the customer switched, both the company name and the branch label must come
                // from that customer's rows.
                Assert.Equal(new[] { "Quote Co", "Site" }, new[] { DataCon.CompanyName, DataCon.BranchName });
            }
            finally
            {
                // The quoted customer's rows are removed and the "00" labels are restored before
                // reloading, so later tests see the script's values.
                DataCon.CustomerId = "00";
                foreach (string table in new[] { "tbl_Parameter", "tbl_Company", "tbl_Master_Name" })
                    new DataCon().RunCommand("delete from " + table + " where Customer_ID=@p1", new[] { "@p1" }, "0'1");
                Sql("update tbl_Master_Name set Div_Name=@p1, Dept_Name=@p2 where Customer_ID='00'", "Division", "Department");
                Utility.LoadParameters();
                Utility.LoadMasterNames();
            }
        }

        /// <summary>The licence statements put the client culture's date text into datetime columns.</summary>
        [Fact]
        public void Licence_data_is_written_with_dates_in_the_clients_culture()
        {
            string licence = db.ConnectionString("I3Licence");
            Assert.True(new DBConfig().CreateDatabase(db.ConnectionString("master"), "I3Licence"));
            // Only 01_Tables.sql is run, so the licence database starts with empty tables.
            new DataCon(db.ConnectionString("master")).CreateDatabaseObjectsFromScript(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "01_Tables.sql"), licence);
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The culture is pinned so that the dd/MMM/yyyy date text, for example 14/Dec/2024, is
            // read the same way on every machine.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                DataCon data = new DataCon(licence);
                // With false, the first write sets up FASETUP and company 1, whose Bcdprefix is
                // the first three characters of the name, including the apostrophe.
                data.WriteLicenseDataToDb(new List<string> { "O'Brien Exports", "250", "1", "14/Dec/2024", "13/Dec/2025", "" }, licence, false);
                Assert.Equal(new object[] { "O'Brien Exports", new DateTime(2024, 12, 14), 250 }, data.RunQuery("select Customer_Name, Start_Date, NoofRecords from FASETUP").Rows[0].ItemArray);
                Assert.Equal(new object[] { "O'Brien Exports", "O'B", new DateTime(2024, 12, 14) }, data.RunQuery("select Company_Name, Bcdprefix, updated_date from tbl_Company").Rows[0].ItemArray);
                // With true, the second write must replace the licence values and the prefix, and
                // still leave only one company row for admin.
                data.WriteLicenseDataToDb(new List<string> { "Asha Traders", "300", "1", "01/Apr/2025", "31/Mar/2026", "" }, licence, true);
                Assert.Equal(new object[] { "Asha Traders", new DateTime(2025, 4, 1), 300 }, data.RunQuery("select Customer_Name, Start_Date, NoofRecords from FASETUP").Rows[0].ItemArray);
                Assert.Equal("Ash", data.RunScalar("select Bcdprefix from tbl_Company where Company_Code=1"));
                Assert.Equal(1, data.RunScalar("select count(*) from tbl_User_CompanyDetails where login_id='admin'"));

                // A connection that can't open ends the transaction with -1 and its message.
                DataCon refused = new DataCon(licence.Replace(DbFixture.Password, "wrong"));
                Assert.Equal(-1, refused.RunTransaction(new List<string> { "delete from FASETUP" }));
                Assert.Contains("Login failed", refused.Err);
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }
        #endregion

        #region Screen helpers
        /// <summary>
        /// MainForm is created and shown once per test; later calls reuse it so its toolbar stays
        /// tied to the open screen.
        /// </summary>
        T Show<T>(string formUrl) where T : Form
        {
            if (main == null)
            {
                main = new MainForm();
                main.Show();
            }
            return Open<T>(main, formUrl);
        }

        /// <summary>A toolbar button as the user clicks it: only when it is enabled.</summary>
        static void Press(BarButtonItem item)
        {
            // Asserting Enabled first makes a disabled button fail the test instead of being
            // clicked silently.
            Assert.True(item.Enabled, item.Name + " is disabled");
            item.PerformClick();
        }

        static void Type(Form f, string name, string remarks)
        {
            Find<TextEdit>(f, "textName").Text = name;
            Find<MemoEdit>(f, "textRem").Text = remarks;
        }

        void Add(Form f, string name)
        {
            // The add is New, then the name with empty remarks, then Save; a duplicate leaves the
            // screen in add mode, which is why callers press Cancel.
            Press(main.iNew);
            Type(f, name, "");
            Press(main.iSave);
        }

        /// <summary>Clicks the grid row whose field holds value, then Open.</summary>
        void Pick(Form f, string field, object value)
        {
            GridControl grid = Grid(f);
            GridView view = (GridView)grid.MainView;
            // Equals is type-sensitive, so value must have the column's type, for example int for
            // an id column; Single throws on no match or several.
            int row = Enumerable.Range(0, view.RowCount).Single(i => ((DataRowView)view.GetRow(i))[field].Equals(value));
            DataGridViewCellMouseEventArgs e = new DataGridViewCellMouseEventArgs(0, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            // The grid's inner DataGridView receives a left click on cell (0, row) through its
            // protected OnCellMouseDown, the same path as a real click, so the screen selects that
            // row.
            typeof(DataGridView).GetMethod("OnCellMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid.Controls.OfType<DataGridView>().Single(), new object[] { e });
            Press(main.iOpen);
        }

        /// <summary>The connection of the screen's data class.</summary>
        static ConnectionState State(Form f)
        {
            const BindingFlags field = BindingFlags.NonPublic | BindingFlags.Instance;
            // Follows the form's private obj field to its conn field, then reads DataCon's private
            // con connection.
            object data = f.GetType().GetField("obj", field).GetValue(f);
            object con = data.GetType().GetField("conn", field).GetValue(data);
            return ((SqlConnection)typeof(DataCon).GetField("con", field).GetValue(con)).State;
        }

        /// <summary>Delete is refused while an asset uses the row, and done once it is free.</summary>
        void Delete(Form f, string field, string name, string column, int id, string refused)
        {
            // An asset that references the row makes the first Delete refuse with the given
            // message.
            string asset = Use(column, id);
            Pick(f, field, name);
            Press(main.iDelete);
            Assert.Equal(refused, messages.Last());
            Unuse(asset);
            // Once the asset is gone, the second Delete shows the confirmation, which the
            // responder answers Yes.
            Press(main.iDelete);
            Assert.StartsWith("Are you sure want to delete", messages.Last());
        }

        /// <summary>Sets the Select, Allow Maintenance and Allow Delete boxes of a menu's row.</summary>
        static void Grant(frmRole f, int menu, params bool[] boxes)
        {
            DataGridViewRow row = Menu(f, menu);
            // Values map by position to Select, Allow Maintenance and Allow Delete; boxes without
            // a value stay as they are.
            for (int i = 0; i < boxes.Length; i++) row.Cells[new[] { "checkColumn", "AllowMaint", "AllowDelete" }[i]].Value = boxes[i];
        }

        /// <summary>Sets a menu's box as a click leaves it: the cell still in edit mode.</summary>
        static void Editing(frmRole f, int menu, string box, bool value)
        {
            DataGridView grid = Find<DataGridView>(f, "dataGridView1");
            grid.CurrentCell = Menu(f, menu).Cells[box];
            // BeginEdit puts the cell in edit mode, and the value is set on the editing cell only,
            // so it is not committed to the grid.
            grid.BeginEdit(false);
            ((IDataGridViewEditingCell)grid.CurrentCell).EditingCellFormattedValue = value;
        }

        static bool?[] Rights(frmRole f, int menu)
        {
            DataGridViewRow row = Menu(f, menu);
            // An unset cell holds null and reads as null.
            return new[] { "checkColumn", "AllowMaint", "AllowDelete" }.Select(c => (bool?)row.Cells[c].Value).ToArray();
        }

        static DataGridViewRow Menu(frmRole f, int menu)
        {
            // MENUID is compared as trimmed text, so padded ids still match.
            return Find<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Single(r => r.Cells["MENUID"].Value.ToString().Trim() == menu.ToString());
        }
        #endregion

        #region Data helpers
        static string Unique(string name)
        {
            // Adds six hex characters from a new GUID, for example "I3 Block 3fa2c1".
            return name + " " + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        static DataRow Row(DataTable table, string column, object value)
        {
            return table.Rows.Cast<DataRow>().Single(r => r[column].Equals(value));
        }

        static int Id(DataTable table, string nameColumn, string name, string idColumn)
        {
            // The id column must hold an int, or the cast throws.
            return (int)Row(table, nameColumn, name)[idColumn];
        }

        static IEnumerable<int> Ids(DataTable table, string column)
        {
            return table.Rows.Cast<DataRow>().Select(r => (int)r[column]);
        }

        static object[] Values(DataRow row, params string[] columns)
        {
            return columns.Select(c => row[c]).ToArray();
        }

        static IEnumerable<object> Values(DataTable table, string column)
        {
            return table.Rows.Cast<DataRow>().Select(r => r[column]);
        }

        /// <summary>An asset that uses the master row: its column holds the id.</summary>
        static string Use(string column, int id)
        {
            string code = Unique("I3A").Replace(" ", "");
            // The column name is put into the SQL text, while the code and the id are passed as
            // @p1 and @p2; the code fills both asset_code and asset_name.
            Sql("insert into tbl_fa_asset (asset_code, asset_name, Customer_ID, Company_ID, " + column + ") values (@p1, @p1, '00', 1, @p2)", code, id);
            return code;
        }

        static void Unuse(string code)
        {
            Sql("delete from tbl_fa_asset where asset_code=@p1", code);
        }

        /// <summary>Clsparameter.UpdateParameter with the values of a tbl_Parameter row.</summary>
        static string SaveParameters(DataRow p)
        {
            // DBNull numbers become 0 and every string goes through ToString, so a NULL text
            // column is passed as an empty string.
            Func<string, int> n = c => p[c] == DBNull.Value ? 0 : Convert.ToInt32(p[c]);
            Func<string, string> s = c => p[c].ToString();
            // The twelve UDF names and types are built with two-digit suffixes, so 1 gives
            // Udf01_Name and udf01_type.
            string[] u = Enumerable.Range(1, 12).Select(i => s("Udf" + i.ToString("00") + "_Name")).ToArray();
            int[] t = Enumerable.Range(1, 12).Select(i => n("udf" + i.ToString("00") + "_type")).ToArray();
            // The customer id is always "00", whatever customer the row belongs to.
            return new Clsparameter().UpdateParameter(n("CodeGenAuto"), n("CGA_Company"), n("CGA_Company_Digits"), n("CGA_Category_Abbr"), n("CGA_Category"),
                n("CGA_Category_Digits"), n("CGA_Sequence"), n("CGA_Sequence_Digits"), n("Sub_Sub_Ctg"), s("Ctg_Desc"), s("Sub_Ctg_Desc"), s("Sub_Sub_Ctg_Desc"), "00",
                s("Default_Currency"), Convert.ToDateTime(p["Accounting_period_end"]), n("Depreciation_Type"), u[0], u[1], u[2], u[3], u[4], u[5], u[6], u[7], u[8], u[9], u[10], u[11],
                n("cat4_flag"), s("cat4_descr"), n("cat2_link"), n("cat3_link"), n("cat4_link"), t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11],
                n("editmaster"), n("Depr_Calculation"), n("Ex_Mnth_Purchase"), n("Ex_Mnth_Sale"));
        }
        #endregion
    }
}
