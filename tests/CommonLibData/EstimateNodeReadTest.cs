using System.Linq;
using System.Net.Http;
using System.Text;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Xunit;

namespace Tests.CommonLibData
{
    public class EstimateNodeReadTest
    {
        // Selecting a breakdown node on the estimate panel: the answer of E010_Mitsumori.svc/GetUchiwakeData,
        // read as getUchiwakeDataAsync reads it, becomes the calculator's breakdown as uchiwakeSelect
        // builds it (new VmUchiwakeCalc(wsData)): the rows the grid shows and edits, their details,
        // and an empty list for one the server left out (the edit handlers walk each list).
        [Fact]
        public void TheNodesAnswerBecomesTheBreakdownTheGridShows()
        {
            var response = new HttpResponseMessage
            {
                Content = new StringContent("{\"UchiwakeList\":[{\"UCHIWAKE_NO\":11,\"OYA_UCHIWAKE_NO\":1,\"UCHIWAKE_NM\":\"躯体\"}],"
                    + "\"UchiwakeDetailList\":[{\"UCHIWAKE_NO\":11,\"MOTO_TEI_KBN\":0,\"UCHIWAKE_KG\":1200}],"
                    + "\"OyaUchiwakeDetailList\":[{\"UCHIWAKE_NO\":1,\"MOTO_TEI_KBN\":0}]}", Encoding.UTF8)
            };

            var calc = new VmUchiwakeCalc(ServiceUtility.GetResponseObject<WsUchiwakeData>(response));

            Assert.Equal("躯体", calc.UchiwakeList.Single().UCHIWAKE_NM);
            Assert.Equal(1200m, calc.UchiwakeDetailList.Single().UCHIWAKE_KG);
            Assert.Equal(1, calc.OyaUchiwakeDetailList.Single().UCHIWAKE_NO);
            Assert.Empty(calc.UchiwakeKeihiList);
        }
    }
}
