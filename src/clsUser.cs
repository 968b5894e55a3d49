/*
 * Handles user accounts against the database: password encryption, login and password-change
 * checks, stored-procedure calls for user, department and log records, and a license check that
 * seeds setup rows. Encrypt always selects TripleDES, turns Key and Salt into key bytes through
 * GetLegalKey, applies a fixed IV and returns Base64. Because of this, the same password always
 * gives the same text, and login queries can match it against stored values by plain equality.
 * Every data method puts a fresh DataCon into the shared dc field before running its command. The
 * four-argument LoginTo runs CheckLicense first, then checks credentials and company membership,
 * and records the role and user id in static DataCon members.
 */
#region Namespace
using System;
using System.Configuration;

using System.Data;
using System.Data.SqlClient;
using System.Text;

using System.Security;
using System.Security.Cryptography;

using System.IO;
using System.Collections.Generic;

using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo.Agent;
using System.Windows.Forms;
using easyTrack;

#endregion

public class clsUser
{
    #region Declaration
    /// <summary>
    /// Passphrase for key derivation; GetLegalKey pads or truncates it in place, so reading Key
    /// after an Encrypt call returns the adjusted value.
    /// </summary>
    string mKey = String.Empty;
    /// <summary>
    /// ASCII bytes of this string are the salt given to PasswordDeriveBytes; Encrypt results match
    /// stored values only when Key and Salt are the same as when those values were written.
    /// </summary>
    string mSalt = String.Empty;
    /// <summary>
    /// Replaced by a new DataCon at the start of every data method, so no connection object carries
    /// over between calls.
    /// </summary>
    DataCon dc;

    /// <summary>
    /// Tells SetLegalIV which IV length to apply; kept in step with mCryptoService by both
    /// SymCryptography overloads.
    /// </summary>
    private ServiceProviderEnum mAlgorithm;
    /// <summary>
    /// Null until a SymCryptography overload runs, so GetLegalKey and SetLegalIV need one of them
    /// to have been called first.
    /// </summary>
    private SymmetricAlgorithm mCryptoService;

    #endregion

    #region Constructor

    public clsUser()
        : base()
    {
    }

    #endregion

    #region Property
    /// <summary>
    /// Get & Set the Key value
    /// </summary>
    /// <remarks>
    /// Key is used to encrypt and decrypt data
    /// </remarks>
    public string Key
    {
        get { return mKey; }
        set { mKey = value; }
    }

    /// <summary>
    /// Get & Set the Salt value
    /// </summary>
    /// <remarks>
    /// Salt is used to enhance security of hash function(Key)
    /// </remarks>
    public string Salt
    {
        get { return mSalt; }
        set { mSalt = value; }
    }
    #endregion

    #region Sys_Methods

    /// <summary>
    /// Assign legal initialization vector (IV) to SymmetricAlgorithm
    /// </summary>
    private void SetLegalIV()
    {
        // The IV length must equal the cipher's block size: 16 bytes for Rijndael's 128-bit block,
        // and 8 bytes for the 64-bit block of DES, TripleDES and RC2.
        switch (mAlgorithm)
        {
            case ServiceProviderEnum.Rijndael:
                // A constant IV means identical plaintext under the same key always encrypts to
                // identical output.
                mCryptoService.IV = new byte[]
					{
						(byte)0x0F, (byte)0x6F, (byte)0x13, (byte)0x2E, (byte)0x35, 
						(byte)0xC2, (byte)0xCD, (byte)0xF9, (byte)0x05, (byte)0x46, 
						(byte)0x9C, (byte)0xEA, (byte)0xA8, (byte)0x4B, (byte)0x73,
						(byte)0xCC
					};
                break;
            default:
                mCryptoService.IV = new byte[]
					{
						(byte)0x0F, (byte)0x6F, (byte)0x13, (byte)0x2E, 
						(byte)0x35, (byte)0xC2, (byte)0xCD, (byte)0xF9
					};
                break;
        }
    }

