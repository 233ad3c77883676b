/*
 * Imports a certificate and its private key from a PFX file into the local machine's personal
 * store. It then round-trips short strings through RSA encryption and decryption twice. The first
 * pass uses the certificate's own key objects, and the second loads exported key parameters into
 * fresh providers.
 */
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Security.Cryptography;

namespace zenrevel
{
   class RSACryptoHelper
    {
        
        static void Main(string[] args)
        {
            // Exportable lets ExportParameters(true) below include the private key; without it,
            // that export would fail.
            X509Certificate2 cert2 = new X509Certificate2(@"C:\temp\certs\1\test.pfx", "test",

X509KeyStorageFlags.Exportable);

            cert2.FriendlyName = "My test Cert";
            X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine);

            store.Open(OpenFlags.ReadWrite);
            try
            {
                store.Add(cert2);
            }
            finally
            {
                store.Close();
            }


            var encryptedText = EncryptRSA("foo1", cert2.PublicKey.Key as RSACryptoServiceProvider);
            var msg = DecryptRSA(encryptedText, cert2.PrivateKey as RSACryptoServiceProvider);
            

            var encryptedText2 = EncryptRSA("foo", (cert2.PublicKey.Key as RSACryptoServiceProvider).ExportParameters(false));
            var msg2 = DecryptRSA(encryptedText2, (cert2.PrivateKey as RSACryptoServiceProvider).ExportParameters(true));
            
         }
        static byte[] EncryptRSA(string data, RSAParameters rsaParameters)

        {
            // UnicodeEncoding writes UTF-16 little-endian at two bytes per character, so "foo"
            // becomes six bytes.
            byte[] originalData = new UnicodeEncoding().GetBytes(data);

            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();

            rsa.ImportParameters(rsaParameters);

            // Passing true selects OAEP padding, which limits one call to the key size in bytes
            // minus 42. For a 2048-bit key that is 214 bytes, or 107 characters in this encoding.
            return rsa.Encrypt(originalData, true);
        }


        static string DecryptRSA(byte[] data, RSAParameters rsaParameters)

        {
            UnicodeEncoding decoder = new UnicodeEncoding();

            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();

            rsa.ImportParameters(rsaParameters);

            // Decryption must use OAEP too, matching the flag used to encrypt, or it throws.
            byte[] decryptedData = rsa.Decrypt(data, true);


            return decoder.GetString(decryptedData);

        }

        static byte[] EncryptRSA(string data, RSACryptoServiceProvider publicKey)

        {
            byte[] originalData = new UnicodeEncoding().GetBytes(data);

            return publicKey.Encrypt(originalData, true);
        }


        static string DecryptRSA(byte[] data, RSACryptoServiceProvider privateKey)

        {
            UnicodeEncoding decoder = new UnicodeEncoding();

            byte[] decryptedData = privateKey.Decrypt(data, true);


            return decoder.GetString(decryptedData);

        }
    }
}
