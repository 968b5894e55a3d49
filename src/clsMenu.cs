/*
 * Reads menu rows from dev_tbl_fa_menu and role grants from tbl_fa_roleMenu and returns them as
 * DataTables for menus and permission screens. A null PARENTID marks a top-level menu, and every
 * other row sits under the MENUID named in its PARENTID. Each method creates its own DataCon, so
 * calls share nothing except the role read from DataCon.Role.
 */
using System.Data;
using System.Data.SqlClient;
using easyTrack;

class clsMenu
{
	public static DataTable TopMenu()
	{
		DataCon objDataCon = new DataCon();
		return objDataCon.GetTable("Select * from dev_tbl_fa_menu where PARENTID is null");
	}

	public static DataTable GetTopConfigMenuOnly()
	{
		DataCon objDataCon = new DataCon();
		return objDataCon.GetTable("Select * from dev_tbl_fa_menu where MENUID=4");
	}

    /// <summary>
    /// Gets the Config Menu item(System Parameters) to be added as a submenu of Config menu
    /// </summary>
    public static DataTable GetConfigMenuItem() 
    {
        string sql = "select * from dev_tbl_fa_menu where MENUID=401";
        DataCon dc = new DataCon();
        return dc.GetTable(sql);    
    }

	//All menu items for assigning permission to roles
	public static DataTable MenuItems()
	{
		DataCon objDataCon = new DataCon();
		// The self-join adds each child's parent description and keeps only rows with a FormUrl.
		// Rows with Master = 1 get AllowMaint and AllowDelete as bit 0, and all other rows get
		// NULL.
		return objDataCon.GetTable("Select child.MENUID,child.DESCRIPTION,convert(bit,case child.Master when 1 then 0 else NULL end) as AllowMaint,"
			+ "convert(bit,case child.Master when 1 then 0 else null end) as AllowDelete,child.Master,parent.DESCRIPTION as ParentMenu " 
			+ "from dev_tbl_fa_menu child join dev_tbl_fa_menu parent on child.PARENTID=parent.MENUID where child.PARENTID is not null "
			+ "and child.FormUrl is not null order by child.MENUID");
	}


	public static DataTable GetMenuItem(string parentId)
	{
        // The join keeps only the items granted to the role in DataCon.Role.
        SqlCommand cmd = new SqlCommand("select m.MENUID,DESCRIPTION,MENUIMAGE,Master,FormUrl,MenuImageName from dev_tbl_fa_menu m join tbl_fa_roleMenu r on "
        + "m.MENUID=r.MENUID where PARENTID=@parentId and ROLE_ID=@roleId ");
        cmd.CommandType = CommandType.Text;
        // A null parentId is sent as an empty string. PARENTID = @parentId never matches NULL, so
        // top-level rows have to come from TopMenu instead.
        cmd.Parameters.AddWithValue("@parentId", parentId ?? string.Empty);
        cmd.Parameters.AddWithValue("@roleId", DataCon.Role);
        DataCon dc = new DataCon();
        return dc.GetTable(cmd);
	}

    public static bool hasChildren(string menuId)
    {
        DataCon dc = new DataCon();
        SqlCommand cmd = new SqlCommand("select count(*) from dev_tbl_fa_menu where PARENTID=@parentId");
        cmd.CommandType = CommandType.Text;
        cmd.Parameters.AddWithValue("@parentId", menuId ?? string.Empty);
        // count(*) comes back as a single int cell, so two child rows give 2 and the method
        // returns true.
        int count = (int)dc.GetTable(cmd).Rows[0][0];
        return count > 0;
    }

	public static DataTable GetMenuByRole(string roleId,string menuId)
	{
		SqlCommand cmd = new SqlCommand("select MENUID,AllowMaint,AllowDelete from tbl_fa_roleMenu "
			+ "where ROLE_ID=@roleId and MENUID=@menuId");
		cmd.CommandType = CommandType.Text;
		// If the role has no grant for this menu, the table comes back empty.
		cmd.Parameters.AddWithValue("@roleId", roleId ?? string.Empty);
		cmd.Parameters.AddWithValue("@menuId", menuId ?? string.Empty);
		DataCon dc = new DataCon();
		return dc.GetTable(cmd);
	}

}
