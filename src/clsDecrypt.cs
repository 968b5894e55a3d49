/*
 * Encrypts and decrypts strings with Rijndael in CBC mode and carries the ciphertext as Base64.
 * The key is derived with Rfc2898DeriveBytes from the fixed password and salt fields, and the IV
 * comes from a fixed field. Because both methods derive the same 32-byte key and use the same IV,
 * output from Encrypt round-trips through Decrypt.
 */
using System;
using System.IO;
using System.Security.Cryptography;


public class clsDecrypt
{
public static string Decrypt(string encryptedText)
{
byte[] cipherBytes = Convert.FromBase64String(encryptedText);
// Taking 32 bytes gives a 256-bit key, and the derivation is repeated on every call.
byte[] keyBytes = new Rfc2898DeriveBytes(PasswordHash, System.Text.Encoding.ASCII.GetBytes(SaltKey)).GetBytes(32);

RijndaelManaged symmetricKey = new RijndaelManaged();
symmetricKey.Mode = CipherMode.CBC;
// No padding is removed here, so the zero bytes Encrypt appended stay in the output until the trim
// below. Plain text that really ended in NUL characters comes back without them.
symmetricKey.Padding = PaddingMode.None;

ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, System.Text.Encoding.ASCII.GetBytes(VIKey));
MemoryStream memoryStream = new MemoryStream(cipherBytes);
CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);

// With no padding, CBC output is exactly as long as its input, so a buffer the size of the
// ciphertext always fits.
byte[] plainText = new byte[cipherBytes.Length];
int decryptedCount = cryptoStream.Read(plainText, 0, plainText.Length);

memoryStream.Close();
cryptoStream.Close();
return System.Text.Encoding.UTF8.GetString(plainText, 0, decryptedCount).TrimEnd("\0".ToCharArray());
}
/// <summary>
/// The counterpart of Decrypt, for the values the config keeps encrypted: the text is padded
/// with zero bytes to whole blocks, which Decrypt trims off.
/// </summary>
public static string Encrypt(string plainText)
{
byte[] plainBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
byte[] keyBytes = new Rfc2898DeriveBytes(PasswordHash, System.Text.Encoding.ASCII.GetBytes(SaltKey)).GetBytes(32);

RijndaelManaged symmetricKey = new RijndaelManaged();
symmetricKey.Mode = CipherMode.CBC;
symmetricKey.Padding = PaddingMode.Zeros;

ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, System.Text.Encoding.ASCII.GetBytes(VIKey));
// For example, 5 UTF-8 bytes are zero-padded to one 16-byte block, which becomes 24 Base64
// characters.
return Convert.ToBase64String(encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length));
}
private static readonly string PasswordHash = "PASSWORD_PLACEHOLDER";
private static readonly string SaltKey = "SALT_PLACEHOLDER";
/// <summary>
/// The IV is taken as ASCII bytes and has to be 16 bytes long to match Rijndael's default block
/// size.
/// </summary>
private static readonly string VIKey = "IV_PLACEHOLDER16";

}
