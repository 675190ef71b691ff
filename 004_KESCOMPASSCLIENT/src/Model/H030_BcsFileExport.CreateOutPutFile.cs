/*
 * Builds the complete list of BCS work rows for a data export, then writes it to a file or keeps
 * it for comparison. The response lists are copied into instance fields, line items are optionally
 * aggregated, and field length limits are chosen by version. The method emits a root "P" row, then
 * walks each top-level breakdown, its subtree of breakdowns and their line items. End rows are
 * held in a dictionary keyed by SO_NO and released once a later row has a smaller SO_NO, or when
 * the subtree ends. Hierarchy numbers come from the shared kanriKaisoNo counters through
 * setKanriKaisoNo and getKanriKaisoNo, so rows must be built in tree order. A closing "T" row ends
 * the list.
 */
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// --------------------------------------------------------
    /// <summary>
    ///     [BCS][データ提供]クラス </summary>
    /// --------------------------------------------------------

    public partial class H030_BcsFileExport : H000_FileExportBase
    {
        /// <summary>
        /// Returns false after showing an error dialog when the temp directory cannot be created or
        /// the file write does not succeed. Otherwise it returns true, including in VE_MODE, where
        /// nothing is written.
        /// </summary>
        public override bool CreateOutPutFile(WsDatateikyoRet datateikyoRet, VmExportInfo exportInfo)
        {
            //端数計算準備
            hasuKeisan = new HasuKeisan();
            // The rounding helper is a field that is rebuilt for every export from
            // HasuKbnDetailList, and it must be ready before any row is built below.
            hasuKeisan.Initialize(datateikyoRet.HasuKbnDetailList);

            //変更前BCS要素
            var BCSItemsBefore = new Dictionary<int, Tuple<DObjBcsFileWork, int>>();

            //区分：移行
            var BCSItemsDivisionIko = new Dictionary<int, List<DObjBcsFileWork>>();

            //明細情報
            datateikyoMeisaiInfRet = datateikyoRet.MeisaiInfRetList;
            //明細詳細
            datateikyoMeisaiDetailRet = datateikyoRet.MeisaiDetailRetList;
            //明細摘要情報
            datateikyoMeisaikeTekiyoRet = datateikyoRet.MeisaikeTekiyoRetList;
            //科目詳細情報
            datateikyoKohiDetailRet = datateikyoRet.KohiDetailRetList;
            //内訳情報
            datateikyoUchiwakeInfRet = datateikyoRet.UchiwakeInfRetList;
            //内訳詳細情報
            datateikyoUchiwakeDetailRet = datateikyoRet.UchiwakeDetailRetList;
            //内訳摘要情報
            datateikyoUchiwakeTekiyoRet = datateikyoRet.UchiwakeTekiyoRetList;

            deleteKankeiGirare();

            //値引まとめ作成
            createNebiki();

            //出力バージョン
            version = exportInfo.SelectVersion + 1;

            //管理階層Noを初期化
            for (int d = 0; d < kanriKaisoNo.Count(); d++)
            {
                // Every hierarchy counter is reset so numbering from an earlier export does not
                // carry over; each setKanriKaisoNo call below builds on these values.
                kanriKaisoNo[d] = 0;
            }

            //データ提供形式
            dataTeikyoKeishiki = exportInfo.DataOffer;
            //コメントP行出力
            meisaiCommentGyoTeikyo = exportInfo.CommentPGyoOutFlg;
            //部位名称下段出力
            buiMeishogedanAdd = exportInfo.BuiMeishogedanOutputFlg;
            //種目・科目・細目・部位コード出力
            shumokuKamokuSaimokuBuiCdOutput = exportInfo.BcsShumokuKamokuSaimokuBuiCdOutPutFlg;

            //BCS見出し諸元出力フラグ
            kamokuSetFlg = Settings.Default.ENV_EXP_KAISO_CODE_AT_BCS;

            //実績連携の場合は常に出力する
            if (rncpBcsMode == RNCP_BCS_SEL_MODE.RNCP)
            {
                // In RNCP mode the heading output flag is forced on, whatever the user settings
                // hold.
                kamokuSetFlg = true;
            }

            // The rows are first written inside a fresh temporary directory.
            var tmpDic = FileUtility.CreateTempDirectory();
            if (tmpDic == null)
            {
                // Nothing has been built yet at this point, so failing here leaves no partial
                // output.
                MessageBox.Show(Message.EC061_001, Display.DLG_EXPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                //失敗
                return false;
            }
            // The temp file keeps the same file name as saveFile, so only its directory differs.
            tempDirectory = tmpDic;
            //実際の出力先の位置を設定
            tempFile = new System.IO.FileInfo(System.IO.Path.Combine(tempDirectory.FullName, saveFile.Name));

            //明細をまとめて出力かどうかで対象の明細を切り替える
            if (dataTeikyoKeishiki == false)
            {
                //明細をまとめない(個別)場合
                shukeiMeisaiInfList = datateikyoMeisaiInfRet;
                // In individual mode the response lists are used as they are.
                shukeiMeisaiDetailList = datateikyoMeisaiDetailRet;
            }
            else
            {
                //明細をまとめる場合
                var shukeiList = Model.H000_FileExportCommon.ShukeiMeisaiInfAndDetail(
                    datateikyoMeisaiInfRet, //明細
                    datateikyoMeisaiDetailRet, //明細内訳
                    datateikyoMeisaikeTekiyoRet, //明細/摘要
                    datateikyoKohiDetailRet, //科目内訳
                    exportInfo.SelectDetailsLevel//選択明細レベル
                    );

                // The aggregation returns a pair: Item1 replaces the line item list and Item2
                // replaces the detail list.
                shukeiMeisaiInfList = shukeiList.Item1;
                shukeiMeisaiDetailList = shukeiList.Item2;
            }

            //開始行を初期化
            targetRow = 1;
            //開始明細CDを初期化
            targetMeisaiCd = 1;

            //バージョンで有効桁数設定
            if (version == 1)
            {
                //名称
                nameVolumeMax = 120;

                //摘要
                summaryVolumeMax = 120;

                //備考
                remarkVolumeMax = 60;

                //代替コメント1
                comment1VolumeMax = 100;

                //代替コメント2
                comment2VolumeMax = 100;
            }
            else
            {
                //名称
                nameVolumeMax = 54;

                //摘要
                summaryVolumeMax = 66;

                //備考
                remarkVolumeMax = BYTE_COUNT_BIKO;
            }

            //出力データ
            var resultBcsDataFileData = new List<DObjBcsFileWork>();

            //OO
            var rootOO = new DObjBcsFileWork();
            //階層No
            rootOO.KAISO_NO1 = 1;
            //行種別
            rootOO.GYOSHU_CD = "P";
            //OOの名称
            rootOO.MEISHO_SHITA_NM = exportInfo.DataObjectName;
            //数量数
            rootOO.SURYO_SU = 1;
            // The root row always has a quantity of 1, so its unit price sogokei[0] equals its
            // amount.
            rootOO.KOSHO_NM = Resource.Display.TXT_TANI_UNIT;
            // sogokei must already be filled before this method runs, because the root price is
            // read from it.
            rootOO.TANKA_TN = sogokei[0];
            //実績連携の場合
            if (rncpBcsMode == RNCP_BCS_SEL_MODE.RNCP)
            {
                //割返し抽出区分[2]有の場合
                if (motoTeiKbnList[1] != null)
                {
                    // The second quantity set is filled only in RNCP mode and only when a second
                    // source category exists; it mirrors the first set but uses sogokei[1].
                    rootOO.SURYO_SU_2 = 1;
                    rootOO.KOSHO_NM_2 = Resource.Display.TXT_TANI_UNIT;
                    rootOO.TANKA_TN_2 = sogokei[1];
                }
            }

            //OO出力　ここから
            List<DObjBcsFileWork> bcsWorkForVA = new List<DObjBcsFileWork>();
            // The root row is always the first row of the output.
            bcsWorkForVA.Add(rootOO);
            // Every later row is appended after it, so the list order is the file order.
            resultBcsDataFileData.AddRange(bcsWorkForVA);
            //OO出力　ここまで

            string kind = null;
            // Level 1 is set for the root before any breakdown is numbered; a null kind is passed
            // because the root has no subject code.
            setKanriKaisoNo(1, kind);

            // The top-level breakdowns are then filtered by attribute category to match the chosen
            // output detail, the same way each subtree breakdown is filtered below.
            highestUchiwakeInfList  = Model.H000_FileExportCommon.GetOoUchiwakeInf(datateikyoUchiwakeInfRet);

            //「詳細内訳(見出し含む)」または「詳細内訳」の場合
            if (meisaiCommentGyoTeikyo ?? false)
            {
                //詳細
                highestUchiwakeInfList = highestUchiwakeInfList.Where(item => item.UCHIWAKE_ZOKUSEI_KBN != 4).ToArray();
            }
            //「概要内訳」の場合
            else
            {
                //詳細・概要
                highestUchiwakeInfList = highestUchiwakeInfList.Where(item => item.UCHIWAKE_ZOKUSEI_KBN != 2 && item.UCHIWAKE_ZOKUSEI_KBN != 4).ToArray();
            }

            // Each top-level breakdown is handled in full, including its subtree, its held end
            // rows and its remark rows, before the next one starts.
            foreach (var item in highestUchiwakeInfList)
            {
                //科目コードを整理しておく
                initKamokuCode();

                //内訳明細詳細情報
                var uchiwakeDetailRet = datateikyoUchiwakeDetailRet.Where(uchi => uchi.UCHIWAKE_NO == item.UCHIWAKE_NO && uchi.MOTO_TEI_KBN == motoTeiKbnList[0]).ToArray();

                // In RNCP mode the second-category detail rows are stored in a field rather than a
                // local. The field is reassigned for every breakdown before the row builders are
                // called.
                if (rncpBcsMode == RNCP_BCS_SEL_MODE.RNCP)
                {
                    // These rows are filtered by motoTeiKbnList[1] instead of motoTeiKbnList[0].
                    this.uchiwakeDetailRet2 = datateikyoUchiwakeDetailRet.Where(uchi => uchi.UCHIWAKE_NO == item.UCHIWAKE_NO && uchi.MOTO_TEI_KBN == motoTeiKbnList[1]).ToArray();
                }

                //内訳摘要情報
                var uchiwakeTekiyoRet = datateikyoUchiwakeTekiyoRet.Where(uchi => uchi.UCHIWAKE_NO == item.UCHIWAKE_NO && uchi.MOTO_TEI_KBN == motoTeiKbnList[0]).OrderBy(uchi => uchi.DISP_NO).ToArray();

                //ある内訳番号のデータを採ってきて、それが配下除外かどうか確認し、除外であれば構築を行わないようにする
                var haijoFlg = datateikyoUchiwakeDetailRet.Where(x => x.UCHIWAKE_NO == item.UCHIWAKE_NO).First().HAIJO_FLG;
                // Needs at least one detail row for this breakdown number and a non-null flag.
                // When the flag is true, the whole breakdown and its subtree produce no rows.
                if (!haijoFlg.Value)
                {
                    //内訳OO(階層1の工種)かどうか
                    bool isOoUchiwake = item.UCHIWAKE_KAISO_NO == 1 && item.UCHIWAKE_SHUBETSU_KBN == 0;

                    // The OO breakdown is level 1 with type 0. It does not move the counters, so
                    // its children are numbered directly under the root.
                    if (!isOoUchiwake)
                    {
                        //今回の内訳を構築する直前に管理番号を設定しておく
                        setKanriKaisoNo(item.UCHIWAKE_KAISO_NO.Value, item.KAMOKU_CD);
                    }

                    //内訳BCSデータワーク作成
                    var uchiwakeBcsData = CreateUchiwakeDataWork(item, item, uchiwakeDetailRet, uchiwakeTekiyoRet, exportInfo, null);

                    //内訳OOのみスキップさせる
                    if (!isOoUchiwake)
                    {
                        // Rows for the OO breakdown are built but not written; only its subtree is
                        // written.
                        resultBcsDataFileData.AddRange(uchiwakeBcsData.Item1);
                    }

                    //工種終わり作成
                    List<DObjBcsFileWork> lastDirList = CreateUchiwakeEnd(item, item, uchiwakeDetailRet, uchiwakeTekiyoRet, exportInfo);

                    //今回の内訳内訳情報
                    var uchiwakeNoInfs = Model.H000_FileExportCommon.GetUchiwakeNoInfTree(datateikyoUchiwakeInfRet, item);

                    //内訳OOの場合
                    if (isOoUchiwake)
                    {
                        // For the OO breakdown the tree is fetched again with the third argument
                        // true, which replaces the ordinary tree.
                        uchiwakeNoInfs = Model.H000_FileExportCommon.GetUchiwakeNoInfTree(datateikyoUchiwakeInfRet, item, true);
                    }

                    //初期化
                    var resultBCSData = new List<DObjBcsFileWork>();
                    // BCSItems2 is a short-lived buffer used to write held rows one at a time.
                    var BCSItems2 = new List<DObjBcsFileWork>();
                    // parentBcsData holds the remark rows of the previously processed breakdown
                    // until the next breakdown writes them ahead of its own rows.
                    var parentBcsData = new List<DObjBcsFileWork>();

                    //内訳処理ここから
                    //処理を打ち切った内訳のパスを一時格納
                    string pathStringKeep = null;
                    // When a breakdown yields no end row, its path is saved. Later breakdowns
                    // whose path contains that string are skipped, which drops that breakdown's
                    // descendants.
                    foreach (var u in uchiwakeNoInfs)
                    {
                        //1件目は処理対象　2件目以降は打ち切った内訳の配下でなければ処理対象
                        if (pathStringKeep == null || !u.UCHIWAKE_NO_PATH.Contains(pathStringKeep))
                        {
                            //上位に区分を持つ内訳があるか
                            var uchiwakeList = uchiwakeNoInfs.Where(x => u.UCHIWAKE_NO_PATH.StartsWith(x.UCHIWAKE_NO_PATH) && x.UCHIWAKE_NO != u.UCHIWAKE_NO &&
                                                                          (x.UCHIWAKE_ZOKUSEI_KBN == 1 || x.UCHIWAKE_ZOKUSEI_KBN == 2 || x.UCHIWAKE_ZOKUSEI_KBN == 3 || x.UCHIWAKE_ZOKUSEI_KBN == 4)).ToArray();

                            // A breakdown that has an ancestor with attribute category 1 to 4 in
                            // this subtree is skipped completely; nothing else in the loop body
                            // runs for it.
                            if (uchiwakeList == null || uchiwakeList.Length == 0)
                            {
                                //最上位内訳情報で同じく確認する
                                var highestUchiwakeInf = highestUchiwakeInfList.Where(x => u.UCHIWAKE_NO_PATH.StartsWith(x.UCHIWAKE_NO_PATH) && x.UCHIWAKE_NO != u.UCHIWAKE_NO &&
                                                                                            (x.UCHIWAKE_ZOKUSEI_KBN == 1 || x.UCHIWAKE_ZOKUSEI_KBN == 2 || x.UCHIWAKE_ZOKUSEI_KBN == 3 || x.UCHIWAKE_ZOKUSEI_KBN == 4)).ToArray();

                                // The same ancestor check is repeated against the filtered
                                // top-level list.
                                if (highestUchiwakeInf == null || highestUchiwakeInf.Length == 0)
                                {
                                    // The filter matches the top-level filter: detail output drops
                                    // category 4, and summary output drops categories 2 and 4.
                                    if (meisaiCommentGyoTeikyo ?? false)
                                    {
                                        //詳細・概要
                                        if (u.UCHIWAKE_ZOKUSEI_KBN == 4)
                                        {
                                            // メッセージの場合は出力しないためcontinue
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        //概要
                                        if (u.UCHIWAKE_ZOKUSEI_KBN ==2)
                                        {
                                            // Category 2 breakdowns are left out of summary
                                            // output.
                                            continue;
                                        }
                                        if (u.UCHIWAKE_ZOKUSEI_KBN == 4)
                                        {
                                            // メッセージの場合は出力しないためcontinue
                                            continue;
                                        }
                                    }
                                    // The counter restarts at 0 for each breakdown. Each increment
                                    // gives 1, 2, and so on, which become Item2 of held rows and
                                    // keys of BCSItemsDivisionIko.
                                    var day = 0;
                                    // Subject codes are cleared from the parent level down before
                                    // this breakdown's codes are set.
                                    initKamokuCode(u.UCHIWAKE_KAISO_NO.Value - 1);

                                    //明細内訳詳細
                                    var meiUchDetail = datateikyoUchiwakeDetailRet.Where(uchi => uchi.UCHIWAKE_NO == u.UCHIWAKE_NO && uchi.MOTO_TEI_KBN == motoTeiKbnList[0]).ToArray();

                                    // The RNCP second-category detail field is refreshed for this
                                    // breakdown.
                                    if (rncpBcsMode == RNCP_BCS_SEL_MODE.RNCP)
                                    {
                                        // It must be reassigned before CreateUchiwakeDataWork
                                        // below so the rows use this breakdown's values.
                                        uchiwakeDetailRet2 = datateikyoUchiwakeDetailRet.Where(uchi => uchi.UCHIWAKE_NO == u.UCHIWAKE_NO && uchi.MOTO_TEI_KBN == motoTeiKbnList[1]).ToArray();
                                    }

                                    //内訳摘要詳細
                                    var meiUchTekiyo = datateikyoUchiwakeTekiyoRet.Where(uchi => uchi.UCHIWAKE_NO == u.UCHIWAKE_NO && uchi.MOTO_TEI_KBN == motoTeiKbnList[0]).OrderBy(uchi => uchi.DISP_NO).ToArray();

                                    // The counters are set to this breakdown's level and subject
                                    // code just before its rows are built, so those rows carry its
                                    // hierarchy numbers.
                                    setKanriKaisoNo(u.UCHIWAKE_KAISO_NO.Value, u.KAMOKU_CD);
                                    // Item1 holds the breakdown's own rows and Item2 its remark
                                    // rows; the full tree is passed along for lookups.
                                    var giryou = CreateUchiwakeDataWork(item, u, meiUchDetail, meiUchTekiyo, exportInfo, uchiwakeNoInfs);

                                    //今回構築した内訳_BCSデータ
                                    var currentUA = giryou.Item1;

                                    //溜めている変更前BCS要素のうち、今回の内訳より後ろのものを出力する
                                    if (currentUA.Count() > 0 && BCSItemsBefore.Count() > 0)
                                    {
                                        // Held rows whose key is greater than the SO_NO of the
                                        // first new row must be written before the new rows.
                                        var maxHeldKey = BCSItemsBefore.Max(b => b.Key);
                                        // Only the first new row is compared, so it is taken as
                                        // the lowest SO_NO of the batch.
                                        var firstSoNo = currentUA.First().SO_NO;
                                        // If even the highest held key is not greater, nothing is
                                        // flushed.
                                        if (maxHeldKey > firstSoNo)
                                        {
                                            // The loop runs exactly as many times as there were
                                            // held rows at the start, so Max is never called on an
                                            // empty dictionary.
                                            var total1 = BCSItemsBefore.Count();
                                            // Example: held keys 40, 25 and 10 with a first SO_NO
                                            // of 20 write 40, then 25; on the third pass 10 is not
                                            // greater, so it stays held.
                                            for (int j = 0; j < total1; j++)
                                            {
                                                // The current maximum is recomputed after each
                                                // removal, so rows are written from the highest key
                                                // down.
                                                if (BCSItemsBefore.Max(b => b.Key) > currentUA.First().SO_NO)
                                                {
                                                    // A deep copy is written, so later edits to the held
                                                    // object do not change rows already output.
                                                    BCSItems2.Add(CommonUtility.DeepCopy(BCSItemsBefore[BCSItemsBefore.Max(b => b.Key)].Item1));
                                                    // The buffer holds exactly one row here, so each
                                                    // pass writes one row.
                                                    resultBcsDataFileData.AddRange(BCSItems2);
                                                    BCSItems2 = new List<DObjBcsFileWork>();
                                                    // The row is removed after it is written, so the
                                                    // next pass sees the next highest key.
                                                    BCSItemsBefore.Remove(BCSItemsBefore.Max(b => b.Key));
                                                }
                                            }
                                            // resultBCSData is reset here, but it is assigned
                                            // again below before it is read.
                                            resultBCSData = new List<DObjBcsFileWork>();
                                        }
                                    }

                                    //前回の内訳の摘要行を出力する
                                    if (parentBcsData.Count() > 0)
                                    {
                                        // The previous breakdown's remark rows go out before this
                                        // breakdown's rows.
                                        resultBcsDataFileData.AddRange(parentBcsData);

                                        // Clearing prevents the same remark rows from being
                                        // written a second time.
                                        parentBcsData.Clear();

                                        // The entry with the highest key is dropped from the
                                        // remark store, so those rows are not written again when
                                        // the held rows are flushed.
                                        BCSItemsDivisionIko.Remove(BCSItemsDivisionIko.Max(b => b.Key));
                                    }

                                    //今回の内訳の摘要行を保持
                                    parentBcsData = giryou.Item2;

                                    // This breakdown's own rows come right after any flushed held
                                    // rows and earlier remark rows.
                                    resultBcsDataFileData.AddRange(currentUA);

                                    // When the category is 1 to 3, this stays empty, so the flush
                                    // after the line items uses the toshiNo branch.
                                    resultBCSData = new List<DObjBcsFileWork>();
                                    //区分：移行の出力は内訳工種のみ
                                    if (u.UCHIWAKE_ZOKUSEI_KBN != 1 &&
                                        u.UCHIWAKE_ZOKUSEI_KBN != 2 &&
                                        u.UCHIWAKE_ZOKUSEI_KBN != 3)
                                    {
                                        //工種終わりは後から出力するため退避
                                        resultBCSData = CreateUchiwakeEnd(item, u, meiUchDetail, meiUchTekiyo, exportInfo);
                                        // The end row is not written now; it waits in
                                        // BCSItemsBefore under its SO_NO so later content can come
                                        // before it.
                                        if (resultBCSData.Count() > 0)
                                        {
                                            // SO_NO keys must be unique, or Add throws, and a null
                                            // SO_NO becomes key 0. The counter advances to 1 here.
                                            BCSItemsBefore.Add(resultBCSData.FirstOrDefault().SO_NO.GetValueOrDefault(), new Tuple<DObjBcsFileWork, int>(resultBCSData.FirstOrDefault(), day += 1));
                                        }
                                        else
                                        {
                                            // With no end row, this breakdown's path is saved so
                                            // its descendants are skipped.
                                            pathStringKeep = u.UCHIWAKE_NO_PATH;
                                            // Its remark rows are discarded instead of being
                                            // written on the next pass.
                                            parentBcsData = new List<DObjBcsFileWork>();
                                            // No line items are processed for this breakdown.
                                            continue;
                                        }
                                    }

                                    //内訳種別が3の場合は摘要行を採番する
                                    if (u.UCHIWAKE_SHUBETSU_KBN == 3)
                                    {
                                        // Type 3 breakdowns have no line items processed here, so
                                        // their remark rows are numbered at once.
                                        foreach (var p in parentBcsData)
                                        {
                                            // Each "P" remark row first resets the counters to
                                            // this breakdown's level, because building rows has
                                            // already advanced them.
                                            if (p.GYOSHU_CD == "P")
                                            {
                                                //再度呼び出しが自分の値に変更(摘要であってもカウントアップをして内訳を組成しているため再度そろえる)
                                                setKanriKaisoNo(u.UCHIWAKE_KAISO_NO.Value, u.KAMOKU_CD);
                                            }
                                            //採番出力
                                            DObjBcsFileWork dictionary = new DObjBcsFileWork();
                                            // A fresh object receives the current counters; only
                                            // its seven level fields are used.
                                            getKanriKaisoNo(ref dictionary);

                                            // All seven levels are copied, so deeper levels follow
                                            // the counters even when they are empty.
                                            p.KAISO_NO1 = dictionary.KAISO_NO1;
                                            p.KAISO_NO2 = dictionary.KAISO_NO2;
                                            p.KAISO_NO3 = dictionary.KAISO_NO3;
                                            p.KAISO_NO4 = dictionary.KAISO_NO4;
                                            p.KAISO_NO5 = dictionary.KAISO_NO5;
                                            p.KAISO_NO6 = dictionary.KAISO_NO6;
                                            p.KAISO_NO7 = dictionary.KAISO_NO7;

                                        }

                                        // Numbered remark rows are stored under the current
                                        // counter value so they can be written after the matching
                                        // held end row.
                                        if (parentBcsData.Count() > 0)
                                        {
                                            // They sit under the same counter value as the end row
                                            // held above, which is how the flush at the end of the
                                            // subtree pairs them.
                                            BCSItemsDivisionIko.Add(day, parentBcsData);
                                        }
                                    }
                                    else
                                    {
                                        // The line items that belong directly to this breakdown.
                                        var meisaiInf = Model.H000_FileExportCommon.GetUchiwakeNoMeisaiInf(datateikyoMeisaiInfRet, u.UCHIWAKE_NO);

                                        //区分を持つ明細
                                        var tmpMeisaiInf = meisaiInf.Where(x =>
                                                                            x.MEISAI_ZOKUSEI_KBN == 1 ||
                                                                            x.MEISAI_ZOKUSEI_KBN == 2 ||
                                                                            x.MEISAI_ZOKUSEI_KBN == 3 || x.MEISAI_ZOKUSEI_KBN == 4).ToArray();

                                        //区分を持つ明細の配下の明細
                                        var highestMeisaiInfList = meisaiInf.Join(tmpMeisaiInf, x => x.OYA_MEISAI_NO, y => y.MEISAI_NO, (x, y) => { return x; }).ToArray();

                                        // Children of category 1 to 4 line items are removed, and
                                        // the rest are sorted by display path.
                                        if (meisaiCommentGyoTeikyo ?? false)
                                        {
                                            // Detail output keeps category 2 line items.
                                            meisaiInf = meisaiInf.OrderBy(x => x.MEISAI_DISP_NO_PATH).ToArray().Except(highestMeisaiInfList).ToArray();
                                        }
                                        else
                                        {
                                            // Summary output also drops category 2 line items
                                            // before sorting.
                                            meisaiInf = meisaiInf.Where(x => x.MEISAI_ZOKUSEI_KBN != 2).OrderBy(x => x.MEISAI_DISP_NO_PATH).ToArray().Except(highestMeisaiInfList).ToArray();
                                        }

                                        // workData carries the most recent class end row that was
                                        // built.
                                        DObjBcsFileWork workData = new DObjBcsFileWork();
                                        // totalDic is a one-row buffer used when held rows are
                                        // written.
                                        List<DObjBcsFileWork> totalDic = new List<DObjBcsFileWork>();
                                        // toshiNo is rebuilt for each breakdown. It maps each held
                                        // "N" row's SO_NO to a base value for its TOSHI_NO.
                                        toshiNo = new Dictionary<int, int?>();
                                        // This buffer holds the remark rows of parentless line
                                        // items until the next parentless item or the end of the
                                        // breakdown.
                                        List<DObjBcsFileWork> resultNextBCSData = new List<DObjBcsFileWork>();

                                        // Line items are visited in display path order, so class
                                        // rows come before their contents.
                                        foreach (var i in meisaiInf)
                                        {
                                            // Category 4 line items produce no rows.
                                            if (i.MEISAI_ZOKUSEI_KBN != 4)
                                            {

                                                // The detail rows for this line item come from the
                                                // first source category.
                                                var meDetailRet = datateikyoMeisaiDetailRet.Where(mei => mei.MEISAI_NO == i.MEISAI_NO && mei.MOTO_TEI_KBN == motoTeiKbnList[0]).ToArray();

                                                if (rncpBcsMode == RNCP_BCS_SEL_MODE.RNCP)
                                                {
                                                    // The RNCP second-category details are stored in a
                                                    // field for the row builder.
                                                    meisaiDetailRet2 = datateikyoMeisaiDetailRet.Where(mei => mei.MEISAI_NO == i.MEISAI_NO && mei.MOTO_TEI_KBN == motoTeiKbnList[1]).ToArray();
                                                }

                                                //明細摘要情報
                                                var meTekiyoRet = datateikyoMeisaikeTekiyoRet.Where(mei => mei.MEISAI_NO == i.MEISAI_NO && mei.MOTO_TEI_KBN == motoTeiKbnList[0]).OrderBy(mei => mei.DISP_NO).ToArray();

                                                // Item1 holds the line item's rows and Item2 its
                                                // remark rows.
                                                var meisaiDataWork = CreateMeisaiDataWork(item, u, i, meDetailRet, meTekiyoRet, exportInfo);

                                                // This block, including creation of class end rows,
                                                // runs only when the item produced rows and
                                                // something is already held.
                                                if (meisaiDataWork.Item1.Count() > 0 && BCSItemsBefore.Count() > 0)
                                                {
                                                    // The flush works like the one for breakdown rows,
                                                    // but it also sets TOSHI_NO.
                                                    var max1 = BCSItemsBefore.Max(b => b.Key);
                                                    // Only the first row of the item is compared against
                                                    // the held keys.
                                                    var min1 = meisaiDataWork.Item1.First().SO_NO;

                                                    //溜めている変更前BCS要素のうち、今回の明細より後ろのものを出力する
                                                    if (max1 > min1)
                                                    {
                                                        // The loop is bounded by the starting count, so Max
                                                        // is never called on an empty dictionary.
                                                        var total2 = BCSItemsBefore.Count();
                                                        for (int k = 0; k < total2; k++)
                                                        {
                                                            // The current maximum is checked again each pass,
                                                            // because rows are removed as they are written.
                                                            if (BCSItemsBefore.Max(b => b.Key) > meisaiDataWork.Item1.First().SO_NO)
                                                            {
                                                                // The held object itself is changed before it is
                                                                // copied.
                                                                var value = BCSItemsBefore[BCSItemsBefore.Max(b => b.Key)].Item1;
                                                                // TOSHI_NO becomes the stored base plus one; base 0
                                                                // set below gives 1.
                                                                value.TOSHI_NO = toshiNo[BCSItemsBefore.Max(b => b.Key)] + 1;

                                                                // A deep copy is written so the held object stays
                                                                // separate from the output.
                                                                totalDic.Add(CommonUtility.DeepCopy(BCSItemsBefore[BCSItemsBefore.Max(b => b.Key)].Item1));
                                                                // The buffer holds exactly one row here, so each
                                                                // pass writes one row.
                                                                resultBcsDataFileData.AddRange(totalDic);

                                                                totalDic = new List<DObjBcsFileWork>();
                                                                // The toshiNo entry and the held row are removed
                                                                // together, keyed by the same SO_NO.
                                                                toshiNo.Remove(BCSItemsBefore.Max(b => b.Key));
                                                                BCSItemsBefore.Remove(BCSItemsBefore.Max(b => b.Key));
                                                            }
                                                        }
                                                        // Once a flush has happened, workData is reset.
                                                        workData = new DObjBcsFileWork();
                                                    }

                                                    //親のない明細になったら溜めている摘要行を出力する
                                                    if (resultNextBCSData.Count > 0)
                                                    {
                                                        // A new parentless line item releases the deferred
                                                        // remark rows of the previous parentless item ahead
                                                        // of its own rows.
                                                        if (i.OYA_MEISAI_NO == null)
                                                        {
                                                            // These remark rows go out before the new item's
                                                            // rows.
                                                            resultBcsDataFileData.AddRange(resultNextBCSData);
                                                            // The buffer is cleared so the rows are not written
                                                            // twice.
                                                            resultNextBCSData.Clear();
                                                        }
                                                    }

                                                    //区分行の場合は終わり行を作成しておく
                                                    string[] gyoshuCds = new string[] { "B", "Q", "E", "G" };
                                                    // Only the item's first row decides whether it is a
                                                    // class row.
                                                    var firstMeisai = meisaiDataWork.Item1.First();
                                                    // Rows of type "B", "Q", "E" or "G" get a matching
                                                    // "N" end row that is held until its contents are
                                                    // written.
                                                    if (gyoshuCds.Contains(firstMeisai.GYOSHU_CD))
                                                    {
                                                        // The end row starts as a copy of the class row, so
                                                        // it keeps its hierarchy numbers and names.
                                                        workData = CommonUtility.DeepCopy(meisaiDataWork.Item1.First());
                                                        // The copy becomes an "N" row.
                                                        workData.GYOSHU_CD = "N";
                                                        // Its quantities, units and prices are cleared for
                                                        // both sets.
                                                        workData.SURYO_SU = null;
                                                        workData.KOSHO_NM = null;
                                                        workData.TANKA_TN = null;
                                                        workData.SURYO_SU_2 = null;
                                                        workData.KOSHO_NM_2 = null;
                                                        workData.TANKA_TN_2 = null;
                                                        // Example: a class row with SO_NO 12 gives an end
                                                        // row keyed 13, which is released before any later
                                                        // row whose SO_NO is below 13.
                                                        workData.SO_NO = workData.SO_NO + 1;

                                                        // The counter advances for each held row, and its
                                                        // value is stored as Item2.
                                                        BCSItemsBefore.Add(workData.SO_NO.GetValueOrDefault(), new Tuple<DObjBcsFileWork, int>(workData, day += 1));
                                                        // The base is reset to 0 whether or not the key
                                                        // already exists, so TOSHI_NO later becomes 1.
                                                        if (toshiNo.ContainsKey(workData.SO_NO.GetValueOrDefault()))
                                                        {
                                                            // An existing entry is overwritten rather than added
                                                            // again.
                                                            toshiNo[workData.SO_NO.GetValueOrDefault()] = 0;
                                                        }
                                                        else
                                                        {
                                                            // A new key is added with base 0.
                                                            toshiNo.Add(workData.SO_NO.GetValueOrDefault(), 0);
                                                        }
                                                    }
                                                }

                                                // The item's rows are written after any flushed held
                                                // rows.
                                                resultBcsDataFileData.AddRange(meisaiDataWork.Item1);

                                                // Remark rows of a child line item go out right
                                                // after its rows.
                                                if (i.OYA_MEISAI_NO != null)
                                                {
                                                    // These are written straight away.
                                                    resultBcsDataFileData.AddRange(meisaiDataWork.Item2);
                                                }
                                                else
                                                {
                                                    // Remark rows of a parentless item are deferred
                                                    // until the next parentless item or the end of the
                                                    // breakdown.
                                                    resultNextBCSData.AddRange(meisaiDataWork.Item2);
                                                }
                                            }
                                        }

                                        //工種終わりより後ろの変更前BCS要素を出力する
                                        var total3 = BCSItemsBefore.Count();
                                        // Held rows keyed after this breakdown's end row are
                                        // flushed now. With no end row, the held class end rows
                                        // of this breakdown are flushed.
                                        for (int m = 0; m < total3; m++)
                                        {
                                            // This is checked again after each removal against the
                                            // new highest key. Once the highest key fails, later
                                            // passes change nothing.
                                            if (resultBCSData.Count() > 0 ? BCSItemsBefore[BCSItemsBefore.Max(b => b.Key)].Item1.SO_NO > resultBCSData.First().SO_NO : toshiNo.ContainsKey(BCSItemsBefore.Max(b => b.Key)))
                                            {
                                                // The held object is changed before it is copied.
                                                var value = BCSItemsBefore[BCSItemsBefore.Max(b => b.Key)].Item1;
                                                // The key must be in toshiNo here, since the stored
                                                // base plus one becomes TOSHI_NO.
                                                value.TOSHI_NO = toshiNo[BCSItemsBefore.Max(b => b.Key)] + 1;

                                                // A deep copy is written, as in the other flushes.
                                                totalDic.Add(CommonUtility.DeepCopy(BCSItemsBefore[BCSItemsBefore.Max(b => b.Key)].Item1));
                                                // The buffer holds exactly one row here.
                                                resultBcsDataFileData.AddRange(totalDic);

                                                totalDic = new List<DObjBcsFileWork>();
                                                // The toshiNo entry and the held row are removed
                                                // together, keyed by the same SO_NO.
                                                toshiNo.Remove(BCSItemsBefore.Max(b => b.Key));
                                                BCSItemsBefore.Remove(BCSItemsBefore.Max(b => b.Key));
                                            }
                                        }

                                        // Deferred remark rows of the last parentless line item
                                        // are written after its held end rows.
                                        if (resultNextBCSData.Count > 0)
                                        {
                                            // This happens once per breakdown, after all of its
                                            // line items.
                                            resultBcsDataFileData.AddRange(resultNextBCSData);
                                            resultNextBCSData.Clear();
                                        }

                                        //配下の明細の構築が終わっているので摘要行の採番処理をいれる
                                        foreach (var p in parentBcsData)
                                        {
                                            // The counters have moved on while the line items were
                                            // built, so each "P" row resets them to this
                                            // breakdown's level and subject code first.
                                            if (p.GYOSHU_CD == "P")
                                            {
                                                //再度呼び出しが自分の値に変更(摘要であってもカウントアップをして内訳を組成しているため再度そろえる)
                                                setKanriKaisoNo(u.UCHIWAKE_KAISO_NO.Value, u.KAMOKU_CD);
                                            }
                                            // A fresh object receives the current counters.
                                            DObjBcsFileWork dictionary = new DObjBcsFileWork();
                                            //採番取得
                                            getKanriKaisoNo(ref dictionary);

                                            // All seven levels are copied from that object into
                                            // the remark row.
                                            p.KAISO_NO1 = dictionary.KAISO_NO1;
                                            p.KAISO_NO2 = dictionary.KAISO_NO2;
                                            p.KAISO_NO3 = dictionary.KAISO_NO3;
                                            p.KAISO_NO4 = dictionary.KAISO_NO4;
                                            p.KAISO_NO5 = dictionary.KAISO_NO5;
                                            p.KAISO_NO6 = dictionary.KAISO_NO6;
                                            p.KAISO_NO7 = dictionary.KAISO_NO7;

                                        }

                                        //重複して追加しているのでkeyが存在する場合は追加しない
                                        if (parentBcsData.Count() > 0 && !BCSItemsDivisionIko.ContainsKey(day))
                                        {
                                            // The numbered remark rows wait under the current
                                            // counter value; they are written by the next
                                            // breakdown or after the matching held end row.
                                            BCSItemsDivisionIko.Add(day, parentBcsData);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //残っている変更前BCS要素を出力する
                    var total4 = BCSItemsBefore.Count();
                    // Everything still held for this top-level breakdown is written from the
                    // highest key down.
                    for (int n = 0; n < total4; n++)
                    {
                        // A deep copy of the current highest held row goes into the buffer.
                        BCSItems2.Add(CommonUtility.DeepCopy(BCSItemsBefore[BCSItemsBefore.Max(b => b.Key)].Item1));
                        // The buffer is written, and on later passes it can also hold remark rows
                        // from the step before.
                        resultBcsDataFileData.AddRange(BCSItems2);
                        // A new buffer is started for the remark rows that follow this end row.
                        BCSItems2 = new List<DObjBcsFileWork>();

                        //紐付く区分：移行のデータがあれば次に出力する
                        if (BCSItemsDivisionIko.Count() > 0)
                        {
                            // Item2 is the counter value taken when the row was held, and it is
                            // used as the key into the remark store.
                            var sono = BCSItemsBefore[BCSItemsBefore.Max(b => b.Key)].Item2;
                            // Example: a row held with counter 1 and remark rows stored under 1
                            // gives the end row, then those remarks, then the next held row.
                            if (BCSItemsDivisionIko.ContainsKey(sono))
                            {
                                // The matching remark rows are copied into the buffer.
                                foreach (var ch in BCSItemsDivisionIko[sono])
                                {
                                    // Deep copies are used so the stored rows stay separate from
                                    // the output.
                                    BCSItems2.Add(CommonUtility.DeepCopy(ch));
                                }
                                // The entry is removed so its remark rows are written only once.
                                BCSItemsDivisionIko.Remove(sono);
                            }
                        }
                        // The held row is removed after its Item2 has been read.
                        BCSItemsBefore.Remove(BCSItemsBefore.Max(b => b.Key));
                    }
                    // Writes transfer remarks still in the buffer after the last end row.
                    resultBcsDataFileData.AddRange(BCSItems2);
                    // The buffer is cleared after its rows are written.
                    BCSItems2.Clear();

                    // The OO breakdown has no end row in the output.
                    if (!isOoUchiwake)
                    {
                        // The top-level end row was built before the subtree but is written after
                        // all of it.
                        if (item.UCHIWAKE_ZOKUSEI_KBN != 1 &&
                            item.UCHIWAKE_ZOKUSEI_KBN != 2 &&
                            item.UCHIWAKE_ZOKUSEI_KBN != 3)
                        {
                            // It is written only when the breakdown's category is not 1 to 3.
                            resultBcsDataFileData.AddRange(lastDirList);
                        }
                    }

                    // 摘要行のPを採番する
                    foreach (var item2 in uchiwakeBcsData.Item2)
                    {
                        // The subtree has moved the counters on, so each "P" row resets them to
                        // the top-level breakdown's level first.
                        if (item2.GYOSHU_CD == "P")
                        {
                            // 再度呼び出しが自分の値に変更
                            setKanriKaisoNo(item.UCHIWAKE_KAISO_NO.Value, item.KAMOKU_CD);
                        }
                        // 採番出力
                        DObjBcsFileWork dict2 = new DObjBcsFileWork();
                        // The current counters are read into a fresh object.
                        getKanriKaisoNo(ref dict2);

                        // All seven levels are copied into the top-level remark row.
                        item2.KAISO_NO1 = dict2.KAISO_NO1;
                        item2.KAISO_NO2 = dict2.KAISO_NO2;
                        item2.KAISO_NO3 = dict2.KAISO_NO3;
                        item2.KAISO_NO4 = dict2.KAISO_NO4;
                        item2.KAISO_NO5 = dict2.KAISO_NO5;
                        item2.KAISO_NO6 = dict2.KAISO_NO6;
                        item2.KAISO_NO7 = dict2.KAISO_NO7;
                    }

                    // 内訳OOの摘要行は出力しない
                    if (!isOoUchiwake)
                    {
                        // Top-level remark rows come after the end row, and they are the last rows
                        // for this breakdown.
                        resultBcsDataFileData.AddRange(uchiwakeBcsData.Item2);
                    }
                }
            }

            {
                //OO終わり
                var rootTT = new DObjBcsFileWork();
                //階層No
                rootTT.KAISO_NO1 = 1;
                //行種別
                rootTT.GYOSHU_CD = "T";
                //OOの名称
                rootTT.MEISHO_SHITA_NM = exportInfo.DataObjectName;
                // The closing row has only a level, a row type and the name; it has no quantities.
                var bcsWorkForVA_TT = new List<DObjBcsFileWork>();
                // It is wrapped in a one-item list before being added.
                bcsWorkForVA_TT.Add(rootTT);

                // It is always the last row of the output.
                resultBcsDataFileData.AddRange(bcsWorkForVA_TT);
            }

            //BCSデータファイル出力
            if (VE_MODE)
            {
                //内訳比較の場合はここでファイル出力の必要なし
                BCSData_for_VE = resultBcsDataFileData;
                // In VE_MODE the rows are kept in BCSData_for_VE and no file is written. The
                // information message below is not shown, even though the temp directory was
                // created.
                return true;
            }
            else if (outputBcsFile(resultBcsDataFileData) != H000_FileExportCommon.EXPORT_RESULT.SUCCESS)
            {
                // Any result other than SUCCESS shows the same error as a temp directory failure.
                MessageBox.Show(Message.EC061_001, Display.DLG_EXPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                //失敗
                return false;
            }

            //3次ファイル出力後の1次明細が存在した場合にメッセージ出す
            if (flg3jiMeisai)
            {
                // This message is only informational and does not change the result.
                MessageBox.Show(Message.IH030_001, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
            }

            // True is returned after a successful write, whether or not the message was shown.
            return true;
        }
    }
}
