/*
 * Command-line demo that prints the build's tool attributes and reads a licence table from the
 * file named in the first argument. It looks up the code for the given licence type and period,
 * then encrypts that code with a fresh AES key and IV and decrypts it again to show the round
 * trip. It returns 0 on success and 1 on a wrong argument count or when no code is found.
 */
using LicenseDll;
using LicenseDLL_Classes;
using System;
using System.IO;
using System.Security.Cryptography;

namespace LicenseExample
{
    public class Program
    {
        public static int Main(string[] args)
        {
            // Exactly three arguments are required, and the type and period contain spaces, so
            // they must be quoted as the usage line shows.
            if (args.Length != 3)
            {
                Console.WriteLine("usage: LicenseExample <table file> \"<licence type>\" \"<period>\"");
                return 1;
            }

            Console.WriteLine("Tool name:    " + CProjectAttribute.GetToolName());
            Console.WriteLine("Tool:         " + CProjectAttribute.GetTool());
            Console.WriteLine("File type:    " + CProjectAttribute.GetToolType());
            Console.WriteLine("Company icon: " + CProjectAttribute.GetCompanyIconType());

            ST_LICE_PARSE tST_LICE_PARSE = new ST_LICE_PARSE();
            tST_LICE_PARSE.ParsLic(File.ReadAllText(args[0]));
            string strCode = tST_LICE_PARSE.GetCodeFor(args[1], args[2]);
            // An empty string means no row matched, so the program stops before encrypting.
            if (strCode == "")
            {
                Console.WriteLine("No code found for \"" + args[1] + "\", \"" + args[2] + "\"");
                return 1;
            }
            Console.WriteLine("Code:         " + strCode);

            // Aes.Create makes a random key and IV for this run only, and Decrypt needs the same
            // pair that Encrypt used.
            using (Aes tAes = Aes.Create())
            {
                string strEncrypted = AesOperation.Encrypt(strCode, tAes.IV, tAes.Key);
                Console.WriteLine("Encrypted:    " + strEncrypted);
                Console.WriteLine("Decrypted:    " + AesOperation.Decrypt(strEncrypted, tAes.IV, tAes.Key));
            }
            return 0;
        }
    }
}
