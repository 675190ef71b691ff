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

        // Work items 2 and 3 under item 1, in the file in reverse order of their OrderNo.
        private static readonly string[] Items =
        {
            "ID,ParentID,OrderNo,DispNo,Name,Quantity,Unit,Level,K1,K2,K3,SRCode,SRName,X",
            "1,0,1,1,幹線設備工事,1,式,1,,,,,,",
            "2,1,2,1-2,配管工事,2,式,2,,,,,,",
            "3,1,1,1-1,配線工事,1,式,2,,,,,,",
        };

        // A BillQuantity line of 58 fields under work item 2: ID, OrderNo, ConstructionID,
        // MaterialName2, Quantity and CostPrice (columns 0, 1, 2, 15, 21, 31).
        private static string Bill(string id, string quantity, string costPrice)
        {
            var bill = Enumerable.Repeat(string.Empty, 58).ToArray();
            bill[0] = id;
            bill[1] = "1";
            bill[2] = "2";
            bill[15] = "VVF";
            bill[21] = quantity;
            bill[31] = costPrice;
            return string.Join(",", bill);
        }

        // readText on the pair (what ImportFile runs after the folder dialog when only the text pair is there).
        private static object ReadText(string[] items, string bill, out string result)
        {
            var dir = ClientJob.TempDir();
            var sjis = Encoding.GetEncoding("Shift_JIS");
            File.WriteAllLines(Path.Combine(dir.FullName, "ConstructionList.txt"), items, sjis);
            File.WriteAllLines(Path.Combine(dir.FullName, "BillQuantity.txt"), new[] { string.Join(",", Enumerable.Range(0, 58)), bill }, sjis);
            var import = Activator.CreateInstance(ClientJob.Model("D070_MitsumorikunFileImport"));
            ClientJob.Set(import, "torikomiSetei", new UdtDataTorikomiSeteiPrm { DIRECTORY_PATH = dir.FullName });
            ClientJob.Call(import, "checkMitsumorikunFileExists", dir.FullName, "*.txt");
            result = ClientJob.Call(import, "readText").ToString();
            return import;
        }

        // ImportFile's steps after the read: siblings are renumbered in the file's OrderNo, and a
        // work item's price is the sum of its quantity rows' quantity x cost price (decimals kept).
        [Fact]
        public void WorkItemsAreOrderedAndPricedFromTheirQuantityRows()
        {
            var import = ReadText(Items, Bill("10", "12.5", "100.5"), out var result);
            Assert.Equal("SUCCESS", result);

            ClientJob.Call(import, "convertData");
            ClientJob.Call(import, "setOyaUchiwakeNo");
            ClientJob.Call(import, "setKgDispNo");

            var items = (IList<DObjMitsumorikunKojikomokuWork>)ClientJob.Get(import, "kojikomokuWork");
            Assert.Equal(new int?[] { 1, 2, 1 }, items.Select(i => (int?)i.OrderNo));
            Assert.Equal(1256.25m, items[1].Tanka);
            Assert.Equal(2512.5m, items[1].Kingaku);
        }

        // A parent two levels up is priced from its child's amount, which is itself priced from
        // the quantity rows of the grandchild: 2 x 100 = 200, x3 = 600, x2 = 1200, x1 = 1200.
        [Fact]
        public void AnUpperWorkItemIsPricedFromItsChildsComputedAmount()
        {
            var items = new[]
            {
                Items[0],
                "1,0,1,1,幹線設備工事,1,式,1,,,,,,",
                "2,1,1,1-1,配管工事,2,式,2,,,,,,",
                "3,2,1,1-1-1,配線工事,3,式,3,,,,,,",
            };
            var bill = Bill("10", "2", "100").Split(',');
            bill[2] = "3";
            var import = ReadText(items, string.Join(",", bill), out var result);
            Assert.Equal("SUCCESS", result);

            ClientJob.Call(import, "convertData");
            ClientJob.Call(import, "setOyaUchiwakeNo");
            ClientJob.Call(import, "setKgDispNo");

            var work = (IList<DObjMitsumorikunKojikomokuWork>)ClientJob.Get(import, "kojikomokuWork");
            Assert.Equal(new decimal?[] { 1200m, 1200m, 600m }, work.Select(i => i.Kingaku));
        }

        // Values outside a column's rule stop the import, with the line and the rule's number listed:
        // a level above 10 or below 1, a quantity row ID below 0, a line without 14 fields.
        [Theory]
        [InlineData(2, 7, "11", 3, "10")]
        [InlineData(2, 7, "0", 3, "1")]
        [InlineData(2, 13, null, 3, "14")]
        [InlineData(-1, 0, "-1", 2, "0")]
        public void AValueOutsideItsRuleStopsTheImport(int itemLine, int field, string value, int row, string number)
        {
            var items = (string[])Items.Clone();
            var bill = Bill(itemLine < 0 ? value : "10", "12", "100");
            if (itemLine >= 0)
            {
                var fields = items[itemLine].Split(',').ToList();
                if (value == null)
                {
                    fields.RemoveAt(field);
                }
                else
                {
                    fields[field] = value;
                }
                items[itemLine] = string.Join(",", fields);
            }

            var import = ReadText(items, bill, out var result);

            Assert.Equal("ERR_DATA_FORMAT", result);
            var error = ((IList<VmImportErrorList>)ClientJob.Get(import, "importErrorList")).Single();
            Assert.Equal(row, error.RowNumber);
            Assert.Contains(number, error.ErrorMessage);
            Assert.DoesNotContain("{0}", error.ErrorMessage);
        }
    }
}
