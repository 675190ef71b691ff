/*
 * Builds a .exp file the way it is packed, XML then zip then block cipher, and unpacks it in
 * reverse order. It then shortens the file to check that decryption refuses it. Both directions
 * must use the same 4096 block size. All files live in one temporary folder that is deleted at the
 * end.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Xml.Serialization;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using Xunit;

namespace Tests.CommonLibData
{
    /// <summary>
    /// The project/buken file (.exp) as C062 packs and reads it: the buken list as XML in
    /// exportDir, zipped, then ciphered in blocks of ENCODE_DATA_BLOCK_SIZE (4096).
    /// </summary>
    public class ProjectBukenPackingTest
    {
        [Fact]
        public void PackedBukenListReadsBackAndADamagedFileIsRefused()
        {
            var temp = FileUtility.CreateTempDirectory();
            var exportDir = Path.Combine(temp.FullName, "exportDir");
            var buken = new UdtIOProjectBukenInf_List { BUKEN_NO = 7, BUKEN_NM = "本社ビル" };
            // SaveXmlFile must create exportDir holding UdtIOProjectBukenInf.xml, because
            // CreateFromDirectory needs the folder to exist and the reader opens that name below.
            DataObjectUtility.SaveXmlFile(exportDir, "UdtIOProjectBukenInf", new[] { buken });
            // The zip sits beside exportDir, not inside it, so the archive cannot contain itself.
            var zip = new FileInfo(exportDir + ".zip");
            ZipFile.CreateFromDirectory(exportDir, zip.FullName);
            var exp = new FileInfo(Path.Combine(temp.FullName, "exportDir.exp"));
            // EncryptFile returns the cipher bytes instead of writing a file, and its 4096 must
            // match the one DecryptFile uses.
            File.WriteAllBytes(exp.FullName, FileUtility.EncryptFile(zip, 4096));

            var read = new DirectoryInfo(Path.Combine(temp.FullName, "read"));
            var decrypted = new FileInfo(Path.Combine(temp.FullName, "read.zip"));
            // The file is decrypted into read.zip, which is then unzipped into read.
            Assert.True(FileUtility.DecryptFile(exp, decrypted, 4096));
            Assert.True(FileUtility.UnzipFile(decrypted, read));
            using (var stream = File.OpenRead(Path.Combine(read.FullName, "UdtIOProjectBukenInf.xml")))
            {
                // The XML is read with XmlSerializer as a List of UdtIOProjectBukenInf_List.
                var list = (List<UdtIOProjectBukenInf_List>)new XmlSerializer(typeof(List<UdtIOProjectBukenInf_List>)).Deserialize(stream);
                Assert.Equal(7, list[0].BUKEN_NO);
                Assert.Equal("本社ビル", list[0].BUKEN_NM);
            }

            // C062 shows EC062_002 when DecryptFile answers false.
            var bytes = File.ReadAllBytes(exp.FullName);
            // Dropping the last five bytes damages the file, and DecryptFile must then answer
            // false rather than throw.
            System.Array.Resize(ref bytes, bytes.Length - 5);
            File.WriteAllBytes(exp.FullName, bytes);
            Assert.False(FileUtility.DecryptFile(exp, new FileInfo(Path.Combine(temp.FullName, "damaged.zip")), 4096));
            // The recursive delete removes every file made above.
            temp.Delete(true);
        }
    }
}
