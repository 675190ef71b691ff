/*
 * Builds the sub-estimate Excel workbook from a template file and reports success as true or
 * false. kamokubetsuFlg picks one of two service reads and one of two trees: breakdown nodes keyed
 * by UCHIWAKE_NO, or aggregate nodes keyed by KAMOKU_CD. After writing the request sheet and
 * building a node-name dictionary, each node gets copies of the "鑑" and detail template sheets,
 * named from that dictionary and filled by the partial class's write_* helpers through the shared
 * objExcelOutput field. Breakdown mode also writes 別紙 sheets for parent rows that have child rows.
 * The total sheet is kept and widened only for two or more nodes, the templates are deleted, and
 * the finally block closes the book on every exit.
 */
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H070_010_ShitaMitsumoriFileTeikyo.xaml の相互作用ロジック
    /// </summary>
    public partial class H070_010_ShitaMitsumoriFileTeikyo : KXamRibbonWindow
    {
        /// <summary>
        /// 別紙単価セルの背景色
        /// </summary>
        private const xlColor BESSHI_TANKA_BACK_COLOR = (xlColor)1879048233;

        /// <summary>
        /// 別紙単価セルの縦位置
        /// </summary>
        private const JalvoRia.ExcelCreator.VerticalAlignment BESSHI_TANKA_VERTICAL_ALIGNMENT = (JalvoRia.ExcelCreator.VerticalAlignment)3;

        /// <summary>
        /// ファイル出力
        /// </summary>
        /// <returns>true:正常 false:異常</returns>
        private async Task<bool> OutPutAsync()
        {
            // A fresh creator is stored in the shared field on each call, because the write_* and
            // 別紙 helpers work through objExcelOutput rather than taking it as a parameter.
            objExcelOutput = new XlsxCreator();
            IEnumerable<UdtIOShitaMitsumori> resShitaMitsumoriInf = null;
            IEnumerable<UdtIOKamokubetsuShitaMitsumori> resKamokubetsuShitaMitsumoriInf = null;
            List<UdtIOShitaMitsumori> uchiwakeShitaMitsumoriList = null;
            List<UdtIOKamokubetsuShitaMitsumori> kamokubetsuShitaMitsumoriList = null;
            // Only the dictionary that matches kamokubetsuFlg is replaced and used later; the
            // other stays empty.
            Dictionary<long, string> hashTable = new Dictionary<long, string>();
            Dictionary<string, string> hashTableKamokubetsu = new Dictionary<string, string>();

            try
            {
                //発注区分
                shitaMitumoriFileSearchInf.motoTeiKbn = (int)motoTeiKbn.SelectedValue;

                // The flag is tested again at each later stage, so both branches must keep the
                // same order of steps: read data, build the dictionary, copy sheets per node, then
                // finish the total sheet.
                if (!kamokubetsuFlg)
                {
                    // 選択された明細種別に応じた処理
                    System.Net.Http.HttpResponseMessage resShitaMitsumori = await EsHttpClient.Instance.SendRequestAsync(this, "H070_ShitaMitsumoriFileTeikyo.svc/ReadShitaMitsumori", shitaMitumoriFileSearchInf);
                    //ステータス
                    if ((ServiceStatusConstant.H070_SHITAMITSUMORI_FILE_TEIKYO)Enum.Parse(typeof(ServiceStatusConstant.H070_SHITAMITSUMORI_FILE_TEIKYO),
                        ServiceUtility.GetStatus(resShitaMitsumori))
                            == ServiceStatusConstant.H070_SHITAMITSUMORI_FILE_TEIKYO.EH070_010_サービスエラー)
                    {
                        MessageBox.Show(Message.EH070_010, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                    }
                    // 取得結果
                    resShitaMitsumoriInf = ServiceUtility.GetResponseObject<IEnumerable<UdtIOShitaMitsumori>>(resShitaMitsumori);
                    // A null response body becomes an empty list, so the count check below shows
                    // the no-data warning instead of throwing.
                    if (resShitaMitsumoriInf == null)
                    {
                        resShitaMitsumoriInf = new List<UdtIOShitaMitsumori>();
                    }
                    if (resShitaMitsumoriInf.Count() == 0)
                    {
                        MessageBox.Show(Message.WZ999_001, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                    }

                }
                else
                {
                    // 選択された明細種別に応じた処理
                    System.Net.Http.HttpResponseMessage resKamokubetsuShitaMitsumori = await EsHttpClient.Instance.SendRequestAsync(this, "H070_ShitaMitsumoriFileTeikyo.svc/ReadKamokubetsuShitaMitsumori", shitaMitumoriFileSearchInf);
                    // ステータス
                    if ((ServiceStatusConstant.H070_KAMOKUBETSU_SHITAMITSUMORI_FILE_TEIKYO)Enum.Parse(typeof(ServiceStatusConstant.H070_KAMOKUBETSU_SHITAMITSUMORI_FILE_TEIKYO),
                        ServiceUtility.GetStatus(resKamokubetsuShitaMitsumori))
                            == ServiceStatusConstant.H070_KAMOKUBETSU_SHITAMITSUMORI_FILE_TEIKYO.EH070_010_サービスエラー)
                    {
                        MessageBox.Show(Message.EH070_010, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                    }
                    //取得結果
                    resKamokubetsuShitaMitsumoriInf = ServiceUtility.GetResponseObject<IEnumerable<UdtIOKamokubetsuShitaMitsumori>>(resKamokubetsuShitaMitsumori);
                    // A null body is treated the same way as in the breakdown branch, so an empty
                    // result ends with the no-data warning.
                    if (resKamokubetsuShitaMitsumoriInf == null)
                    {
                        resKamokubetsuShitaMitsumoriInf = new List<UdtIOKamokubetsuShitaMitsumori>();
                    }
                    if (resKamokubetsuShitaMitsumoriInf.Count() == 0)
                    {
                        MessageBox.Show(Message.WZ999_001, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                    }
                }

                //見積依頼書
                objExcelOutput.OpenBook(chukanFileInfo.FullName, string.Empty);
                // The Excel library reports failures through ErrorNo rather than exceptions, so
                // every library call that matters is followed by an ErrorNo check.
                if (objExcelOutput.ErrorNo != ErrorNo.NoError)
                {
                    MessageBox.Show(Message.EZ999_010, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
                }
                //見積依頼書
                if (!write_MitsumoriIraiSheet()) { return false; }

                if (!kamokubetsuFlg)
                {
                    //内訳階層のハッシュテーブル作成
                    hashTable = create_hashTable();
                    if (hashTable == null)
                    {
                        MessageBox.Show(Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                    }
                }
                else
                {
                    //集計階層のハッシュテーブル作成
                    hashTableKamokubetsu = create_hashTableKamokubetsu();
                    if (hashTableKamokubetsu == null)
                    {
                        MessageBox.Show(Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                    }
                }

                //明細書(集計のみの場合には、鑑小計シートを削除する)
                if (!kamokubetsuFlg)
                {
                    // The total sheet is removed when there are fewer than two nodes; the
                    // treeCount > 1 test near the end matches this, so the total sheet is only
                    // widened and filled when it still exists.
                    if (shitaMitumoriFileSearchInf.uchiwakeTree.Count < 2)
                    {
                        objExcelOutput.DeleteSheet(objExcelOutput.SheetNo2(TEMPLATE_SHEET_NAME_KAGAMI_GOUKEI), 1);
                    }
                }
                else
                {
                    if (shitaMitumoriFileSearchInf.KamokubetsuTree.Count < 2)
                    {
                        objExcelOutput.DeleteSheet(objExcelOutput.SheetNo2(TEMPLATE_SHEET_NAME_KAGAMI_GOUKEI), 1);
                    }
                }

                // One check covers whichever deletion ran in either branch above.
                if (objExcelOutput.ErrorNo != ErrorNo.NoError)
                {
                    MessageBox.Show(Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
                }
                //鑑
                if (!kamokubetsuFlg)
                {
                    // Each node appends its sheets at SheetCount, so the output order follows the
                    // tree order. A UCHIWAKE_NO missing from hashTable throws
                    // KeyNotFoundException, which the outer catch turns into a false return.
                    foreach (var item in shitaMitumoriFileSearchInf.uchiwakeTree)
                    {
                        //鑑
                        objExcelOutput.CopySheet(objExcelOutput.SheetNo2("鑑"), objExcelOutput.SheetCount, "鑑_" + hashTable[item.UCHIWAKE_NO.Value]);
                        if (objExcelOutput.ErrorNo != ErrorNo.NoError)
                        {
                            //EXCEL関数 ErrorNo 21。主にシート名の文字数が多い場合に発生。
                            if ((int)objExcelOutput.ErrorNo == 21)
                            {
                                MessageBox.Show(Message.EZ070_020 + "\n"
                                                                + "シートのコピーに失敗しました。類似する集計階層名が無いか確認してください。" + "\n\n"
                                                                + hashTable[item.UCHIWAKE_NO.Value], string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                            else
                            {
                                MessageBox.Show(Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                            return false;
                        }

                        // The node's display name is passed so the helper can write to the "鑑_"
                        // sheet just created for that node.
                        if (!write_kagamiSheet(hashTable[item.UCHIWAKE_NO.Value], item.UCHIWAKE_NO))
                        {
                            MessageBox.Show(Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                        }
                        //明細を取得
                        UdtKeyBukenUchiwakePrm initialParm = new UdtKeyBukenUchiwakePrm();
                        initialParm.BUKEN_NO = item.BUKEN_NO;
                        initialParm.UCHIWAKE_NO = item.UCHIWAKE_NO;

                        // The shared ioMeisaiInf field is replaced for every node and is read
                        // below to look up each parent row's attribute.
                        this.ioMeisaiInf = await getMeisaiInfList(initialParm);
                        //明細(申請書　出力利用)取得
                        uchiwakeShitaMitsumoriList = get_UchiwakeEachMeisai(resShitaMitsumoriInf, item.UCHIWAKE_NO).ToList();
                        // The list is rebuilt per node from the whole service result, keeping only
                        // rows for this UCHIWAKE_NO.
                        if (uchiwakeShitaMitsumoriList == null)
                        {
                            MessageBox.Show(Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                        }
                        //内訳明細
                        objExcelOutput.CopySheet(objExcelOutput.SheetNo2(TEMPLATE_SHEET_NAME_UCHIWAKE), objExcelOutput.SheetCount, "内訳明細_" + hashTable[item.UCHIWAKE_NO.Value]);
                        // The detail sheet must exist before write_UchiwakeMeisai, and before the
                        // 別紙 loop, which reselects it by name.
                        if (objExcelOutput.ErrorNo != ErrorNo.NoError)
                        {
                            MessageBox.Show(Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                        }
                        if (!write_UchiwakeMeisai(uchiwakeShitaMitsumoriList, hashTable[item.UCHIWAKE_NO.Value], item))
                        {
                            MessageBox.Show(Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                        }

                        //別紙明細
                        string uchiwakeSheetNm = hashTable[item.UCHIWAKE_NO.Value];
                        // Rows with OYA_MEISAI_NO are children shown on 別紙 sheets; rows without it
                        // are the parent rows listed on the detail sheet.
                        List<UdtIOShitaMitsumori> koMeisaiList = uchiwakeShitaMitsumoriList.Where(i => i.OYA_MEISAI_NO.HasValue).ToList();
                        List<UdtIOShitaMitsumori> oyaMeisaiList = uchiwakeShitaMitsumoriList.Where(i => !i.OYA_MEISAI_NO.HasValue).ToList();
                        // besshiNo restarts at 1 for each node, so 別紙 names are unique only within
                        // one node's sheet name. rowNo starts at row 4, where the first parent's
                        // cells are written.
                        int besshiNo = 1;
                        int rowNo = 4;
                        int lineNo = 1;
                        foreach (UdtIOShitaMitsumori oyaMeisai in oyaMeisaiList)
                        {
                            //明細属性区分
                            int? meisaiZokuseiKbn = this.ioMeisaiInf
                                .Where(x => x.BUKEN_NO == oyaMeisai.BUKEN_NO && x.MEISAI_NO == oyaMeisai.MEISAI_NO)
                                .Select(x => x.MEISAI_ZOKUSEI_KBN)
                                .FirstOrDefault();
                            // FirstOrDefault yields null when no ioMeisaiInf row matches, and null
                            // is not skipped. Parents with value 3 or 4 are skipped entirely,
                            // leaving rowNo and lineNo unchanged.
                            if (meisaiZokuseiKbn == 3 || meisaiZokuseiKbn == 4)
                            {
                                continue;
                            }

                            // Children are matched to this parent by OYA_MEISAI_NO and ordered by
                            // MEISAI_DISP_NO before they are written.
                            List<UdtIOShitaMitsumori> besshiMeisaiList = koMeisaiList
                                .Where(i => i.OYA_MEISAI_NO == oyaMeisai.MEISAI_NO)
                                .OrderBy(i => i.MEISAI_DISP_NO)
                                .ToList();
                            if (besshiMeisaiList.Count > 0)
                            {
                                // For these amount kinds, the parent's price cell in column 6
                                // points to the 別紙 sheet and column 9 gets a comment. For example,
                                // node name "A" with besshiNo 2 gives the sheet name "内訳明細_A_別紙2".
                                if (oyaMeisai.MEISAI_KIN_UCHI_KBN == 3
                                    || oyaMeisai.MEISAI_KIN_UCHI_KBN == 10
                                    || oyaMeisai.MEISAI_KIN_UCHI_KBN == 11
                                    || oyaMeisai.MEISAI_KIN_UCHI_KBN == 13
                                    || oyaMeisai.MEISAI_KIN_UCHI_KBN == 12
                                    || oyaMeisai.MEISAI_KIN_UCHI_KBN == 14)
                                {
                                    // The detail sheet is reselected by name, so these cells land
                                    // on it whichever sheet was current after the previous
                                    // parent's 別紙 writes.
                                    objExcelOutput.SheetNo = objExcelOutput.SheetNo2("内訳明細_" + uchiwakeSheetNm);
                                    objExcelOutput.Pos(6, rowNo).Value = getTanka("内訳明細_" + uchiwakeSheetNm + "_別紙" + besshiNo.ToString(), oyaMeisai.MEISAI_KIN_UCHI_KBN, oyaMeisai.BESHI_BUNBO_TANI_SU, oyaMeisai.MEISAI_SU);
                                    objExcelOutput.Pos(9, rowNo).Value = commentDisp(oyaMeisai.MEISAI_KIN_UCHI_KBN, oyaMeisai.BESHI_BUNBO_TANI_SU, oyaMeisai.MEISAI_SU, oyaMeisai.TANI_NM, besshiNo);
                                    // The price cell is locked and given the 別紙 colour and
                                    // vertical alignment constants, which marks it apart from the
                                    // cells the user edits.
                                    objExcelOutput.Pos(6, rowNo).Attr.Locked = true;
                                    objExcelOutput.Pos(6, rowNo).Attr.BackColor2 = BESSHI_TANKA_BACK_COLOR;
                                    objExcelOutput.Pos(6, rowNo).Attr.VerticalAlignment = BESSHI_TANKA_VERTICAL_ALIGNMENT;
                                }
                                // The helper is passed the current number and returns the one to
                                // continue from; the increment gives the next parent a fresh
                                // number. For example, if it returns 2, the next parent starts at
                                // 3.
                                besshiNo = shitaMitsumori_Besshi(koMeisaiList, besshiMeisaiList, "_" + oyaMeisai.MEISAI_NM, item, uchiwakeSheetNm, besshiNo);
                                besshiNo++;
                            }

                            //摘要・備考
                            List<string> tekiyouList = create_TekiyouMeisyo(oyaMeisai.TEKIYO_NM, oyaMeisai.TEKIYO_KAISHI_KBN);
                            // Without a remark, an empty list is passed so the row count depends
                            // only on the 摘要 lines.
                            List<string> bikoList = new List<string>();
                            if (!string.IsNullOrEmpty(oyaMeisai.MEISAI_BIKO))
                            {
                                bikoList = create_Biko(oyaMeisai.MEISAI_BIKO);
                            }
                            // The helper returns the row after this parent's lines; a null result
                            // resets rowNo to 0.
                            int? nextRowNo = get_OneMeisai_ManyLine(lineNo, rowNo, tekiyouList, bikoList);
                            rowNo = nextRowNo.HasValue ? nextRowNo.Value : 0;
                            // lineNo advances by the number of 摘要 lines, not by rows used. For
                            // example, a parent whose 摘要 splits into 2 entries moves lineNo from 1
                            // to 3.
                            lineNo += tekiyouList.Count();
                        }
                    }
                }
                else
                {
                    //集計ツリー
                    foreach (UdtKamokubetsuMeisaiTreeRet item in shitaMitumoriFileSearchInf.KamokubetsuTree)
                    {
                        //鑑
                        string hyoudaiMeisai = hashTableKamokubetsu[item.KAMOKU_CD];
                        // The same copy-and-fill order as the breakdown branch is used, but the
                        // sheet names come from hashTableKamokubetsu keyed by KAMOKU_CD. A missing
                        // key also ends in the catch below.
                        objExcelOutput.CopySheet(objExcelOutput.SheetNo2("鑑"), objExcelOutput.SheetCount, "鑑_" + hyoudaiMeisai);
                        if (objExcelOutput.ErrorNo != ErrorNo.NoError)
                        {
                            //EXCEL関数 ErrorNo 21。主にシート名の文字数が多い場合に発生。
                            if ((int)objExcelOutput.ErrorNo == 21)
                            {
                                MessageBox.Show(Message.EZ070_020 + "\n"
                                                                + "シートのコピーに失敗しました。類似する集計階層名が無いか確認してください。" + "\n\n"
                                                                + hyoudaiMeisai, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                            else
                            {
                                MessageBox.Show(Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                            return false;
                        }

                        if (!write_kagamiSheet(hyoudaiMeisai, item.KAMOKU_CD))
                        {
                            MessageBox.Show(Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                        }

                        //明細を取得
                        UdtUchiwakeInfInitialPrm initialParm = new UdtUchiwakeInfInitialPrm();
                        initialParm.BUKEN_NO = bukenInf.BUKEN_NO;
                        initialParm.SHUMOKU_CD = item.SHUMOKU_CD;
                        initialParm.KAMOKU_CD = item.KAMOKU_CD;

                        //明細(申請書　出力利用)取得
                        kamokubetsuShitaMitsumoriList = get_UchiwakeEachMeisai(resKamokubetsuShitaMitsumoriInf, item.KAMOKU_CD).ToList();
                        // The aggregate rows are filtered per KAMOKU_CD from the whole service
                        // result, in the same way as the breakdown rows are filtered per
                        // UCHIWAKE_NO.
                        if (kamokubetsuShitaMitsumoriList == null)
                        {
                            MessageBox.Show(Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                        }

                        //集計明細
                        objExcelOutput.CopySheet(objExcelOutput.SheetNo2(TEMPLATE_SHEET_NAME_UCHIWAKE), objExcelOutput.SheetCount, "内訳明細_" + hyoudaiMeisai);
                        if (objExcelOutput.ErrorNo != ErrorNo.NoError)
                        {
                            MessageBox.Show(Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                        }
                        // In aggregate mode only the detail sheet is written; no 別紙 sheets are
                        // produced.
                        if (!write_UchiwakeMeisai(kamokubetsuShitaMitsumoriList, hyoudaiMeisai, item))
                        {
                            MessageBox.Show(Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                        }
                    }
                }

                // The node count is used again here so the widening matches the earlier decision
                // to keep or delete the total sheet.
                int treeCount = kamokubetsuFlg ? shitaMitumoriFileSearchInf.KamokubetsuTree.Count : shitaMitumoriFileSearchInf.uchiwakeTree.Count;
                if (treeCount > 1)
                {
                    //鑑(集計)シートの列数増加
                    objExcelOutput.SheetNo = objExcelOutput.SheetNo2(TEMPLATE_SHEET_NAME_KAGAMI_GOUKEI);
                    // The loop runs treeCount - goukeiTemplateCol times. For example, if
                    // goukeiTemplateCol were 3 and treeCount 5, the last column is copied twice,
                    // to last+1 and last+2; with treeCount at or below goukeiTemplateCol, no
                    // columns are added.
                    for (int i = 1; i <= (goukeiTemplateCol - treeCount) * -1; i++)
                    {
                        //末列をコピー
                        objExcelOutput.ColumnCopy(goukeiTemplateLastCol, goukeiTemplateLastCol + i);
                        //コピーした列の2行目に列番号を設定する。末列の2行目が数値の場合はその値に加算し、数値でない場合はテンプレートの列数に加算する
                        int tempInt;
                        if (Int32.TryParse(objExcelOutput.Pos(goukeiTemplateLastCol, 2).Str, out tempInt))
                        {
                            // For example, if the last column's row 2 reads "3", the copies get 4
                            // and 5.
                            objExcelOutput.Pos(goukeiTemplateLastCol + i, 2).Value = tempInt + i;
                        }
                        else
                        {
                            objExcelOutput.Pos(goukeiTemplateLastCol + i, 2).Value = goukeiTemplateCol + i;
                        }

                        // The check runs on every iteration, so a failed copy stops the widening
                        // at once.
                        if (objExcelOutput.ErrorNo != ErrorNo.NoError)
                        {
                            MessageBox.Show(Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                        }
                    }
                    // The dictionary passed matches the mode, so the total sheet's headings use
                    // the same names as the "鑑_" sheets.
                    if (!(kamokubetsuFlg ? write_goukeiSheet(hashTableKamokubetsu) : write_goukeiSheet(hashTable)))
                    {
                        MessageBox.Show(Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                    }
                }

                //鑑と内訳の見本シートを削除
                objExcelOutput.DeleteSheet(objExcelOutput.SheetNo2("鑑"), 1);
                // The templates can only be deleted now, because every node's copies were made
                // from them above.
                objExcelOutput.DeleteSheet(objExcelOutput.SheetNo2(TEMPLATE_SHEET_NAME_UCHIWAKE), 1);

                if (objExcelOutput.ErrorNo != ErrorNo.NoError)
                {
                    MessageBox.Show(Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
                }
                else
                {
                    //表示用のシートを設定する
                    objExcelOutput.SheetNo = objExcelOutput.SheetNo2(TEMPLATE_SHEET_NAME_SETSUMEI);
                    // The explanation sheet is made the current sheet just before returning; the
                    // finally block then closes the book with CloseBook(true).
                    return true;
                }
            }
            catch (Exception)
            {
                // Any exception, including a missing dictionary key or a helper failure, returns
                // false without a message box, and the finally block still closes the book.
                return false;
            }
            finally
            {
                //ファイルを閉じる
                objExcelOutput.CloseBook(true);

            }
        }
    }
}
