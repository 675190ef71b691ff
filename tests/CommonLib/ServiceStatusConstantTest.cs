using System;
using K_ESCOMPASS_COMMON_LIB.Constant;
using Xunit;

namespace Tests.CommonLib
{
    public class ServiceStatusConstantTest
    {
        // The client parses the x-status header text by member name; a success spelling that the
        // callers use in place of SUCCESS must come out equal to it, and the default (0) is success.
        [Fact]
        public void StatusTextParsesByNameAndSuccessSpellingsAgree()
        {
            var ok = (ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), "OK");
            Assert.Equal(ServiceStatusConstant.E010_GET_HAITA_INFO.SUCCESS, ok);
            Assert.Equal(default(ServiceStatusConstant.E010_GET_HAITA_INFO), ok);

            var haita = (ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), "HAITA");
            Assert.NotEqual(ServiceStatusConstant.E010_GET_HAITA_INFO.SUCCESS, haita);
            Assert.Throws<ArgumentException>(() => Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), "UNKNOWN_STATUS"));
        }

        // One endpoint read through two enums (Z010_Sedai.svc/GetSedaiList: the generation masters read it as
        // Z010_GET_MASTER_SEDAI_LIST, B010_022/023 as K0B0_MST_SEDAI_KANRI): the success name one reader knows parses
        // to the success member the other compares with.
        [Theory]
        [InlineData(typeof(ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST), "K0B0_MST_SEDAI_KANRI_OK", "SUCCESS")]
        public void AnotherReadersSuccessNameIsThisReadersSuccess(Type reader, string answer, string compared)
        {
            Assert.Equal(Enum.Parse(reader, compared), Enum.Parse(reader, answer));
        }
    }
}