    /// <summary>
    /// Assign a legan Key to SymmetricAlgorithm
    /// </summary>
    /// <returns>Byte array</returns>
    public virtual byte[] GetLegalKey()
    {
        // Fits mKey to the first legal key-size range of the current provider, then stretches it
        // into that many bytes with PasswordDeriveBytes.
        int lMinSize = 0;
        int lMaxSize = 0;
        int lSkipSize = 0;
        int lllegalkeyLength = 0;
        int lKeyLength;

        //Get legal key size (in bits)
        if (mCryptoService.LegalKeySizes.Length > 0)
        {
            //Length of key * 8 = size in bits
            lKeyLength = mKey.Length * 8;

            // For TripleDES the first range is 128 to 192 bits in 64-bit steps.
            lMinSize = mCryptoService.LegalKeySizes[0].MinSize;
            lMaxSize = mCryptoService.LegalKeySizes[0].MaxSize;
            lSkipSize = mCryptoService.LegalKeySizes[0].SkipSize;

            // A 30-character key is 240 bits, over the 192 maximum for TripleDES, so it is cut to
            // 24 characters.
            if (lKeyLength > lMaxSize)
            {
                //Extract at most the maximum key size legal 
                mKey = mKey.Substring(0, lMaxSize / 8);
            }
            else if (lKeyLength < lMaxSize)
            {
                //Set valid value 
                lllegalkeyLength = (lKeyLength <= lMinSize) ? lMinSize : 
                    (lKeyLength - (lKeyLength % lSkipSize) + lSkipSize);

                // A key that already sits on a legal size, such as 16 characters (128 bits), fails
                // this test and stays as is.
                if (lKeyLength < lllegalkeyLength)
                {
                    // Pads with '*' to the legal length in characters, so 10 characters become 16
                    // and the result is 16 key bytes.
                    mKey = mKey.PadRight((lllegalkeyLength / 8),'*');
                }
            }
        }

        //Convert string to byte array
        PasswordDeriveBytes lDb = new PasswordDeriveBytes(mKey,
            ASCIIEncoding.ASCII.GetBytes(mSalt));

		//Create key               
        return lDb.GetBytes(mKey.Length);
    }

    /// <summary>
    /// Encrypt clear string to encrypted string
    /// </summary>
    /// <param name="plainText">clear text</param>
    /// <returns>encrypted string</returns>
    public virtual string Encrypt(string plainText)
    {
        // Replaces any provider chosen earlier, so this method always uses TripleDES in CBC mode
        // whatever SymCryptography set before.
        SymCryptography(ServiceProviderEnum.TripleDES);

        //Convert string into byte type array
        byte[] lPlainText = ASCIIEncoding.ASCII.GetBytes(plainText);
        // The key has to be derived before it is assigned, and the IV is set after the key, on the
        // same provider instance.
        byte[] lKey = this.GetLegalKey();

        //Set private key
        mCryptoService.Key = lKey;

        //Set private initialization vector
        SetLegalIV();

        //Encryptor object
		ICryptoTransform lEncrypto = mCryptoService.CreateEncryptor();

        //Memory stream object
        MemoryStream lMs = new MemoryStream();

        //Crpto stream object
        CryptoStream lcsEncryptedStream = new CryptoStream(lMs,
            lEncrypto, CryptoStreamMode.Write);

        // Input is ASCII-encoded, so characters outside ASCII become '?' and different passwords
        // that differ only there encrypt alike.
        lcsEncryptedStream.Write(lPlainText, 0, lPlainText.Length);

        // Writes the last padded block; without this, MemoryStream would miss the final block and
        // the output could not be decrypted.
        lcsEncryptedStream.FlushFinalBlock();

        //Convert into byte array
        byte[] lEncryptedBytes = lMs.ToArray();

        // Base64 keeps the ciphertext as plain text so it can be stored in, and compared against,
        // the pwd column.
        return Convert.ToBase64String(lEncryptedBytes, 0, lEncryptedBytes.GetLength(0));
    }

    #endregion

    #region Crypto_Methods

    /// <summary>
    /// Parameterless setup selects Rijndael in CBC mode; Encrypt does not use it because it picks
    /// TripleDES itself.
    /// </summary>
    public void SymCryptography()
    {
        mCryptoService = new RijndaelManaged();
        mCryptoService.Mode = CipherMode.CBC;

        mAlgorithm = ServiceProviderEnum.Rijndael;
    }

