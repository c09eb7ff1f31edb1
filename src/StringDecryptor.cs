/*
 * Decrypts Base64 ciphertext into text using a Rijndael transform whose key and IV come from
 * PBKDF2 over the executing assembly's manifest module version ID and a fixed salt. The transform
 * is built on the first call and kept in a static field for later calls.
 */
using System;
using System.IO;
using System.Net.Cache;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows;
using System.Windows.Forms;

internal static class StringDecryptor
{
    internal static ICryptoTransform _decryptor;
    internal static string Decrypt(string encoded)
    {
        if (StringDecryptor._decryptor == null)
        {
            StringDecryptor._decryptor = StringDecryptor.CreateDecryptor();
        }
        // Malformed Base64 throws FormatException here, and nothing in this method catches it.
        byte[] array = Convert.FromBase64String(encoded);
        string result;
        using (MemoryStream memoryStream = new MemoryStream(array))
        {
            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, StringDecryptor._decryptor, CryptoStreamMode.Read))
            {
                using (StreamReader streamReader = new StreamReader(cryptoStream))
                {
                    result = streamReader.ReadToEnd();
                }
            }
        }
        return result;
    }
    internal static ICryptoTransform CreateDecryptor()
    {
        // The password is the module version ID as a GUID string, so the derived key depends on
        // the assembly being run.
        Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(Assembly.GetExecutingAssembly().ManifestModule.ModuleVersionId.ToString(), Encoding.UTF8.GetBytes("KinQIwGyoBtsTm"));
        // Each GetBytes call continues the same derived stream, so the first 32 bytes become the
        // key and the next 16 the IV; swapping the calls changes both.
        return new RijndaelManaged().CreateDecryptor(rfc2898DeriveBytes.GetBytes(32), rfc2898DeriveBytes.GetBytes(0x10));
    }
}
