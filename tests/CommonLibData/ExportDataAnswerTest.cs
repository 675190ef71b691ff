/*
 * Writes a WsDatateikyoRet with BinaryFormatter, puts the bytes in an HTTP body, and reads them
 * back through ServiceUtility.GetResponseStream. Each list must keep its values through the round
 * trip.
 */
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Formatters.Binary;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Xunit;

namespace Tests.CommonLibData
{
    public class ExportDataAnswerTest
    {
        [Fact]
        public void BinaryAnswerOfGetExportDataIsReadWithItsRows()
        {
            // H000_DataExport.svc/GetExportData answers a BinaryFormatter stream of WsDatateikyoRet
            var sent = new WsDatateikyoRet
            {
                UchiwakeInfRetList = new[] { new UdtDatateikyoUchiwakeInfRet { UCHIWAKE_NO = 7, UCHIWAKE_NM = "躯体" } }.ToList(),
                MeisaiDetailRetList = new[] { new UdtDatateikyoMeisaiDetailRet { MOTO_TEI_KBN = 1 } }.ToList(),
                MotoTeiKbnHanyoNameRet = new[] { new UdtHanyoNameRet { HANYO_MEISHO_KBN = 1, HANYO_NM = "提出" } }.ToList(),
                MstTaniList = new[] { new UdtMstTani() }.ToList(),
            };
            // ToArray copies the whole MemoryStream whatever its position, so no rewind is needed
            // before the bytes become the content.
            var body = new MemoryStream();
            new BinaryFormatter().Serialize(body, sent);
            var response = new HttpResponseMessage { Content = new ByteArrayContent(body.ToArray()) };

            // read as N020_010_SelectCalc.getExportData, G010_000 and C010 read it
            WsDatateikyoRet read;
            // Deserialize reads the stream from GetResponseStream as given, so it must start at
            // the first byte. The using block disposes it before the asserts.
            using (MemoryStream stream = ServiceUtility.GetResponseStream(response))
            {
                // as gives null instead of throwing if the stream holds another type, so such a
                // failure would show at the first assert.
                read = new BinaryFormatter().Deserialize(stream) as WsDatateikyoRet;
            }

            Assert.Equal("躯体", read.UchiwakeInfRetList.Single().UCHIWAKE_NM);
            Assert.Equal(7, read.UchiwakeInfRetList.Single().UCHIWAKE_NO);
            Assert.Equal(1, read.MeisaiDetailRetList.Single().MOTO_TEI_KBN);
            // The name list must come back with its row as well.
            Assert.Equal("提出", read.MotoTeiKbnHanyoNameRet.Single().HANYO_NM);
        }
    }
}