    /// <summary>
    /// Allow selection of symmetric service provider
    /// </summary>
    /// <param name="serviceProvider">ServiceProviderEnum</param>
    public void SymCryptography(ServiceProviderEnum serviceProvider)
    {
        // An enum value outside these four cases leaves mCryptoService and mAlgorithm as they were
        // before the call.
        switch (serviceProvider)
        {
            case ServiceProviderEnum.Rijndael:
                mCryptoService = new RijndaelManaged();

                mAlgorithm = ServiceProviderEnum.Rijndael;
                break;

            case ServiceProviderEnum.RC2:
                mCryptoService = new RC2CryptoServiceProvider();

                mAlgorithm = ServiceProviderEnum.RC2;
                break;

            case ServiceProviderEnum.DES:
                mCryptoService = new DESCryptoServiceProvider();

                mAlgorithm = ServiceProviderEnum.DES;
                break;

            case ServiceProviderEnum.TripleDES:
                mCryptoService = new TripleDESCryptoServiceProvider();

                mAlgorithm = ServiceProviderEnum.TripleDES;
                break;
        }

        // All four providers are set to CBC, which is why SetLegalIV must always supply an IV.
        mCryptoService.Mode = CipherMode.CBC;
    }

    public enum ServiceProviderEnum
    {
        Rijndael = 0,
        RC2 = 1,
        DES = 2,
        TripleDES = 3
    }

    #endregion
    #region DataQuery

    /// <summary>
    /// Changes a password only when the current password matches, comparing encrypted forms in the
    /// WHERE clause.
    /// </summary>
    public bool ChangePassword(string sLoginID, string sPwd, string sNewPwd, string sCustId)
    {
        bool bFlag = false;
        try
        {
            dc = new DataCon();

            string strPwd = Encrypt(sPwd);
            string strNewPwd = Encrypt(sNewPwd);

            // The old password's encrypted text is part of the filter, so a wrong current password
            // updates no rows.
            int mods = dc.RunCommand("update tbl_fa_user set pwd=@param2 where login_id=@param1 and Customer_ID=@param3 and pwd=@param4",
                        new string[] { "@param1", "@param2", "@param3", "@param4" },
                        new object[] { sLoginID, strNewPwd, sCustId, strPwd });
            // True only if at least one row changed; a wrong old password, an unknown login, or
            // any exception (swallowed below) all give false.
            if (mods > 0)
                bFlag = true;

        }

        catch (Exception)
        {
        }
        return bFlag;
    }

    /// <summary>
    /// Checks credentials without the license or company checks done by the four-argument overload,
    /// and sets no DataCon session values.
    /// </summary>
    public bool LoginTo(string sLoginID, string sPwd, string sCustId)
    {
        bool bFlag = false;
        try
        {

            dc = new DataCon();

            string strPwd = Encrypt(sPwd);
            object iUserCount = dc.RunScalar("select count(*) from tbl_fa_user where login_id=@param1 and pwd=@param2 and Customer_Id=@param3",
                new string[] { "@param1", "@param2", "@param3" },
             new object[] { sLoginID, strPwd, sCustId });

            // count(*) comes back as a number, so the string test is true for any non-zero count.
            if (iUserCount.ToString() != "0")
            {

                bFlag = true;

            }
            else
            {
                // When no stored password matches, the configured master password lets in any
                // login flagged Admin=1 for that customer.
                if (IsMasterPassword(sPwd))
                {
                    iUserCount = dc.RunScalar("select count(*) from tbl_fa_user where login_id=@param1 and Admin=1 and Customer_Id=@param3",
                        new string[] { "@param1", "@param2", "@param3" },
                        new object[] { sLoginID, strPwd, sCustId });
                    if (iUserCount.ToString() != "0")
                    {
                        bFlag = true;
                    }
                }
            }

        }
        catch (Exception ex)
        {
            // Rethrows a new exception with only the original message, so the original type and
            // stack trace are lost.
            throw new Exception(ex.Message);
        }
        return bFlag;
    }

