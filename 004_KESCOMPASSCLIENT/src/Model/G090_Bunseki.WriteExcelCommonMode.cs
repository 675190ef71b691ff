/*
 * Client-side logic for the analysis screen that calls the G090 web services through the shared
 * EsHttpClient instance and fills an XlsxCreator workbook. Each service call turns the returned
 * status string into a result and deserializes the payload only when that status is not ERROR.
 * writeExcelCommonMode writes one worksheet row per analysis record and stores property values on
 * the workbook. It then sends the workbook state, with the property and cost data, to MakeExcel
 * and reopens the workbook for editing unless the service reports an outright error.
 */
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class G090_Bunseki
    {
        /// <summary>
        /// 分析書マスタを書き込む
        /// </summary>
        /// <param name="bukens"></param>
        /// <returns></returns>
        public async Task<bool> writeBunsekiSubject(UdtIOBunsekiSubject bukens)
        {
            var client = EsHttpClient.Instance;

            var sendObject = new WsIOBunsekiBukenCompareTaisho();
            sendObject.BunsekiBukenCompareTaishoInf = bukens;

            var response = await client.SendRequestAsync(null, "G090_BunsekiBukenHikakuhyoOut.svc/WriteBunsekiSubject", bukens, "writeBukenSubjectAsync");
            // The status string is parsed with Enum.Parse into G090_WRITE_BUNSEKI_SUBJECT, so a
            // status that is neither a member name nor a number throws instead of returning. Only
            // the ERROR member gives false; every other member counts as success.
            var status = ServiceUtility.GetStatus(response);

            //書込み失敗
            if ((ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT)Enum.Parse(typeof(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT), status) == ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERROR)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 分析書マスタの読み込み
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<UdtBunsekiMst>> getMstBunsekiParam()
        {
            var client = EsHttpClient.Instance;

            // ReadMstBunsekiParam takes no input, so an empty string is sent as the body. The
            // reply is judged with the same status enum as the write call.
            var response = await client.SendRequestAsync(null, "G090_BunsekiBukenHikakuhyoOut.svc/ReadMstBunsekiParam", string.Empty);

            var status = ServiceUtility.GetStatus(response);
            ServiceUtility.GetResponseObject<IEnumerable<UdtBunsekiMst>>(response);

            //読込み失敗
            if ((ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT)Enum.Parse(typeof(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT), status) == ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERROR)
            {
                // A failed read gives null rather than an empty sequence, so callers must check
                // for null before enumerating.
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtBunsekiMst>>(response);
        }

        /// <summary>
        /// 列挙体の値から汎用名称の一覧を作る
        /// </summary>
        /// <typeparam name="T">列挙体</typeparam>
        /// <param name="categoryNo">カテゴリNo</param>
        /// <returns></returns>
        private static IEnumerable<UdtHanyoNameRet> makeEnumHanyoNameList<T>(int categoryNo)
        {
            // Yields one entry per member of T, in the order Enum.GetValues returns them, which is
            // sorted by underlying value. For example, with members A = 5 and B = 7 under category
            // 3, the entries are (3, 5, "A", DISP_NO 1) and then (3, 7, "B", 2). The iterator is
            // lazy, so dispNo restarts at 1 on each enumeration, and a non-enum T throws only once
            // enumeration begins.
            var dispNo = 1;
            foreach (T item in Enum.GetValues(typeof(T)))
            {
                var hanyoName = new UdtHanyoNameRet();
                hanyoName.CATEGORY_NO = categoryNo;
                // Convert.ToInt32 stores the member's underlying numeric value. A long or uint
                // enum value outside the Int32 range throws OverflowException.
                hanyoName.HANYO_MEISHO_KBN = Convert.ToInt32(item);
                hanyoName.HEADER_FLG = false;
                hanyoName.HANYO_NM = item.ToString();
                hanyoName.DISP_NO = dispNo++;
                yield return hanyoName;
            }
        }

        /// <summary>
        /// 分析対象の読み込み
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static async Task<UdtIOBunsekiSubject> getBunsekiSubject(UdtBunsekiHikakuKG param)
        {
            var client = EsHttpClient.Instance;
            // Uses the same status handling as the other reads: an unknown status string throws,
            // ERROR returns null, and any other member deserializes the reply as
            // UdtIOBunsekiSubject.
            var response = await client.SendRequestAsync(null, "G090_BunsekiBukenHikakuhyoOut.svc/ReadBunsekiSubject", param, "getBunsekiSubject");

            var status = ServiceUtility.GetStatus(response);

            //読込み失敗
            if ((ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT)Enum.Parse(typeof(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT), status) == ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<UdtIOBunsekiSubject>(response);
        }

        /// <summary>
        /// 分析情報Excel書き込み
        /// </summary>
        /// <param name="excel">エクセル</param>
        /// <param name="fileFullName">ファイル名</param>
        /// <param name="data">分析情報</param>
        /// <param name="bukenInfo">物件情報</param>
        /// <param name="totalShokeihiAndRT">工事原価合計（諸経費とRT差引き）</param>
        /// <param name="sedaiKanriNM">世代名</param>
        /// <param name="cellAttr">セル編集属性</param>
        /// <param name="syosaiBunNmDict">詳細分類名ディクショナリ</param>
        /// <param name="mototei">元停</param>
        /// <returns>ExcelError.jsで定義されているEXCEL_ERROR列挙体の通りのリターン値</returns>
        public async Task<int> writeExcelCommonMode(
              XlsxCreator excel
            , string fileFullName
            , IEnumerable<UdtBunsekiParam> data
            , UdtBukenInf bukenInfo
            , UdtTotalShokeihiAndRT totalShokeihiAndRT
            , string sedaiKanriNM
            , Dictionary<G090_CellExtensions.Pair, G090_CellExtensions.Attr> cellAttr
            , Dictionary<int, Dictionary<int, string>> syosaiBunNmDict
            , int? mototei)
        {
            var client = EsHttpClient.Instance;

            //書込みパックを作る
            var wrpack = new WsIOExcelPack();
            wrpack.ExcelPath = fileFullName;
            var pkDatalist = new List<UdtBunsekiParam>();

            // The row counter starts at the reserved row count and is incremented before each
            // record is written. If RaReservedRows were 5, the first record would go to row 6 and
            // the second to row 7.
            int r = G090_CellExtensions.RaReservedRows;

            foreach (var b in data)
            {
                pkDatalist.Add(b);
                r += 1;

                Dictionary<G090_CellExtensions.Pair, G090_CellExtensions.Attr> ptrCellAttr =
                    new Dictionary<G090_CellExtensions.Pair, G090_CellExtensions.Attr>();

                // Each record starts from a new dictionary filled from cellAttr, and the row
                // values below are set on this copy. cellAttr itself is reused later for the
                // property loop and is serialized into the pack.
                ptrCellAttr.AddPair(cellAttr);

                // Every value in this row is passed with the same row number r. The
                // detail-category name is looked up by SHOSAI_BUNRUI_CD and then by BUNRUI_CD. It
                // throws InvalidOperationException if either code is null, and
                // KeyNotFoundException if the dictionary lacks that pair.
                ptrCellAttr.SetValueFromPtr(r, sedaiKanriNM);

                // 詳細分類名
                ptrCellAttr.SetValueFromPtr(r, syosaiBunNmDict[b.SHOSAI_BUNRUI_CD.Value][b.BUNRUI_CD.Value]);

                ptrCellAttr.SetValueFromPtr(r, b.BUKKEN_NO);
                ptrCellAttr.SetValueFromPtr(r, b.HONTAI_KOJI_KAKAKU);
                ptrCellAttr.SetValueFromPtr(r, b.HONTAI_MENSEKI);
                ptrCellAttr.SetValueFromPtr(r, b.JUTAKU_NYUJO);
                ptrCellAttr.SetValueFromPtr(r, b.JIGEN_NINZU);
                ptrCellAttr.SetValueFromPtr(r, b.JIGEN_KAKAKU);
                ptrCellAttr.SetValueFromPtr(r, b.ZOKUSEI_SHISETSU_NINZU);
                ptrCellAttr.SetValueFromPtr(r, b.ZOKUSEI_SHISETSU_KAKAKU);
                ptrCellAttr.SetValueFromPtr(r, b.ZOKUSEI_SHISETSU_MENSEKI);
                ptrCellAttr.SetValueFromPtr(r, b.ZOKUSEI_SHISETSU_SHOKEN);

                excel.Write(ptrCellAttr);
            }
            wrpack.Datalist = pkDatalist;

            // 値の保存
            excel.SetValue("AljcMototeiUpdateFlg", mototei);

            /* 物件情報 */
            var tempCellAttr = new Dictionary<G090_CellExtensions.Pair, G090_CellExtensions.Attr>();
            tempCellAttr.AddPair(cellAttr);
            // Each entry whose TargetKey matches a case below stores the matching bukenInfo field
            // under that entry's ParameterID. Entries with any other TargetKey are skipped, and
            // entries that share a TargetKey all get the same value.
            foreach (var g090AttrPair in tempCellAttr)
            {
                switch (g090AttrPair.Value.TargetKey)
                {
                    case var tKey when tKey == "NendoNo":
                        excel.SetValue(g090AttrPair.Key.ParameterID, bukenInfo.NENDO); // 年度
                        break;
                    case var tKey when tKey == "BunsekiSyubetsuCD":
                        // The code is turned into a string, parsed as HIKAKUHYO_SHUBETSU, and cast
                        // back to int. A numeric string such as "2" gives 2, a member name gives
                        // that member's value, and any other text throws.
                        excel.SetValue(g090AttrPair.Key.ParameterID
                            , (int)Enum.Parse(typeof(AppConstant.HIKAKUHYO_SHUBETSU), bukenInfo.BUNSEKI_SHUBETSU_CD.ToString())); // 分析種別CD
                        break;
                    case var tKey when tKey == "KojiKeitaiKB":
                        excel.SetValue(g090AttrPair.Key.ParameterID, bukenInfo.KOJI_KEITAI_KBN); // 工事形態区分
                        break;
                    case var tKey when tKey == "ShikouKB":
                        excel.SetValue(g090AttrPair.Key.ParameterID, bukenInfo.SHIKO_CATEGORY_KBN); // 施工区分
                        break;
                    case var tKey when tKey == "BunyaKB":
                        excel.SetValue(g090AttrPair.Key.ParameterID, bukenInfo.GYOMU_BUNYA_KBN); // 業務分野区分
                        break;
                    case var tKey when tKey == "JutakuNyujoType":
                        excel.SetValue(g090AttrPair.Key.ParameterID, bukenInfo.JUTAKU_NYUJO_TYPE_KBN); // 住宅型入所タイプ
                        break;
                    case var tKey when tKey == "JigenRyudoKB":
                        excel.SetValue(g090AttrPair.Key.ParameterID, bukenInfo.JIGEN_RYUDO_KBN); // 時限流動区分
                        break;
                    case var tKey when tKey == "AljcTeigenGk":
                        excel.SetValue(g090AttrPair.Key.ParameterID, bukenInfo.ARAJO_GENTEI_KINGAKU);
                        break;
                    case var tKey when tKey == "AnbunAnpKB":
                        excel.SetValue(g090AttrPair.Key.ParameterID, bukenInfo.GEN_KOJIKAKAKU_KBN);
                        break;
                    case var tKey when tKey == "AljcGentei50Gk":
                        excel.SetValue(g090AttrPair.Key.ParameterID, bukenInfo.ARAJO_GENTEI_50_KINGAKU);
                        break;
                }
            }

            //セル編集パック
            var pack = new WsIOCellEditPack();
            pack.BookPath = excel.FileName;
            // Property holds the JSON of the caller's cellAttr, not of the per-row copies.
            // UnionValues is read only after all the row writes and SetValue calls above have run.
            pack.Property = Newtonsoft.Json.JsonConvert.SerializeObject(cellAttr);
            pack.SheetName = excel.ActiveWorksheetName;
            pack.UnionValues = excel.GetValues();

            //物件情報
            pack.BukenInfo = bukenInfo;
            pack.ShokeihiAndRt = totalShokeihiAndRT;
            // When WK_SEKOKEIKAKUSHO_KBN is 1, the four RIKURIGE amounts are added to
            // SHOKEN_KEIKAKUSHO before sending. For example, 1000 plus 200, 0, 50 and 30 gives
            // 1280.
            if (bukenInfo.WK_SEKOKEIKAKUSHO_KBN == 1)
            {
                var shokenKeikakusho = pack.ShokeihiAndRt.SHOKEN_KEIKAKUSHO;
                if (bukenInfo.RIKURIGE_MAE_HANDOWATASHI_KINGAKU != 0)
                {
                    shokenKeikakusho += bukenInfo.RIKURIGE_MAE_HANDOWATASHI_KINGAKU;
                }
                if (bukenInfo.RIKURIGE_MAE_SONGAI_HOSHO_KINGAKU != 0)
                {
                    shokenKeikakusho += bukenInfo.RIKURIGE_MAE_SONGAI_HOSHO_KINGAKU;
                }
                if (bukenInfo.RIKURIGE_MAE_CMGE_FEE_KINGAKU != 0)
                {
                    shokenKeikakusho += bukenInfo.RIKURIGE_MAE_CMGE_FEE_KINGAKU;
                }
                if (bukenInfo.RIKURIGE_ATO_HANDOWATASHI_KINGAKU != 0)
                {
                    shokenKeikakusho += bukenInfo.RIKURIGE_ATO_HANDOWATASHI_KINGAKU;
                }
                pack.ShokeihiAndRt.SHOKEN_KEIKAKUSHO = shokenKeikakusho;
            }

            //取り込むシート名
            pack.SheetName = excel.ActiveWorksheetName;


            var response = await client.SendRequestAsync(null, "G090_ExcelOutput.svc/MakeExcel", pack);
            var status = ServiceUtility.GetStatus(response);

            // ERR shows the response-error message and returns ERROR without calling excel.Update,
            // so the workbook is not reopened on this path.
            if (status == AppConstant.WS_STATUS_ERR)
            {
                MessageBox.Show(AppConstant.ERRMSG_RESPONSE_ERROR);
                return (int)ExcelError.EXCEL_ERROR.ERROR;
            }

            if (status == AppConstant.WS_STATUS_NG || status == AppConstant.WS_STATUS_WARN)
            {
                // NG and WARN both end in ERROR. First, any UdtMiptInf entries in the reply are
                // merged into the workbook, and the workbook is then reopened for editing.
                var miptInf = response.GetRefObject<IEnumerable<UdtMiptInf>>();
                //貼付失敗をお知らせする
                if (miptInf != null)
                {
                    //貼り付け失敗
                    excel.UnionValues(miptInf);
                }

                //取り込んだExcelを編集可能で開く
                excel.Update();
                return (int)ExcelError.EXCEL_ERROR.ERROR;
            }

            //取り込んだExcelを編集可能で開く
            excel.Update();
            // Any status other than ERR, NG or WARN is treated as success.
            return (int)ExcelError.EXCEL_ERROR.NO_ERROR;
        }

    }
}
