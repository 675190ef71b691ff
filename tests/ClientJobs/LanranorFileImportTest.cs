using System;
using Xunit;

namespace Tests.ClientJobs
{
    // The Lanranor import's byte-limit rule (D110 readBizCsvFile, which also opens its error window
    // and so cannot run under Mono): a field over its Shift_JIS byte limit is refused with an error
    // row, one at the limit passes.
    public class LanranorFileImportTest
    {
        [Fact]
        public void AFieldOverItsByteLimitIsRefusedAndOneAtTheLimitPasses()
        {
            Type common = ClientJob.Model("Z006_LanranorCustomCommon");
            object check = Activator.CreateInstance(common);
            int max = (int)common.GetField("LANRANOR_MAX_BYTE_BUKENMEI").GetValue(null);
            object item = Enum.Parse(common.GetNestedType("LANRANOR_KBN_IMPORT_OPCD_6"), "物件名称");

            // full-width characters count two bytes each
            Assert.Null(ClientJob.Call(check, "BizStrMaxByteChk", new string('建', max / 2), max, item));
            object error = ClientJob.Call(check, "BizStrMaxByteChk", new string('建', max / 2) + "a", max, item);
            Assert.NotNull(error);
            Assert.Contains(max.ToString(), (string)ClientJob.Get(error, "ErrorMessage"));
        }
    }
}
