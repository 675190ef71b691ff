/*
 * Checks data objects and view models as the screens drive them: a new generation in the master
 * import menu, change flag tracking, JSON transfer of service objects, and reading service answers
 * into lists that can be edited. It also covers setting values from text by property name or
 * binding path, formatted input values, and copying project buken rows. Service answers are
 * HttpResponseMessage instances holding fixed JSON.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net.Http;
using System.Text;
using BRATEFEN.Utility;
using System.Runtime.Serialization.Json;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Xunit;

namespace Tests.CommonLibData
{
    public class DataObjectTest
    {
        [Fact]
        public void MasterImportNewGenerationIsSentByNameWithNoNumber()
        {
            // B010_023's 新規: the new generation goes to the server with no number (romuTankaSedai null) and its name
            var vm = new VmMasterTorikomiMenu { RomuTankaListNew = new List<UdtSedaiRet> { new UdtSedaiRet { MASTER_KBN = 5, SEDAI_NO = 12, SEDAI_NM = "R12" } } };

            // Wait blocks until the asynchronous addition is done, so the asserts see its result.
            vm.AddNewItemIfNeeded("NEW", true, VmMasterTorikomiMenu.MASTER_KBN.ROMU_TANKA).Wait();

            Assert.Null(vm.RomuTankaSelectedValue);
            // Single finds the added row by its null SEDAI_NO, which also proves that only one
            // such row exists.
            Assert.Equal("NEW", vm.RomuTankaListNew.Single(x => x.SEDAI_NO == vm.RomuTankaSelectedValue).SEDAI_NM);
        }

        [Fact]
        public void InputSettingsTickedAfterLoadIsMarkedForSaving()
        {
            // E030_010's load: the settings read into the view model, then ChangeFlag cleared; its OK saves only when ChangeFlag
            var vm = new VmInputSettings { LOCK_BUI = true, LOCK_TANKA = false };
            // Clearing the flag after the initializer marks the end of loading; only the change
            // that follows should set it again.
            vm.ChangeFlag = false;

            vm.LOCK_TANKA = true;

            Assert.True(vm.ChangeFlag);
        }

        [Fact]
        public void MeisaiDataSentToTheServiceArrivesWhole()
        {
            // A number, a string and a flag are each checked after the round trip.
            var ws = new WsMeisaiData { MeisaiList = new[] { new UdtIOMeisaiInf { KEI_KBN = 2, HASU_CHOSEI_CD = "01", KARAGYO_FLG = true } } };

            // the JSON form in which ServiceUtility sends requests and reads responses
            var serializer = new DataContractJsonSerializer(typeof(WsMeisaiData));
            var json = new MemoryStream();
            serializer.WriteObject(json, ws);
            // The stream must be rewound before ReadObject, which would otherwise start at the end
            // of what was written.
            json.Position = 0;
            UdtIOMeisaiInf meisai = ((WsMeisaiData)serializer.ReadObject(json)).MeisaiList.Single();

            Assert.Equal(2, meisai.KEI_KBN);
            Assert.Equal("01", meisai.HASU_CHOSEI_CD);
            Assert.True(meisai.KARAGYO_FLG);
        }

        [Fact]
        public void EstimateTreeAnswerIsReadWithEachNode()
        {
            // the answer of E010_Mitsumori.svc/GetMitsumoriTree, read as the estimate panel reads it
            var response = new HttpResponseMessage
            {
                Content = new StringContent("{\"UchiwakeTreeList\":[{\"UCHIWAKE_NO\":1,\"UCHIWAKE_NM\":\"建築\"},{\"UCHIWAKE_NO\":2,\"OYA_UCHIWAKE_NO\":1,\"UCHIWAKE_NM\":\"躯体\",\"BI_KIN\":1200.5}]}", Encoding.UTF8)
            };

            // The JSON body is read into WsMitsumoriTree, and BI_KIN must come back as the exact
            // decimal 1200.5.
            var tree = ServiceUtility.GetResponseObject<WsMitsumoriTree>(response).UchiwakeTreeList.ToList();

            Assert.Equal(new[] { "建築", "躯体" }, tree.Select(n => n.UCHIWAKE_NM));
            Assert.Equal(1, tree[1].OYA_UCHIWAKE_NO);
            Assert.Equal(1200.5m, tree[1].BI_KIN);
        }

        [Fact]
        public void ListAnswerTakesTheBlankRowTheBreakdownDetailInserts()
        {
            // E013's setComboAsync reads E013_UchiwakeShousai.svc/GetMstSetsubiIkatsuBList as IEnumerable, casts it to IList and inserts a blank first row
            var response = new HttpResponseMessage { Content = new StringContent("[{\"BUKEN_NO\":7,\"IKATSU_SHORI_NM\":\"空調\",\"IKATSU_SHORI_NO\":1}]", Encoding.UTF8) };

            // The cast needs the returned sequence to be a list, and Insert needs it resizable,
            // since an array would throw NotSupportedException.
            var list = (IList<UdtSetsubiIkatsuB>)ServiceUtility.GetResponseObject<IEnumerable<UdtSetsubiIkatsuB>>(response);
            list.Insert(0, new UdtSetsubiIkatsuB());

            Assert.Equal(new[] { null, "空調" }, list.Select(x => x.IKATSU_SHORI_NM));
        }

        [Fact]
        public void KagamiAnswerDetailListTakesTheGridsDeleteAndInsert()
        {
            // C031_020 binds the mstJokenDetail of C031_KagamiYokosho.svc/GetKagamiYokosho's answer to its grid, whose row delete and insert edit that list
            var response = new HttpResponseMessage { Content = new StringContent("{\"mstJokenDetail\":[{\"KOMOKU_NM\":\"見積範囲\"},{\"KOMOKU_NM\":\"支払条件\"}]}", Encoding.UTF8) };

            // RemoveAt and Add likewise need mstJokenDetail to be a resizable list, not an array.
            var details = (IList<UdtDatJokenDetail>)ServiceUtility.GetResponseObject<WsKagamiYokosho>(response).mstJokenDetail;
            details.RemoveAt(0);
            details.Add(new UdtDatJokenDetail { KOMOKU_NM = "別途工事" });

            Assert.Equal(new[] { "支払条件", "別途工事" }, details.Select(x => x.KOMOKU_NM));
        }

        [Fact]
        public void EnteredCellTextIsStoredAsTheColumnTypeAndTheOldValueReturned()
        {
            var meisai = new UdtIOMeisaiInf { KEI_KBN = 1 };

            // The text is converted to the property's type, and the old value comes back as text:
            // 1 before the call, 3 after it.
            Assert.Equal("1", meisai.SetPropertyValue("KEI_KBN", "3"));
            Assert.Equal(3, meisai.KEI_KBN);
            // Empty text clears the nullable number to null, and the previous 3 is returned.
            Assert.Equal("3", meisai.SetPropertyValue("KEI_KBN", ""));
            Assert.Null(meisai.KEI_KBN);
            // With no previous value, the return is null.
            Assert.Null(meisai.SetPropertyValue("HASU_CHOSEI_CD", "02"));
            Assert.Equal("02", meisai.HASU_CHOSEI_CD);
        }

        [Fact]
        public void RowForTheProcessesTakesCellValuesByBindingPath()
        {
            // The third row has no HANYO_MEISHO_KBN and gets no CustomInput entry; the other two
            // give keys 0 and 2.
            var mototei = new[] { new UdtHanyoNameRet { HANYO_MEISHO_KBN = 0 }, new UdtHanyoNameRet { HANYO_MEISHO_KBN = 2 }, new UdtHanyoNameRet() };
            var row = new VmMeisaiView(mototei, "N") { MeisaiKihon = new UdtIOMeisaiInf() };

            Assert.Equal("N", row.KanriRowState);
            Assert.Equal(new[] { 0, 2 }, row.CustomInput.Keys.ToArray());
            // Binding paths with an index reach into collections indexed by 2. The text 4 for
            // KEI_KBN is stored as the number 4.
            row.SetValueFromProperty("MeisaiName[2].SplitValue", "壁");
            row.SetValueFromProperty("MeisaiKihon.KEI_KBN", "4");
            Assert.Equal("壁", row.MeisaiName[2].SplitValue);
            row.SetValueFromProperty("MeisaiDetail[2].MEISAI_NM", "床");
            Assert.Equal("床", row.MeisaiDetail[2].MEISAI_NM);
            Assert.Equal(4, row.MeisaiKihon.KEI_KBN);
        }

        [Fact]
        public void ValueSetByTheProgramIsFormattedAndMarkedSoTheInputHandlerSkipsIt()
        {
            var input = new VmCustomInputMeisai();
            var changed = new List<string>();
            input.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            // SetSuryo formats the value with two places, sets SuryoEventCancelFlg so the input
            // handler skips this change, and raises PropertyChanged for Suryo.
            input.SetSuryo(1234.5m, 2);

            // Comparing against ToString("N2") keeps the expected text in step with the culture of
            // the machine running the test.
            Assert.Equal(1234.5m.ToString("N2"), input.Suryo);
            Assert.True(input.SuryoEventCancelFlg);
            Assert.Contains("Suryo", changed);
        }

        [Fact]
        public void ListRowIsACopyOfTheProjectBuken()
        {
            var buken = new UdtIOProjectBukenInf { BUKEN_NM_1 = "A棟", PROJECT_NM = "P" };

            // GetDownCast makes the _List row from the project buken. GetCopy must give an
            // independent object: renaming the copy leaves the row as it was, while PROJECT_NM
            // carries over.
            UdtIOProjectBukenInf_List row = buken.GetDownCast();
            UdtIOProjectBukenInf_List copy = row.GetCopy();
            copy.BUKEN_NM_1 = "B棟";

            Assert.Equal("A棟", row.BUKEN_NM_1);
            Assert.Equal("P", copy.PROJECT_NM);
        }
    }
}