    /// <summary>
    /// Each method below follows one pattern: a fresh DataCon, a stored-procedure command with
    /// named parameters, and a DataCon helper returning a table, reader or status string.
    /// </summary>
    public DataTable GetUserDetails(string custid)
    {
        dc = new DataCon();
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetUsers";
        // The customer id scopes every user, department and login query in this region.
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return dc.GetTable(cmd);
    }
    public SqlDataReader GetUserCode(string custid)
    {
        dc = new DataCon();
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetAutoUserCode";
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return dc.ExecuteReader(cmd);
    }
    public DataTable GetDepartment(string custid)
    {
        dc = new DataCon();
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetDepartment";
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return dc.GetTable(cmd);
    }
    public string InsertUser(int code, string loginid, string username, string pwd,
        string reqchnge, int deptid, string val, string userid, DateTime updatedate, string custid, int admin, int roleid, string email)
    {
        dc = new DataCon();
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spInsertUser";
        cmd.Parameters.AddWithValue("@tnusercode", code);
        cmd.Parameters.AddWithValue("@tcloginid", loginid);
        cmd.Parameters.AddWithValue("@tcusername", username);
        // The password goes to the procedure exactly as the caller passes it; this method does not
        // encrypt it.
        cmd.Parameters.AddWithValue("@tcpwd", pwd);
        cmd.Parameters.AddWithValue("@tcreqchange", reqchnge);
        cmd.Parameters.AddWithValue("@tndept", deptid);
        cmd.Parameters.AddWithValue("@tcval", val);
        cmd.Parameters.AddWithValue("@tcuserid", userid);
        cmd.Parameters.AddWithValue("@tdupdatedate", updatedate);
        cmd.Parameters.AddWithValue("@tccustid", custid);
        cmd.Parameters.AddWithValue("@tnadmin", admin);
        cmd.Parameters.AddWithValue("@tnroleid", roleid);
        cmd.Parameters.AddWithValue("@tcemail", email);
        return dc.ExecuteDB(cmd);
    }

    public string UpdateUser(int code, string loginid, string username, 
        int deptid, DateTime updatedate,  string custid, int roleid, string email, string userid )
    {
        dc = new DataCon();
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spUpdateUser";
        cmd.Parameters.AddWithValue("@tnusercode", code);
        cmd.Parameters.AddWithValue("@tcloginid", loginid);
        cmd.Parameters.AddWithValue("@tcusername", username);
        cmd.Parameters.AddWithValue("@tndept", deptid);
        cmd.Parameters.AddWithValue("@tdupdatedate", updatedate);
        cmd.Parameters.AddWithValue("@tccustid", custid);
        cmd.Parameters.AddWithValue("@tnroleid", roleid);
        cmd.Parameters.AddWithValue("@tcemail", email);
        cmd.Parameters.AddWithValue("@tcuserid", userid);
        return dc.ExecuteDB(cmd);
    }
    public string DeleteUser(int code, string custid)
    {
        dc = new DataCon();
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spDeleteUser";
        cmd.Parameters.AddWithValue("@tnusercode", code);
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return dc.ExecuteDB(cmd);
    }
    public string LogEvent(DateTime logdate, string logid, string logaction, string custid)
    {
        dc = new DataCon();
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spLogevent";
        cmd.Parameters.AddWithValue("@tdlogdate", logdate);
        cmd.Parameters.AddWithValue("@tcloginid", logid);
        cmd.Parameters.AddWithValue("@tclogaction", logaction);
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return dc.ExecuteDB(cmd);
    }
    public DataTable CheckLoginid(string loginid, string custid)
    {
        dc = new DataCon();
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spCheckLoginid";
        cmd.Parameters.AddWithValue("@tcloginid", loginid);
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return dc.GetTable(cmd);
    }
    public DataTable GetlogiidforUserDelete(string loginid, string custid)
    {
        dc = new DataCon();
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetlogiidforUserDelete";
        cmd.Parameters.AddWithValue("@tcloginid", loginid);
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return dc.GetTable(cmd);
    }
    public string InsertUserCompany(string loginid, string custid)
    {
        dc = new DataCon();
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spInsertUserCompany";
        cmd.Parameters.AddWithValue("@tnloginid", loginid);
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return dc.ExecuteDB(cmd);
    }
    /// <summary>
    /// Runs the caller's SQL text as given, with no parameters; GetSelfDelete does the same.
    /// </summary>
    public DataTable GetLicenceDate(string sql)
    {
        dc = new DataCon();
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = sql;
        return dc.GetTable(cmd);
    }
    public DataTable GetSelfDelete(string sql)
    {
        dc = new DataCon();
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = sql;
        return dc.GetTable(cmd);
    }
    #endregion

