/*
 * xUnit tests for the licence library. They check the build's tool attributes and that
 * AesOperation decrypts its own output with the same key and IV. They also check that
 * ST_LICE_PARSE maps a licence type and period to a code from a small table, giving an empty
 * string when either is absent.
 */
using LicenseDll;
using LicenseDLL_Classes;
using System.Security.Cryptography;
using Xunit;

namespace LicenseDLL.Tests
{
    public class LicenseTests
    {
        /// <summary>
        /// Rows separate their columns with tabs in one row and runs of spaces in another, and the
        /// last row is a header. GetCodeForGivesEmptyWhenNotInTable expects only the two product
        /// rows to be kept.
        /// </summary>
        private const string strTable =
            "Kernel Excel Merge - Home License\tKEM-H1\tKEM-H2\tKEM-HU\r\n" +
            "Kernel Excel Merge - Corporate License    KEM-C1   KEM-C2      KEM-CU\r\n" +
            "Product  License  1 Year  2 Year  Unlimited\r\n";

        [Fact]
        public void ProjectAttributeDescribesThisBuild()
        {
            Assert.Equal(ENTool.KERNEL_EXCEL_MERGE, CProjectAttribute.GetTool());
            Assert.Equal("Kernel Excel Merge", CProjectAttribute.GetToolName());
            Assert.Equal(ENExcelAndCSV.EXCEL, CProjectAttribute.GetToolType());
            Assert.Equal(ENCompanyIcon.KERNEL, CProjectAttribute.GetCompanyIconType());
        }

        [Fact]
        public void AesOperationDecryptsWhatItEncrypts()
        {
            using (Aes tAes = Aes.Create())
            {
                string strCipher = AesOperation.Encrypt("KEM-C2", tAes.IV, tAes.Key);
                Assert.NotEqual("KEM-C2", strCipher);
                Assert.Equal("KEM-C2", AesOperation.Decrypt(strCipher, tAes.IV, tAes.Key));
            }
        }

        [Fact]
        public void GetCodeForFindsCodeOfTypeAndPeriod()
        {
            ST_LICE_PARSE tST_LICE_PARSE = new ST_LICE_PARSE();
            tST_LICE_PARSE.ParsLic(strTable);

            // The lookups use lower case, upper case and a type without the product prefix, so
            // matching is expected to ignore case and use only the licence-type part of the row
            // name.
            Assert.Equal("KEM-C2", tST_LICE_PARSE.GetCodeFor("corporate license", "2 year"));
            Assert.Equal("KEM-H1", tST_LICE_PARSE.GetCodeFor("Home License", "1 Year"));
            Assert.Equal("KEM-HU", tST_LICE_PARSE.GetCodeFor("HOME LICENSE", "Unlimited"));
        }

        [Fact]
        public void GetCodeForGivesEmptyWhenNotInTable()
        {
            ST_LICE_PARSE tST_LICE_PARSE = new ST_LICE_PARSE();
            tST_LICE_PARSE.ParsLic(strTable);

            Assert.Equal(2, tST_LICE_PARSE.m_ListST_LIC_INFO.Count);
            Assert.Equal("", tST_LICE_PARSE.GetCodeFor("Site License", "1 Year"));
            Assert.Equal("", tST_LICE_PARSE.GetCodeFor("Home License", "3 Year"));
        }
    }
}
