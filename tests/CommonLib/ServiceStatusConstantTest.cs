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

        // One endpoint read through two enums (Z010_Sedai.svc/GetSedaiList: J010, B010_022/023 through
        // K0B0_MST_SEDAI_KANRI, the generation masters through Z010_GET_MASTER_SEDAI_LIST; the branch-generation
        // list; K0A0_012's S001 of the branch list, which B010_023/024 read as K0B0_MST_SEDAI_KANRI; C030's unit-price
        // read; E010's clearing of the adopted companies; and one enum whose callers of one endpoint compare
        // different success names: the lock release, the breakdown tree, the rounding list): the success name one reader knows parses to the success member the other compares with.
        [Theory]
        [InlineData(typeof(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI), "SUCCESS", "K0B0_MST_SEDAI_KANRI_OK")]
        [InlineData(typeof(ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST), "K0B0_MST_SEDAI_KANRI_OK", "SUCCESS")]
        [InlineData(typeof(ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST), "Z010_GET_SHITEN_MITSUMORIKI_SEDAI_KANRI_OK", "SUCCESS")]
        [InlineData(typeof(ServiceStatusConstant.Z010_GET_SHITEN_MITSUMORIKI_SEDAI_KANRI), "SUCCESS", "Z010_GET_SHITEN_MITSUMORIKI_SEDAI_KANRI_OK")]
        [InlineData(typeof(ServiceStatusConstant.Z010_GET_SHITEN_LIST), "SUCCESS", "S001")]
        [InlineData(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), "SUCCESS", "S001")]
        [InlineData(typeof(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI), "S001", "K0B0_MST_SEDAI_KANRI_OK")]
        [InlineData(typeof(ServiceStatusConstant.C030_GET_GENTANI), "C030_OK", "NORMAL")]
        [InlineData(typeof(ServiceStatusConstant.C030_GET_GENTANI_METHOD), "NORMAL", "C030_OK")]
        [InlineData(typeof(ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA), "SUCCESS", "OK")]
        [InlineData(typeof(ServiceStatusConstant.E010_DELETE_SAIYO_GYOSHA), "OK", "SUCCESS")]
        [InlineData(typeof(ServiceStatusConstant.E010_DELETE_SAIYO_GYOSHA_TANKA), "OK", "SUCCESS")]
        [InlineData(typeof(ServiceStatusConstant.E010_DEL_HAITA_INFO), "SUCCESS", "DEL_HAITA_SUCCESS")]
        [InlineData(typeof(ServiceStatusConstant.E010_DEL_HAITA_INFO), "NORMAL", "NO_ERROR")]
        [InlineData(typeof(ServiceStatusConstant.E010_DEL_HAITA_INFO), "OK", "E010_DEL_HAITA_INFO_0")]
        [InlineData(typeof(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_TREE), "SUCCESS", "SUCCESS_0")]
        [InlineData(typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), "SUCCESS", "K0B0_GET_HASUKBN_SUCCESS")]
        [InlineData(typeof(ServiceStatusConstant.C031_WRITE_KAGAMI_YOKOSHO), "ERROR", "C031_WRITE_KAGAMI_YOKOSHO_1")]
        public void AnotherReadersSuccessNameIsThisReadersSuccess(Type reader, string answer, string compared)
        {
            Assert.Equal(Enum.Parse(reader, compared), Enum.Parse(reader, answer));
        }
    }
}
