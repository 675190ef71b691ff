/*
 * Builds a COMPASS export from a data-provision result and the user's export options, working
 * through a temporary directory. CreateOutPutFile copies the result lists and options into
 * instance fields, and the helper methods it calls read those fields. It then walks every
 * top-level uchiwake subtree. For each uchiwake and each meisai it decides whether the rows are
 * excluded (haijo), and if not it adds work rows plus extra tekiyo page rows. It then builds the
 * heading record and sorts the rows by hierarchy. After numbering and subtotals it can write a
 * shitamitsumori file and then writes the COMPASS file. Every failure path shows a dialog and
 * returns false.
 */
#region using

using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;

using Microsoft.Win32;

using SYMETEC_COMMON_LIB.Utility;

using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;

using K_ESCOMPASS_CLIENT.Resource;
using static K_ESCOMPASS_CLIENT.Model.H000_FileExportCommon;

using SYMETEC_COMMON_LIB.DataObject.UserDataType;

#endregion



namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// COMPASS ファイル出力
    /// </summary>
    public partial class H060_CompassFileExport : H000_FileExportBase
    {

        #region CreateOutPutFile
        
        /// <summary>
        /// Returns true once the COMPASS file is written, even when the information dialog about
        /// third-level meisai is shown afterwards. It returns false at three points, each after an
        /// error dialog: temp directory creation fails, the shitamitsumori file fails, or the
        /// COMPASS output does not report SUCCESS. Each call overwrites the instance fields set
        /// below, and the work-row helpers read them.
        /// </summary>
        public override bool CreateOutPutFile(WsDatateikyoRet datateikyoRet, VmExportInfo exportInfo)
        {

            // A null directory counts as failure. The dialog uses the same message as a failed
            // COMPASS write, and no fields have been changed yet when it returns.
            DirectoryInfo createdDirectory = FileUtility.CreateTempDirectory();
            if (createdDirectory == null)
            {
                System.Windows.MessageBox.Show(Message.EC061_001, Display.DLG_EXPORT_ERROR, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return false;
            }
            // tempDirectory is only assigned after the null check, so it never holds a null from
            // this call.
            this.tempDirectory = createdDirectory;

            // The temp file keeps the save file's name but lives inside the new temp directory.
            // saveFile is dereferenced here, so it must already be set before this method runs.
            this.tempFile = new FileInfo(Path.Combine(tempDirectory.FullName, this.saveFile.Name));

            //物件設定明細
            this.dataTeikyoBukenSeteiDetail = datateikyoRet.BukenDetailSeteiRetList;
            //改頁内訳
            this.datateikyoKagamiRet = datateikyoRet.KagamiRetList;
            //内訳
            this.datateikyoUchiwakeInfRet = datateikyoRet.UchiwakeInfRetList;
            // Uchiwake detail and tekiyo lists are stored in full and filtered per uchiwake inside
            // the loop below.
            this.datateikyoUchiwakeDetailRet = datateikyoRet.UchiwakeDetailRetList;
            this.datateikyoUchiwakeTekiyoRet = datateikyoRet.UchiwakeTekiyoRetList;
            //経費
            this.datateikyoKeihiInfRet = datateikyoRet.KeihiInfRetList;
            //明細
            this.datateikyoMeisaiInfRet = datateikyoRet.MeisaiInfRetList;
            // The raw meisai lists are kept even in aggregated mode, because the aggregation call
            // below takes them as input.
            this.datateikyoMeisaiDetailRet = datateikyoRet.MeisaiDetailRetList;
            this.datateikyoMeisaikeTekiyoRet = datateikyoRet.MeisaikeTekiyoRetList;
            //項目別工費内容
            this.datateikyoKohiDetailRet = datateikyoRet.KohiDetailRetList;
            //異議内容
            this.datateikyoIshikiDetailRet = datateikyoRet.IshikiDetailRetList;
            //下見積情報
            this.ShitamitsumoriGyoshaList = datateikyoRet.ShitamitsumoriGyoshaList;
            this.shitamitsumoriMeisaiDetail = datateikyoRet.ShitamitsumoriMeisaiDetailList;
            //発注見積請求金額端数計算の設定を行う
            this.hasuKeisan = new K_ESCOMPASS_CLIENT_LIB.Utility.HasuKeisan();
            // A fresh rounding helper is created on every call, so rounding settings from an
            // earlier export do not carry over.
            this.hasuKeisan.Initialize(datateikyoRet.HasuKbnDetailList );

            //出力条件
            this.DataExportInf = exportInfo;
            // dataTeikyoKeishiki decides below whether the meisai lists are used as they are or
            // aggregated.
            this.dataTeikyoKeishiki = exportInfo.DataOffer;
            this.meisaiLevel = exportInfo.SelectDetailsLevel;
            this.version = exportInfo.SelectVersion;
            this.tankaTeikyo = exportInfo.OfferUnitPrice;
            // commentPGyoOugFlg false makes every uchiwake or meisai whose ZOKUSEI_KBN is 2 go
            // through the exclusion adjustment in the loops below.
            this.commentPGyoOugFlg = exportInfo.CommentPGyoOutFlg;

            //明細集計情報
            //明細集計情報と明細集計明細情報の集計
            if (this.dataTeikyoKeishiki == false)
            {
                //詳細出力
                this.shukeiMeisaiInfList = datateikyoMeisaiInfRet;
                // In detailed output the aggregated lists are the same sequences as the raw ones,
                // so later lookups read the raw data directly.
                this.shukeiMeisaiDetailList = datateikyoMeisaiDetailRet;
            }
            else
            {
                //見積集計出力
                Tuple<IEnumerable<UdtDatateikyoMeisaiInfRet>, IEnumerable<UdtDatateikyoMeisaiDetailRet>> tuple = H000_FileExportCommon.ShukeiMeisaiInfAndDetail(datateikyoMeisaiInfRet, datateikyoMeisaiDetailRet,datateikyoMeisaikeTekiyoRet, datateikyoKohiDetailRet, exportInfo.SelectDetailsLevel);
                // In aggregated output both lists are replaced by the pair returned for the chosen
                // detail level. Every later meisai lookup in this method uses these aggregated
                // sequences.
                this.shukeiMeisaiInfList = tuple.Item1;
                this.shukeiMeisaiDetailList = tuple.Item2;
            }

            // 対象行
            this.targetRow = 1;
            // Both counters restart at 1 on every call, so numbering never continues from a
            // previous export.
            this.targetMeisaiCd = 1;

            //バージョン設定
            //フリーインプットテーブルの大分類名、中分類名、摘要名、摘要内訳名の最大バイト数を切り替える
            if (version == 1)
            {
                // Version 1 allows the wider limits (120/120/60). Any other version value, not
                // just 2, falls to the narrower set below.
                nameVolumeMax = 120;
                summaryVolumeMax = 120;
                remarkVolumeMax = 60;
            }
            else
            {
                // Non-1 versions: 54 for names, 66 for summaries and 16 for remarks, per the
                // byte-limit note above.
                nameVolumeMax = 54;
                summaryVolumeMax = 66;
                remarkVolumeMax = 16;
            }


            // Rows are collected in traversal order. The final order comes from the sort after the
            // loops, and ties keep this insertion order because OrderBy is stable.
            List<DObjCompassFileWorkDT> compassWorkDatas = new List<DObjCompassFileWorkDT>();

            // 最上位内訳を取得
            this.highestUchiwakeInfList = H000_FileExportCommon.GetOoUchiwakeInf(datateikyoUchiwakeInfRet);
            // Recreated on every call, so hierarchy numbers from an earlier export are dropped.
            this.uchiwakeKaisoNoDictionary = new Dictionary<long?, int?[]>();
            // 最上位内訳以下の内訳を取得し作業ワークファイル作成
            foreach (UdtDatateikyoUchiwakeInfRet highestUchiwakeInf in highestUchiwakeInfList)
            {
                // 最上位内訳以下の内訳を取得
                IEnumerable<UdtDatateikyoUchiwakeInfRet> underUchiwakeInfRet = H000_FileExportCommon.GetUchiwakeNoInfTree(datateikyoUchiwakeInfRet, highestUchiwakeInf, true);

                // 一次明細分離用に階層№を格納するディクショナリを初期化
                this.ichijiMeisaiKaisoNoDictionary = new Dictionary<int, int>();

                // For each uchiwake in the subtree, the uchiwake tekiyo counter and the one-time
                // kaiso dictionary are reset. Counts therefore never leak between sibling
                // uchiwake.
                foreach (UdtDatateikyoUchiwakeInfRet uchiwakeInf in underUchiwakeInfRet)
                {
                    // 内訳摘要レコード追加回数を格納するディクショナリに要素追加
                    this.countUchiwakeTekiyoAdded = 0;
                    // A null parent number is stored under -1. The count is added as 0 only the
                    // first time a key appears, and existing counts are kept across uchiwake.
                    if (!this.countUchiwakeHaijoCommentPDic.ContainsKey(uchiwakeInf.OYA_UCHIWAKE_NO ?? -1))
                    {
                        this.countUchiwakeHaijoCommentPDic.Add(uchiwakeInf.OYA_UCHIWAKE_NO ?? -1, 0);
                    }

                    // 明細摘要レコード追加回数をクリア
                    this.countMeisaiTekiyoAdded = 0;
                    // 一次明細分離用に階層№を格納するディクショナリをクリア
                    this.ichijiMeisaiKaisoNoDictionary.Clear();

                    // 内訳配下の内訳単位明細集計情報
                    UdtDatateikyoUchiwakeDetailRet[] uchiwakeDetails = datateikyoUchiwakeDetailRet.Where(uchi => ((uchi.UCHIWAKE_NO == uchiwakeInf.UCHIWAKE_NO) && motoTeiKbnList.Contains(uchi.MOTO_TEI_KBN))).ToArray();
                    // 内訳配下の内訳単位摘要情報
                    List<UdtDatateikyoUchiwakeTekiyoRet> uchiwakeTeikyo = datateikyoUchiwakeTekiyoRet.Where(uchi => ((uchi.UCHIWAKE_NO == uchiwakeInf.UCHIWAKE_NO) && motoTeiKbnList.Contains(uchi.MOTO_TEI_KBN))).OrderBy(uchi => uchi.DISP_NO).GroupBy(x => x.DISP_NO).Select(x => x.First()).ToList();

                    // 内訳単位明細集計情報の中から 汎用名称に存在する元提区分の内訳情報
                    var aryUchiwakeDetail = uchiwakeDetails.SelectMany(detail => this.motoTeiKbnHanyoNameRet, (detail, hanyo) => new { detail, hanyo })
                        .Where(a => a.detail.MOTO_TEI_KBN == a.hanyo.HANYO_MEISHO_KBN)
                        .Select(a => a.detail).ToArray();

                    // Starts true and turns false at the first matching detail whose HAIJO_FLG is
                    // false. With no details whose MOTO_TEI_KBN appears in motoTeiKbnHanyoNameRet,
                    // it stays true, and the uchiwake is handled as fully excluded.
                    bool containHaijoCommentP = true;
                    foreach (UdtDatateikyoUchiwakeDetailRet item in aryUchiwakeDetail)
                    {
                        if (item.HAIJO_FLG == false)
                        {
                            containHaijoCommentP = false;
                            break;
                        }
                    }

                    // 全ての明細が配除対象の場合
                    if (containsHaijoComment(KAISO_KBN.UCHIWAKE, uchiwakeInf.OYA_UCHIWAKE_NO))
                    {
                        //直前で配除対象としていた明細摘要分を相対指定
                        adjustHaijoCommentP(KAISO_KBN.UCHIWAKE, uchiwakeInf.OYA_UCHIWAKE_NO, uchiwakeInf.UCHIWAKE_NO);
                    }
                    else
                    {
                        // Reached only when the parent is not registered. The all-excluded test
                        // and the ZOKUSEI_KBN 2 test are independent, so either one, or both, can
                        // call the adjustment.
                        if (containHaijoCommentP == true)
                        {
                            adjustHaijoCommentP(KAISO_KBN.UCHIWAKE, uchiwakeInf.OYA_UCHIWAKE_NO, uchiwakeInf.UCHIWAKE_NO);
                        }
                        // 物件計の場合は、下見積行を全除外
                        if ((commentPGyoOugFlg == false) && (uchiwakeInf.UCHIWAKE_ZOKUSEI_KBN == 2))
                        {
                            adjustHaijoCommentP(KAISO_KBN.UCHIWAKE, uchiwakeInf.OYA_UCHIWAKE_NO, uchiwakeInf.UCHIWAKE_NO);
                        }
                    }
                    // Work rows are written only when at least one detail is not excluded and the
                    // uchiwake's own number, not its parent's as above, is not registered as
                    // excluded.
                    if ((containHaijoCommentP == false) && (containsHaijoComment(KAISO_KBN.UCHIWAKE, uchiwakeInf.UCHIWAKE_NO) == false))
                    {
                        // トータル値は配除対象外かつ明細行のすべてが配除対象ではない場合

                        // 内訳管理改葉№をセット
                        this.setUchiwakeKanriKaisoNo(uchiwakeInf, 0);

                        // 内訳部分を一時テーブルに作成
                        compassWorkDatas.AddRange(this.CreateUchiwakeDataWork(highestUchiwakeInf, uchiwakeInf, uchiwakeDetails, uchiwakeTeikyo));

                        // 同一元提区分の摘要が2行以上ある場合、改葉ごとに摘要レコードを作成
                        if (uchiwakeTeikyo.Count() > 0)
                        {
                            // Only tekiyo sharing the MOTO_TEI_KBN of the lowest-DISP_NO tekiyo
                            // take part in paging. uchiwakeTeikyo was already reduced to one row
                            // per DISP_NO, and .Value throws if that first MOTO_TEI_KBN is null.
                            int motoTeiKbn = uchiwakeTeikyo.FirstOrDefault().MOTO_TEI_KBN.Value;
                            IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> sameKbnTekiyo = uchiwakeTeikyo.Where(uchi => uchi.MOTO_TEI_KBN == motoTeiKbn).OrderBy(uchi => uchi.DISP_NO);
                            // A single tekiyo fits the main row written above with kaiso number 0,
                            // so extra pages appear only from two tekiyo onward.
                            if (sameKbnTekiyo.Count() >= 2)
                            {
                                int tekiyoIndex = 0;
                                int tekiyoKaisoNo = 0;
                                foreach (UdtDatateikyoUchiwakeTekiyoRet tekiyo in sameKbnTekiyo)
                                {
                                    // The first uchiwake detail's TEKIYO_KAISHI_KBN picks which
                                    // indexes start a page. With DISP_NO 1..5 and KBN 0, indexes 1
                                    // and 3 start pages {2,3} and {4,5}. With KBN 1, indexes 2 and
                                    // 4 start pages {3,4} and {5}. Any other KBN skips only index
                                    // 0.
                                    if (tekiyoIndex == 0
                                        || (uchiwakeDetails.First().TEKIYO_KAISHI_KBN == 1 && tekiyoIndex % 2 == 1)
                                        || (uchiwakeDetails.First().TEKIYO_KAISHI_KBN == 0 && tekiyoIndex % 2 == 0))
                                    {
                                        tekiyoIndex++;
                                        continue;
                                    }
                                    tekiyoIndex++;
                                    // Page kaiso numbers run 1, 2, and so on, after the 0 used for
                                    // the main uchiwake row. They must be set before building each
                                    // page's rows.
                                    this.setUchiwakeKanriKaisoNo(uchiwakeInf, ++tekiyoKaisoNo);
                                    // A page holds the starting tekiyo and the one whose DISP_NO
                                    // is exactly one higher. A gap in DISP_NO leaves the page with
                                    // a single tekiyo.
                                    IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> pageTekiyo = sameKbnTekiyo.Where(x => x.DISP_NO == tekiyo.DISP_NO || x.DISP_NO == tekiyo.DISP_NO + 1);
                                    compassWorkDatas.AddRange(this.CreateUchiwakeDataWorkTekiyo(highestUchiwakeInf, uchiwakeInf, uchiwakeDetails, pageTekiyo));
                                }
                            }
                        }
                    }

                    //---------------------------------------
                    //明細出力

                    // 内訳NOに紐づく明細集計情報を取得
                    IEnumerable<UdtDatateikyoMeisaiInfRet> uchiwakeMeisaiInfRet = H000_FileExportCommon.GetUchiwakeNoMeisaiInf(shukeiMeisaiInfList, uchiwakeInf.UCHIWAKE_NO);

                    //親明細NOでグループ化
                    var groupedMeisai = uchiwakeMeisaiInfRet.ToLookup(x => x.OYA_MEISAI_NO);
                    // Groups follow the order in which each OYA_MEISAI_NO first appears. A null
                    // key marks pure meisai and any other key marks ichiji meisai. The ichiji
                    // tekiyo counter is reset once per group, not per meisai.
                    foreach (var ltuchiwakeMeisai in groupedMeisai)
                    {
                        //親明細Noを取り出し、純粋明細か一次明細かを判定
                        if (ltuchiwakeMeisai.Key == null)
                        {
                            flgNijiMeisai = false; //純粋明細
                        }
                        else
                        {
                            flgNijiMeisai = true; //一次明細
                        }
                        //一次明細の明細摘要カウンタ初期化
                        this.countMeisaiTekiyoAddedNiji = 0;

                        //明細集計情報をグルーピングした単位で処理
                        foreach (UdtDatateikyoMeisaiInfRet meisaiInf in ltuchiwakeMeisai)
                        {
                            // 明細配下の明細単位明細集計情報
                            UdtDatateikyoMeisaiDetailRet[] meisaiDetails = shukeiMeisaiDetailList.Where(mei => ((mei.MEISAI_NO == meisaiInf.MEISAI_NO) && motoTeiKbnList.Contains(mei.MOTO_TEI_KBN))).ToArray();
                            // 明細配下の明細単位摘要情報
                            UdtDatateikyoMeisaiTekiyoRet[] meisaiTeikyo = datateikyoMeisaikeTekiyoRet.Where(mei => ((mei.MEISAI_NO == meisaiInf.MEISAI_NO) && motoTeiKbnList.Contains(mei.MOTO_TEI_KBN))).OrderBy(mei => mei.DISP_NO).ToArray();

                            // 一次明細配下の表示物理行№を取得
                            H000_FileExportCommon.GetMeisaiKaisoNo(highestUchiwakeInf.UCHIWAKE_KAISO_NO, uchiwakeInf.UCHIWAKE_KAISO_NO, meisaiInf.MEISAI_KAISO);

                            // 明細単位明細集計情報の中から 汎用名称に存在する元提区分の明細情報
                            var aryMeisaiDetail = meisaiDetails.SelectMany(detail => this.motoTeiKbnHanyoNameRet, (detail, hanyo) =>
                                            new { detail, hanyo }).Where(a => a.detail.MOTO_TEI_KBN == a.hanyo.HANYO_MEISHO_KBN).Select(a => a.detail).ToArray();

                            // Reuses the same flag with the same rule. A meisai with no details
                            // matching the hanyo list stays marked as all excluded.
                            containHaijoCommentP = true;
                            foreach (UdtDatateikyoMeisaiDetailRet item in aryMeisaiDetail)
                            {
                                if (item.HAIJO_FLG == false)
                                {
                                    containHaijoCommentP = false;
                                    break;
                                }
                            }

                            //全ての明細が配除対象の場合
                            if (containsHaijoComment(KAISO_KBN.UCHIWAKE, meisaiInf.UCHIWAKE_NO) || containsHaijoComment(KAISO_KBN.MEISAI, meisaiInf.OYA_MEISAI_NO))
                            {
                                //直前で配除対象としていた明細摘要分を相対指定
                                adjustHaijoCommentP(KAISO_KBN.MEISAI, null, meisaiInf.MEISAI_NO);
                            }
                            else
                            {
                                // Reached when neither the meisai's uchiwake nor its parent meisai
                                // is registered. The adjustment passes a null parent for meisai,
                                // and as with uchiwake, both tests can trigger it.
                                if (containHaijoCommentP == true)
                                {
                                    adjustHaijoCommentP(KAISO_KBN.MEISAI, null, meisaiInf.MEISAI_NO);
                                }
                                //物件計の場合は、下見積行を全除外
                                if ((commentPGyoOugFlg == false) && (meisaiInf.MEISAI_ZOKUSEI_KBN == 2))
                                {
                                    adjustHaijoCommentP(KAISO_KBN.MEISAI, null, meisaiInf.MEISAI_NO);
                                }
                            }
                            // The meisai is written only when some detail is not excluded and its
                            // own MEISAI_NO is not registered as excluded.
                            if ((containHaijoCommentP == false) && (containsHaijoComment(KAISO_KBN.MEISAI, meisaiInf.MEISAI_NO) == false))
                            {
                                //トータル値は配除対象外かつ明細行のすべてが配除対象ではない場合
                                
                                // 明細管理改葉№をセット
                                this.setMeisaiKanriKaisoNo(meisaiInf, 0);

                                // 明細部分を一時テーブルに作成
                                var detailData = this.CreateMeisaiDataWork(highestUchiwakeInf, uchiwakeInf, meisaiInf, meisaiDetails, meisaiTeikyo);
                                // CreateMeisaiDataWork can return null, which adds no rows instead
                                // of failing.
                                if (detailData != null)
                                {
                                    compassWorkDatas.AddRange(detailData);
                                }

                                // 同一元提区分の摘要が2行以上ある場合、改葉ごとに摘要レコードを作成
                                if (meisaiTeikyo.Count() > 0)
                                {
                                    // Unlike the uchiwake tekiyo, these are not deduplicated by
                                    // DISP_NO. Repeated DISP_NO values each take an index and can
                                    // fall into the same page.
                                    int motoTeiKbn = meisaiTeikyo.FirstOrDefault().MOTO_TEI_KBN.Value;
                                    IEnumerable<UdtDatateikyoMeisaiTekiyoRet> sameKbnTekiyo = meisaiTeikyo.Where(mei => mei.MOTO_TEI_KBN == motoTeiKbn).OrderBy(mei => mei.DISP_NO);
                                    if (sameKbnTekiyo.Count() >= 2)
                                    {
                                        int tekiyoIndex = 0;
                                        int tekiyoKaisoNo = 0;
                                        foreach (UdtDatateikyoMeisaiTekiyoRet tekiyo in sameKbnTekiyo)
                                        {
                                            // Same page-start rule as for uchiwake, but it reads
                                            // the first meisai detail's TEKIYO_KAISHI_KBN.
                                            if (tekiyoIndex == 0
                                                || (meisaiDetails.First().TEKIYO_KAISHI_KBN == 1 && tekiyoIndex % 2 == 1)
                                                || (meisaiDetails.First().TEKIYO_KAISHI_KBN == 0 && tekiyoIndex % 2 == 0))
                                            {
                                                tekiyoIndex++;
                                                continue;
                                            }
                                            tekiyoIndex++;
                                            // Meisai page kaiso numbers restart at 1 for each
                                            // meisai.
                                            this.setMeisaiKanriKaisoNo(meisaiInf, ++tekiyoKaisoNo);
                                            IEnumerable<UdtDatateikyoMeisaiTekiyoRet> pageTekiyo = sameKbnTekiyo.Where(x => x.DISP_NO == tekiyo.DISP_NO || x.DISP_NO == tekiyo.DISP_NO + 1);
                                            var tekiyoData = this.CreateMeisaiDataWorkTekiyo(highestUchiwakeInf, uchiwakeInf, meisaiInf, meisaiDetails, pageTekiyo);
                                            // A null page result is skipped and does not stop the
                                            // loop.
                                            if (tekiyoData != null)
                                            {
                                                compassWorkDatas.AddRange(tekiyoData);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // 物件情報作成

            // 案件情報HD
            DObjCompassFileWorkHD heading = new DObjCompassFileWorkHD();
            {
                //プロジェクト物件情報を連結
                string tmpItem = this.projectBukenInf.BUKEN_NM_1 + this.projectBukenInf.BUKEN_NM_2;
                // The file name is the first piece returned by SplitString for the joined
                // BUKEN_NM_1 and BUKEN_NM_2 with 32. A null or empty result gives an empty name,
                // and projectBukenInf must already be set.
                var fileName = SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(tmpItem, (int)32);
                if (fileName != null && fileName.Any() == true)
                {
                    heading.FILE_NM = fileName.First(); //見積ファイル名
                }
                else
                {
                    heading.FILE_NM = string.Empty; //見積ファイル名
                }
                // KOJI_NM uses the same joined text split at BYTE_KOJI_NAME instead of 32, with
                // the same empty-string fallback.
                var kojiName = SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(tmpItem, (int)BYTE_KOJI_NAME);
                if (kojiName != null && kojiName.Any() == true)
                {
                    heading.KOJI_NM = kojiName.First(); //工事名
                }
                else
                {
                    heading.KOJI_NM = string.Empty; //工事名
                }
            }

            // Only the first element returned by EditOverMoji is used, so the text beyond that
            // first piece is not written to the heading.
            heading.TEISHUTSU_SAKI = H000_FileExportCommon.EditOverMoji(exportInfo.WriteOfferPlace, true, false, true, 40)[0];	// 提出先 文字数40バイト制限
            heading.KAISO1_HYOGEN_MAE = kaiso1HyogenMae;		// 改葉1の表現［名称］
            heading.KAISO2_HYOGEN_ATO = "";		// 改葉2の表現［名称］
            heading.BESHI_MEISAI_TITLE = beshimeisai;			// 別紙明細のタイトル
            heading.NAIBU_KEIGYO_NM = "";			// 内部計業の経費名称
            heading.GAIBU_KEIGYO_NM = "";			// 外部計業の経費名称
            // The tax-line color and name are always written empty in this export.
            heading.SHOHIZEI_GYO_IRO = "";
            heading.SHOHIZEI_GYO_NM = "";
            // 税区分ごとの集計情報
            heading.TOTAL_MOKUHYO_KG_1 = (motoTeiKbnList[0] == null) ? null : this.dataTeikyoBukenSeteiDetail.First(x => x.MOTO_TEI_KBN == motoTeiKbnList[0]).MOKUHYO_KG;
            // Slots 1–4 map to motoTeiKbnList[0]–[3], so the list needs at least four entries. A
            // null slot gives null. Otherwise First throws InvalidOperationException unless a
            // property-setting row has that MOTO_TEI_KBN.
            heading.TOTAL_MOKUHYO_KG_2 = (motoTeiKbnList[1] == null) ? null : this.dataTeikyoBukenSeteiDetail.First(x => x.MOTO_TEI_KBN == motoTeiKbnList[1]).MOKUHYO_KG;
            heading.TOTAL_MOKUHYO_KG_3 = (motoTeiKbnList[2] == null) ? null : this.dataTeikyoBukenSeteiDetail.First(x => x.MOTO_TEI_KBN == motoTeiKbnList[2]).MOKUHYO_KG;
            heading.TOTAL_MOKUHYO_KG_4 = (motoTeiKbnList[3] == null) ? null : this.dataTeikyoBukenSeteiDetail.First(x => x.MOTO_TEI_KBN == motoTeiKbnList[3]).MOKUHYO_KG;

            // 値引き額
            heading.NEBIKI_1 = (motoTeiKbnList[0] == null) ? null : this.dataTeikyoBukenSeteiDetail.First(x => x.MOTO_TEI_KBN == motoTeiKbnList[0]).NEBIKI_KG;
            // Discount amounts follow the same slot mapping and the same need for a matching
            // setting row as the target amounts above.
            heading.NEBIKI_2 = (motoTeiKbnList[1] == null) ? null : this.dataTeikyoBukenSeteiDetail.First(x => x.MOTO_TEI_KBN == motoTeiKbnList[1]).NEBIKI_KG;
            heading.NEBIKI_3 = (motoTeiKbnList[2] == null) ? null : this.dataTeikyoBukenSeteiDetail.First(x => x.MOTO_TEI_KBN == motoTeiKbnList[2]).NEBIKI_KG;
            heading.NEBIKI_4 = (motoTeiKbnList[3] == null) ? null : this.dataTeikyoBukenSeteiDetail.First(x => x.MOTO_TEI_KBN == motoTeiKbnList[3]).NEBIKI_KG;

            // Sorts by SOU_NO, then KAISO_NO1 through KAISO_NO16, then TekiyoKaiso. This places
            // each page's tekiyo rows after the main row of the same hierarchy regardless of
            // insertion order.
            List<DObjCompassFileWorkDT> sortedList = compassWorkDatas
                .OrderBy(x => x.SOU_NO).ThenBy(x => x.KAISO_NO1).ThenBy(x => x.KAISO_NO2).ThenBy(x => x.KAISO_NO3).ThenBy(x => x.KAISO_NO4).ThenBy(x => x.KAISO_NO5).ThenBy(x => x.KAISO_NO6).ThenBy(x => x.KAISO_NO7).ThenBy(x => x.KAISO_NO8).ThenBy(x => x.KAISO_NO9).ThenBy(x => x.KAISO_NO10).ThenBy(x => x.KAISO_NO11).ThenBy(x => x.KAISO_NO12).ThenBy(x => x.KAISO_NO13).ThenBy(x => x.KAISO_NO14).ThenBy(x => x.KAISO_NO15).ThenBy(x => x.KAISO_NO16).ThenBy(x => x.TekiyoKaiso)
                .ToList();

            //出力直前に物件管理改葉№110～115を採番
            this.setAllKanriKaiso(sortedList);

            //Seq採番
            // 作業ワークファイルの「Seqカウンタ」列に連続したSeq番号をセットする
            foreach (var item in sortedList.Select((x, idx) => new { x, idx }))
            {
                // UID is 1-based and sequential in sorted order. It is assigned after the kaiso
                // numbering so that the subtotals and the shitamitsumori output see final
                // positions.
                item.x.UID = item.idx + 1;//下見積情報取得用のSeqに採番
            }
            //小計金額の設定
            this.setSyokeiKg(sortedList);

            // 下見積を含んだ見積書を出力する場合で、ファイルの作成に失敗した場合
            if (exportInfo.ShitamitsumoriOutputFlg == true && this.gaibu_system_kbn == 4 && outputShitamitsumoriFile(sortedList) == false)
            {
                // outputShitamitsumoriFile runs only when the flag is true and gaibu_system_kbn is
                // 4. Its failure returns before the COMPASS file is written.
                System.Windows.MessageBox.Show(Message.EH060_002, Display.DLG_ERROR, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return false;
            }
            // Any result other than SUCCESS is treated as a write failure and shows the same
            // dialog as the temp directory failure.
            if (outputCompassFile(heading, sortedList) != EXPORT_RESULT.SUCCESS)
            {
                System.Windows.MessageBox.Show(Message.EC061_001, Display.DLG_EXPORT_ERROR, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return false;
            }
            // isExist3jiMeisai is not set in this method. When true, an information dialog follows
            // a successful write, and the method still returns true.
            if (isExist3jiMeisai)
            {
                System.Windows.MessageBox.Show(Message.IH030_001, Display.DLG_INFORMATION, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
            }
            return true;
        } 
        #endregion
    }
}
