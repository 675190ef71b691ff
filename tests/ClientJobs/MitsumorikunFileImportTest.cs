using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Xunit;

namespace Tests.ClientJobs
{
    public class MitsumorikunFileImportTest
    {
        // ImportFile after the folder dialog: with no xlsx pair in the folder, the text pair
        // ConstructionList/BillQuantity is found and read (a header line, then 14 and 58 fields).
        [Fact]
        public void ATextPairInTheFolderIsReadIntoWorkItemsAndQuantityRows()
        {
            var dir = ClientJob.TempDir();
            var sjis = Encoding.GetEncoding("Shift_JIS");
            File.WriteAllLines(Path.Combine(dir.FullName, "ConstructionList.txt"), new[]
            {
                "ID,ParentID,OrderNo,DispNo,Name,Quantity,Unit,Level,K1,K2,K3,SRCode,SRName,X",
                "1,0,1,1,幹線設備工事,1,式,1,,,,,,",
                "2,1,1,1-1,配管工事,2,式,2,,,,,,",
            }, sjis);
            var bill = new string[58];
            for (int i = 0; i < bill.Length; i++)
            {
                bill[i] = string.Empty;
            }
            bill[0] = "10";      // ID
            bill[1] = "1";       // OrderNo
            bill[2] = "2";       // ConstructionID
            bill[15] = "VVF";    // MaterialName2
            bill[21] = "12";     // Quantity
            bill[22] = "m";      // QuantityUnit
            File.WriteAllLines(Path.Combine(dir.FullName, "BillQuantity.txt"), new[] { string.Join(",", Enumerable.Range(0, 58)), string.Join(",", bill) }, sjis);

            var import = Activator.CreateInstance(ClientJob.Model("D070_MitsumorikunFileImport"));
            ClientJob.Set(import, "torikomiSetei", new UdtDataTorikomiSeteiPrm { DIRECTORY_PATH = dir.FullName });
            Assert.False((bool)ClientJob.Call(import, "checkMitsumorikunFileExists", dir.FullName, "*.xlsx"));
            Assert.True((bool)ClientJob.Call(import, "checkMitsumorikunFileExists", dir.FullName, "*.txt"));
            Assert.Equal("SUCCESS", ClientJob.Call(import, "readText").ToString());

            Assert.Empty((IEnumerable<VmImportErrorList>)ClientJob.Get(import, "importErrorList"));
            var items = (IList<DObjMitsumorikunKojikomokuWork>)ClientJob.Get(import, "kojikomokuWork");
            Assert.Equal(new int?[] { 2, 3 }, items.Select(i => (int?)i.Gyo_No));
            Assert.Equal(2L, items[1].ID);
            Assert.Equal(1L, items[1].ParentID);
            Assert.Equal("配管工事", items[1].Name);
            Assert.Equal(2m, items[1].Quantity);
            var quantity = ((IList<DObjMitsumorikunSuryomeisaiWork>)ClientJob.Get(import, "suryomeisaiWork")).Single();
            Assert.Equal(2L, quantity.ConstructionID);
            Assert.Equal("VVF", quantity.MaterialName2);
            Assert.Equal(12m, Convert.ToDecimal(quantity.Quantity));
            Assert.Equal("m", quantity.QuantityUnit);
        }
    }
}