    #region Login & Licence
    /// <summary>
    /// Full login: the license must pass, the credentials or master-password admin rule must match,
    /// and the user must be linked to the given company.
    /// </summary>
    public bool LoginTo(string uid, string psd, string Custid, int Compid)
    {
        try
        {
            bool bFlag = false;
            dc = new DataCon();

            // CheckLicense returns false for most failures, which surfaces here as "Invalid
            // License"; its three rethrown messages pass through unchanged.
            if (!CheckLicense())
                throw new Exception("Invalid License");

           
            // A null role_id result counts as no match for this login, password and customer.
            object i = dc.RunScalar("select role_id from tbl_fa_user where login_id=@param1 and pwd=@param2 and Customer_Id=@param3",
                new string[] { "@param1", "@param2", "@param3" },
                new object[] { uid, Encrypt(psd), Custid });

            if (i == null)
            {
                // Uses the same master-password rule as the three-argument LoginTo: any admin
                // login of the customer is accepted.
                if (IsMasterPassword(psd))
                {
                    i = dc.RunScalar("select count(*) from tbl_fa_user where login_id=@param1 and Admin=1 and Customer_Id=@param2",
                        new string[] { "@param1", "@param2" },
                        new object[] { uid, Custid });

                    if (i != null && i.ToString() != "0")
                        bFlag = true;
                }
            }
            else
                bFlag = true;

            if (bFlag)
            {
                // Role and UserId are static on DataCon, so they hold for the whole process after
                // a successful login.
                DataCon.Role = (int)i;
                // A valid user still fails unless tbl_User_CompanyDetails links them to Compid for
                // this customer.
                i = dc.RunScalar("select login_id from tbl_User_CompanyDetails where login_id=@param1 and Company_Code=@param2 and Customer_Id=@param3 ",
                new string[] { "@param1", "@param2", "@param3" },
                new object[] { uid, Compid, Custid });
                if (i == null)
                    throw new Exception("Invalid Company");

                DataCon.UserId = uid;

            }
            else
            {
                throw new Exception("Invalid User id or Password");
            }
            return bFlag;
        }
        catch (Exception ex)
        {
            // Every failure, including the messages thrown above, reaches the caller as a plain
            // Exception carrying the same message.
            throw new Exception(ex.Message);
        }
    }

    /// <summary>
    /// The master password of the admin accounts is the MasterPassword setting; with none set
    /// there is no master password.
    /// </summary>
    static bool IsMasterPassword(string pwd)
    {
        string master = ConfigurationManager.AppSettings["MasterPassword"];
        // Case-sensitive comparison; when the setting is missing or empty this always returns
        // false.
        return !string.IsNullOrEmpty(master) && string.Compare(pwd, master, false) == 0;
    }

