/*
 * Checks that GetHttpContent serialises by runtime type: the request passed as object must give
 * the same body text as when passed as WsKyouryokuGyousha.
 */
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Xunit;

namespace Tests.Bratefen
{
    public class ServiceUtilityTest
    {
        [Fact]
        public void RequestPassedAsObjectIsWrittenAsItsOwnType()
        {
            var request = new WsKyouryokuGyousha { BUKEN_NO = 5 };
            string asObject = ServiceUtility.GetHttpContent<object>(request).ReadAsStringAsync().Result;
            Assert.Equal(ServiceUtility.GetHttpContent(request).ReadAsStringAsync().Result, asObject);
        }
    }
}
