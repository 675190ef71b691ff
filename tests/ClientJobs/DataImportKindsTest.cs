using System;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using Xunit;

namespace Tests.ClientJobs
{
    public class DataImportKindsTest
    {
        private static int Kind(string name)
        {
            return (int)Enum.Parse(ClientJob.Model("IMPORT_DATA_KEISHIKI"), name);
        }

        // The data import (D000) offers the kinds of its list (C-NET, and the NES format as the
        // name kind + 1); ImportProcess reads a kind by IMPORT_DATA_KEISHIKI and the kind's panels
        // are shown by DataImportHanyobanKbnCompass: one kind must read the same in all three.
        [Fact]
        public void TheOfferedKindsAreReadAndEveryReaderNumbersAKindAlike()
        {
            Assert.Equal(Kind("CINET_V1"), ClientConstant.FUNAIN_HOSHO_MEISAI_LIST_INDEX);
            Assert.Equal(Kind("SELTAVIK"), ClientConstant.FUNAIN_HOSHO_MEISAI_MEISHO + ClientConstant.STRING_1);

            Assert.Equal(Kind("CINET_V1"), ClientConstant.DataImportHanyobanKbnCompass.CINET_DATA);
            Assert.Equal(Kind("BCS"), ClientConstant.DataImportHanyobanKbnCompass.BCS_DATA);
            Assert.Equal(Kind("BCS_KOJI"), ClientConstant.DataImportHanyobanKbnCompass.BCS_KEISHIKI_OUT_OLD_DATA);
            Assert.Equal(Kind("RIBC"), ClientConstant.DataImportHanyobanKbnCompass.RIBC_DATA);
            Assert.Equal(Kind("EXCEL"), ClientConstant.DataImportHanyobanKbnCompass.EXCEL_DATA);
            Assert.Equal(Kind("COMPASSV2"), ClientConstant.DataImportHanyobanKbnCompass.COMPASS_HYOJUN_EXCEL);
            Assert.Equal(Kind("MITSUMORIKUN"), ClientConstant.DataImportHanyobanKbnCompass.MITSUMORIKUNPRO_DATA);
            Assert.Equal(Kind("COMPASSV3"), ClientConstant.DataImportHanyobanKbnCompass.CV3_DATA);
            Assert.Equal(Kind("SETSUBIEXCEL"), ClientConstant.DataImportHanyobanKbnCompass.EXCEL_SETSUBI_PRO_DATA);
            Assert.Equal(Kind("EXCELTORIKOMI_KAISO_PRO"), ClientConstant.DataImportHanyobanKbnCompass.RENGO_KAISO_EXCEL_DATA);
            Assert.Equal(Kind("SETSUBI_IFC"), ClientConstant.DataImportHanyobanKbnCompass.SETSUBI_IFC_DATA);
        }
    }
}