    /// <summary>
    /// Reads license data, makes sure the fixed customer '00' setup, company 1 and the admin
    /// company link exist, then publishes asset and user limits on DataCon.
    /// </summary>
    private bool CheckLicense()
    {
        bool bRetFlag = false;
        try
        {
            // Expected order is customer name, asset count, user count, start date, end date and
            // mode; parse errors fall into the catch and give false.
            List<string> strlist = DataCon.GetLicenseData();
            string strCustName = strlist[0];
            int iNoOfAsset = int.Parse(strlist[1]);
            int iNoOfUser = int.Parse(strlist[2]);
            DateTime dtSDate = DateTime.Parse(strlist[3]);
            DateTime dtEDate = DateTime.Parse(strlist[4]);
            string strmode = strlist[5];

            List<string> sqlstr = null;

            dc = new DataCon();
            object o = dc.RunScalar("select max(Log_Date) from tbl_fa_log");
            DateTime dt;
            if (o != null && o != DBNull.Value)
            {
                dt = DateTime.Parse(o.ToString());
                if (dt >= dtSDate)
                {
                    throw new Exception("License Expired");
                }
            }
            int iLcnt = (int)dc.RunScalar("select count(*) from FASETUP where Customer_ID='00'");
            // An existing '00' row is only updated when the customer name differs from the
            // license, with the start date and asset count rewritten at the same time.
            if (iLcnt > 0)
            {
                iLcnt = (int)dc.RunScalar("select count(*) from FASETUP where Customer_ID='00' and Customer_Name=@param1",
                    new string[] { "@param1" },
                    new object[] { strCustName });
                if (iLcnt == 0)
                    dc.RunCommand("update FASETUP set Customer_Name=@param1,Start_Date=@param2,NoofRecords=@param3 where Customer_ID='00'",
                        new string[] { "@param1", "@param2", "@param3" },
                        new object[] { strCustName, dtSDate.Date, iNoOfAsset });
            }
            else
            {
                sqlstr = new List<string>();
                sqlstr.Add("delete from FASETUP");
                // With no '00' row, the table is cleared and one row inserted in a single
                // transaction; single quotes in the name are doubled so they stay inside the
                // literal.
                sqlstr.Add("INSERT FASETUP ([Customer_ID], [Customer_Name], [Start_Date], [NoofRecords]) VALUES ('00','" + strCustName.Replace("'", "''") + "','" + dtSDate.Date + "'," + iNoOfAsset + ")");
                dc.RunTransaction(sqlstr);
            }
            iLcnt = (int)dc.RunScalar("select count(*) from tbl_Company where Company_Code='1' and Customer_ID='00'");
            if (iLcnt > 0)
            {
                iLcnt = (int)dc.RunScalar("select count(*) from tbl_Company where Company_Code='1' and Company_Name=@param1 and Customer_ID='00'",
                    new string[] { "@param1" },
                    new object[] { strCustName });
                // The barcode prefix is the first three characters of the customer name, so a name
                // shorter than three characters makes Substring throw and the check returns false.
                if (iLcnt == 0)
                    dc.RunCommand("update tbl_Company set Company_Name=@param1,user_id='admin',updated_date=getdate(),[Bcdprefix]=@param2,[Remarks]=@param1 where Company_Code='1' and Customer_ID='00'",
                        new string[] { "@param1", "@param2" },
                        new object[] { strCustName, strCustName.Substring(0, 3) });
            }
            else
            {
                sqlstr = new List<string>();
                sqlstr.Add("delete from tbl_Company");
                sqlstr.Add("INSERT tbl_Company([Company_Code], [Company_Name],[Customer_ID], [user_id], [updated_date], [Active], [AutoGenerateBarcode], [Currency], [Bcdprefix],[Remarks]) VALUES (1, '" + strCustName.Replace("'", "''") + "','00', 'admin','" + dtSDate.Date + "', 1, 1, 'INR', '" + strCustName.Substring(0, 3).Replace("'", "''") + "','" + strCustName.Replace("'", "''") + "')");
                dc.RunTransaction(sqlstr);
            }
            iLcnt = (int)dc.RunScalar("select count(*) from tbl_User_CompanyDetails where Company_Code='1' and Customer_ID='00' and login_id='admin'");
            // Ensures the admin login is linked to company 1 as its default company.
            if (iLcnt < 1)
            {
                sqlstr = new List<string>();
                sqlstr.Add("INSERT tbl_User_CompanyDetails ([login_id], [Company_Code], [DefaultCompany], [Customer_ID]) VALUES ('admin', 1, 1, '00')");
            }
            dc.RunTransaction(sqlstr);
            // Limits are set only after every seeding step succeeds, so a failed check leaves the
            // earlier values in place.
            DataCon.NoOfAssets = iNoOfAsset;
            DataCon.NoOfUsers = iNoOfUser;
            bRetFlag = true;
            return bRetFlag;
        }
        catch (Exception ex)
        {
            string msg = ex.Message;
            // Only these three messages go back to the caller; every other exception turns into a
            // false result.
            switch (msg)
            {
                case "License file not found":
                case "Invalid License file":
                case "License Expired":
                    throw ex;
                default:
                    bRetFlag = false;
                    break;
            }
            return bRetFlag;
        }

    }
    #endregion
}
