/*
 * Keeps a ribbon window's per-format print settings and its breakdown-print options in step with
 * the user's choices. Keep_SentakuMitsumoriNo first decides whether mstPrintSetei has changed, by
 * its own update code and by comparison with the snapshot in mitsumoriPrintSeteiData_Hikaku, and
 * may stamp UPDATE_CD. It then merges the rows of mitsumoriShanaiInf into
 * mitsumoriPrintSeteiData.printSeteiDatail, keyed by the chosen format number.
 * uchiwakePrt_CheckChanged handles three breakdown-print choices by enabling controls and setting
 * uchiwakeflg. uchiwakeSelect_Click opens a tree dialog seeded from the uchiwakeTreeShitei entries
 * whose SHITEI_PRINT_KBN is 1, then writes the dialog's selection back into those flags, which the
 * hierarchy choice later reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Net.NetworkInformation;
using System.Windows.Threading;

using Infragistics.Windows.Controls;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Ribbon.Events;
using Infragistics.Windows.DockManager;

using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using Newtonsoft.Json;

using K_ESCOMPASS_CLIENT_LIB;

using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;
using K_BH_CLIENT;
using System.IO.Compression;
using K_ESCOMPASS_CLIENT_USER;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 説明： 見積書印刷
    /// ファイル名： G010_000_MitsuMorishoInsatsu.xaml.cs
    /// </summary>
    public partial class G010_000_MitsuMorishoInsatsu : KXamRibbonWindow
    {
        /// <summary>
        /// Decides whether the header settings count as changed, stamps an update code if so, and
        /// folds the in-house document rows into the detail list for the chosen format number.
        /// </summary>
        private void Keep_SentakuMitsumoriNo()
        {
            bool chgFlg = false;
            List<String> editFields;
            UdtMstPrintSeteiDetail dbDetail, item;
            string Shanaikanri_Chohyo_Title;
            List<UdtMstPrintSeteiDetail> DetailListTemp;
            string strShanaikanri_Chohyo_Title, strShanaikanri_Chohyo_Title_DB;
            List<UdtMstPrintSeteiDetail> DetailListTemp2;

            // ＜編集対応＞
            if (!this.choiceShoshikiNo.HasValue)
            {
                // Without a chosen format number there is nothing to key the detail rows on, so
                // neither the change stamp nor the merge runs.
                return;
            }

            // 印刷設定一覧の変更有無確認
            if (this.mstPrintSetei.UPDATE_CD != null)
            {
                // A non-null UPDATE_CD already counts as a change, so the snapshot comparison and
                // the row check below are skipped.
                chgFlg = true;
            }

            if (!chgFlg)
            {
                // ＜編集対応＞
                var printseteiDatlDB = this.mitsumoriPrintSeteiData_Hikaku.printsetei.Where(x => this.choiceShoshikiNo == x.SHOSHIKI_NO).FirstOrDefault();

                // The snapshot row for the chosen format is compared with the edited header;
                // CompareDataObject returning false means they differ and sets the flag.
                editFields = new List<String>();

                if (!CommonUtility.CompareDataObject(printseteiDatlDB, this.mstPrintSetei, editFields))
                {
                    chgFlg = true;
                }
            }

            if (!chgFlg)
            {
                // 管理帳票印刷指示チェックの変更有無確認
                if (this.mstPrintSetei.SHANAI_KANRI_CHOHYO_FLG ?? false)
                {
                    // This check runs only when in-house document printing is on. A row with no
                    // format number counts as a change only if it is ticked (heiki true). The
                    // first row that already has a format number sets the flag and ends the loop.
                    foreach (var items in this.mitsumoriShanaiInf)
                    {
                        // ＜編集対応＞
                        if (!items.mitsumorishoshikiNo.HasValue)
                        {
                            if (items.heiki == false)
                            {
                                continue;
                            }
                            chgFlg = true;
                            break;
                        }

                        dbDetail = this.mitsumoriPrintSeteiData_Hikaku.printSeteiDatail.Where(x => items.mitsumorishoshikiNo == x.SHOSHIKI_NO && items.mototeiKbn == x.MOTO_TEI_KBN).FirstOrDefault();
                        if (dbDetail == null)
                        {
                            dbDetail = new UdtMstPrintSeteiDetail();
                        }

                        chgFlg = true;
                        break;
                    }
                }
            }

            // A null KAGAMI_FONT_KBN clears the flag whatever the checks above found, so no new
            // update code is stamped. A code that was already set stays.
            if (this.mstPrintSetei.KAGAMI_FONT_KBN == null)
            {
                chgFlg = false;
            }

            // 変更有の場合
            if (chgFlg)
            {
                // An existing update code is kept; only a null one becomes DATA_INS.
                if (this.mstPrintSetei.UPDATE_CD == null)
                {
                    this.mstPrintSetei.UPDATE_CD = G010_010_MitsumoriShoshiki.DATA_INS;
                }
            }

            // ＜編集対応＞
            if (this.mstPrintSetei.SHANAI_KANRI_CHOHYO_FLG ?? false)
            {
                // Each row is handled in one of three ways: a row with no format number, a
                // numbered row that matches a detail row, or a numbered row with no match.
                foreach (var items in this.mitsumoriShanaiInf)
                {
                    // ＜編集対応＞
                    if (!items.mitsumorishoshikiNo.HasValue)
                    {
                        // The row takes the chosen number even when unticked. On a later call it
                        // goes through the numbered branch below, where a detail row with
                        // SELECT_FLG false is added for it.
                        items.mitsumorishoshikiNo = this.choiceShoshikiNo;
                    
                        //選択していない場合、登録しない。
                        if (items.heiki == true)
                        {
                            Shanaikanri_Chohyo_Title = string.Empty;

                            //DBの仕様書名称を取得する。
                            strShanaikanri_Chohyo_Title_DB = this.ioBukenSeteiDetail.Where(x => x.MOTO_TEI_KBN == items.mototeiKbn).Select(x => x.HYOJIYO_RETSU_MEISHO).FirstOrDefault();

                            //表示用列名称が同じの場合
                            if (items.title == strShanaikanri_Chohyo_Title_DB)
                            {
                                Shanaikanri_Chohyo_Title = null;
                            }
                            else
                            {
                                // With the GALLARIA option, a title equal to the unit-price
                                // confirmation name is also treated as the default and saved as
                                // null.
                                if (App.Current.OptionCode == ClientConstant.OPT_CODE.GALLARIA)
                                {
                                    //表示用単価確認名称が同じの場合
                                    if (items.title == this.ioBukenSeteiDetail.Where(x => x.MOTO_TEI_KBN == items.mototeiKbn).Select(x => x.HYOJI_TANKA_KAKUNIN_MEISHO).FirstOrDefault())
                                    {
                                        Shanaikanri_Chohyo_Title = null;
                                    }
                                    else
                                    {
                                        Shanaikanri_Chohyo_Title = items.title;
                                    }
                                }
                                else
                                {
                                    Shanaikanri_Chohyo_Title = items.title;
                                }
                            }

                            // Only ticked, newly numbered rows reach here. The new row is keyed by
                            // the chosen format and project number and carries display order and
                            // tick state.
                            dbDetail = new UdtMstPrintSeteiDetail();
                            dbDetail.SHANAIKANRI_CHOHYO_TITLE = Shanaikanri_Chohyo_Title;
                            dbDetail.MOTO_TEI_KBN = items.mototeiKbn;
                            dbDetail.SHOSHIKI_NO = this.choiceShoshikiNo;
                            dbDetail.BUKEN_NO = this.ioProjectBukenInf.BUKEN_NO;
                            dbDetail.DISP_NO = items.DispNo;
                            dbDetail.SELECT_FLG = items.heiki;

                            // The collection is copied into a new list, extended and assigned
                            // back, so after this step the property holds that new list.
                            DetailListTemp = this.mitsumoriPrintSeteiData.printSeteiDatail.ToList();
                            DetailListTemp.Add(dbDetail);
                            this.mitsumoriPrintSeteiData.printSeteiDatail = DetailListTemp;
                        }
                    }
                    else
                    {
                        // Numbered rows are matched by choiceShoshikiNo and MOTO_TEI_KBN, not by
                        // the row's own format number.
                        item = mitsumoriPrintSeteiData.printSeteiDatail.Where(x => this.choiceShoshikiNo == x.SHOSHIKI_NO && items.mototeiKbn == x.MOTO_TEI_KBN).FirstOrDefault();
                        if (item != null)
                        {
                            //検査書名称
                            strShanaikanri_Chohyo_Title = items.title;
                            strShanaikanri_Chohyo_Title_DB = string.Empty;
                            // DBの仕様書名称を取得する。
                            strShanaikanri_Chohyo_Title_DB = this.ioBukenSeteiDetail.Where(x => x.MOTO_TEI_KBN == items.mototeiKbn).Select(x => x.HYOJIYO_RETSU_MEISHO).FirstOrDefault();

                            //表示用列名称が同じの場合
                            if (strShanaikanri_Chohyo_Title == strShanaikanri_Chohyo_Title_DB)
                            {
                                strShanaikanri_Chohyo_Title = null;
                            }
                            else
                            {
                                if (App.Current.OptionCode == ClientConstant.OPT_CODE.GALLARIA)
                                {
                                    // 表示用単価確認名称が同じの場合
                                    if (strShanaikanri_Chohyo_Title == this.ioBukenSeteiDetail.Where(x => x.MOTO_TEI_KBN == items.mototeiKbn).Select(x => x.HYOJI_TANKA_KAKUNIN_MEISHO).FirstOrDefault())
                                    {
                                        strShanaikanri_Chohyo_Title = null;
                                    }
                                    else
                                    {
                                        strShanaikanri_Chohyo_Title = items.title;
                                    }
                                }
                                else
                                {
                                    strShanaikanri_Chohyo_Title = items.title;
                                }
                            }

                            // The existing detail row is updated in place; its title follows the
                            // same null-for-default rule as for new rows.
                            item.SHANAIKANRI_CHOHYO_TITLE = strShanaikanri_Chohyo_Title;
                            item.DISP_NO = items.DispNo;
                            item.SELECT_FLG = items.heiki;
                        }
                        else
                        {
                            //検査書名称
                            dbDetail = new UdtMstPrintSeteiDetail();

                            // No detail row matched, so one is added. Unlike the unnumbered
                            // branch, this happens whether or not the row is ticked.
                            strShanaikanri_Chohyo_Title = items.title;

                            strShanaikanri_Chohyo_Title_DB = string.Empty;
                            // DBの仕様書名称を取得する。
                            strShanaikanri_Chohyo_Title_DB = this.ioBukenSeteiDetail.Where(x => x.MOTO_TEI_KBN == items.mototeiKbn).Select(x => x.HYOJIYO_RETSU_MEISHO).FirstOrDefault();

                            // 表示用列名称が同じの場合
                            if (strShanaikanri_Chohyo_Title == strShanaikanri_Chohyo_Title_DB)
                            {
                                strShanaikanri_Chohyo_Title = null;
                            }
                            else
                            {
                                if (App.Current.OptionCode == ClientConstant.OPT_CODE.GALLARIA)
                                {
                                    // 表示用単価確認名称が同じの場合
                                    if (strShanaikanri_Chohyo_Title == this.ioBukenSeteiDetail.Where(x => x.MOTO_TEI_KBN == items.mototeiKbn).Select(x => x.HYOJI_TANKA_KAKUNIN_MEISHO).FirstOrDefault())
                                    {
                                        strShanaikanri_Chohyo_Title = null;
                                    }
                                    else
                                    {
                                        strShanaikanri_Chohyo_Title = items.title;
                                    }
                                }
                                else
                                {
                                    strShanaikanri_Chohyo_Title = items.title;
                                }
                            }

                            dbDetail.SHANAIKANRI_CHOHYO_TITLE = strShanaikanri_Chohyo_Title;
                            dbDetail.MOTO_TEI_KBN = items.mototeiKbn;
                            // This row is keyed by its own format number, not choiceShoshikiNo.
                            dbDetail.SHOSHIKI_NO = items.mitsumorishoshikiNo;
                            dbDetail.BUKEN_NO = this.ioProjectBukenInf.BUKEN_NO;
                            dbDetail.DISP_NO = items.DispNo;
                            dbDetail.SELECT_FLG = items.heiki;

                            // As in the unnumbered branch, the list is replaced by an extended
                            // copy.
                            DetailListTemp2 = this.mitsumoriPrintSeteiData.printSeteiDatail.ToList();
                            DetailListTemp2.Add(dbDetail);
                            this.mitsumoriPrintSeteiData.printSeteiDatail = DetailListTemp2;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared handler for the three breakdown-print choices. Whichever choice has IsChecked
        /// true decides which selectors are enabled and what uchiwakeflg holds.
        /// </summary>
        private void uchiwakePrt_CheckChanged(object sender, RoutedEventArgs e)
        {
            // Both page-numbering options start disabled and only the hierarchy choice enables
            // them again. With none of the three checked, only these two lines take effect.
            this.yokoPageTobiban.IsEnabled = false;
            this.yokoPageTsuban.IsEnabled = false;
            if (this.uchiwakePrtAll.IsChecked == true)
            {
                this.uchiwakeSelect.IsEnabled = false;
                this.uchiwakeKaisoSelect.IsEnabled = false;
                // Printing every breakdown always sets uchiwakeflg to true and turns off both
                // selectors.
                this.uchiwakeflg = true;
                this.pageHaniSitei.IsEnabled = true;
            }
            else if (this.uchiwakePrtShitei.IsChecked == true)
            {
                uchiwakeSelect.IsEnabled = true;
                this.uchiwakeKaisoSelect.IsEnabled = false;
                this.pageHaniSitei.IsEnabled = true;
                // uchiwakeflg is true while utiwakeNo holds no value and false once it has one.
                if (!utiwakeNo.HasValue)
                {
                    uchiwakeflg = true;
                }
                else
                {
                    uchiwakeflg = false;
                }


                // A non-null uchiwakeTreeGenKaisou replaces uchiwakeTree; otherwise the current
                // tree is kept.
                if (uchiwakeTreeGenKaisou != null)
                {
                    uchiwakeTree = uchiwakeTreeGenKaisou;
                }
               
            }
            else if (this.uchiwakePrtKaisoShitei.IsChecked == true)
            {
                uchiwakeSelect.IsEnabled = false;
                this.uchiwakeKaisoSelect.IsEnabled = true;
                IEnumerable<UdtReadUchiwakeTreeRetShitei> kaisoSentakuData;

                if (uchiwakeTreeShitei != null)
                {
                    
                    // uchiwakeflg is true only if at least one entry has SHITEI_PRINT_KBN 1. A
                    // null list is treated as having none.
                    kaisoSentakuData = uchiwakeTreeShitei.Where(x => x.SHITEI_PRINT_KBN == 1);


                    if (kaisoSentakuData.Count() > 0)
                    {
                        uchiwakeflg = true;
                    }
                    else
                    {
                        uchiwakeflg = false;
                    }
                }
                else
                {
                    uchiwakeflg = false;
                }
                // The page range is not available for the hierarchy choice. If it was checked, the
                // choice moves to kobetsuHaniAll so a disabled option does not stay selected.
                this.pageHaniSitei.IsEnabled = false;
                if (this.pageHaniSitei.IsChecked == true)
                {
                    this.kobetsuHaniAll.IsChecked = true;
                }
                
                this.yokoPageTobiban.IsEnabled = true;
                this.yokoPageTsuban.IsEnabled = true;
            }
            // hasChanged is set only when isLoaded is true, so checks made while it is still false
            // do not mark the window as changed.
            if (isLoaded)
            {
                hasChanged = true;
            }
        }
        /// <summary>
        /// Lets the user pick breakdown entries in a modal tree dialog seeded with the entries
        /// already marked, then writes the result back into the SHITEI_PRINT_KBN flags.
        /// </summary>
        private void uchiwakeSelect_Click(object sender, RoutedEventArgs e)
        {
            List<UdtReadUchiwakeTreeRet> uchiwakeTreeSet = new List<UdtReadUchiwakeTreeRet>();
            UdtReadUchiwakeTreeRet item;
            IEnumerable<UdtReadUchiwakeTreeRetShitei> uchiwakeFliterData;

            // Only entries marked 1 go into the dialog's input. Each becomes a new
            // UdtReadUchiwakeTreeRet with its fields copied one by one.
            uchiwakeFliterData = uchiwakeTreeShitei.Where(x => x.SHITEI_PRINT_KBN == 1);

            foreach (UdtReadUchiwakeTreeRetShitei shiteiData in uchiwakeFliterData)
            {
                item = new UdtReadUchiwakeTreeRet();
                item.UCHIWAKE_NO = shiteiData.UCHIWAKE_NO;
                item.BUKEN_NO = shiteiData.BUKEN_NO;
                item.OYA_UCHIWAKE_NO = shiteiData.OYA_UCHIWAKE_NO;
                item.UCHIWAKE_NM = shiteiData.UCHIWAKE_NM;
                item.KAMOKU_CD = shiteiData.KAMOKU_CD;
                item.SAIMOKU_CD = shiteiData.SAIMOKU_CD;
                item.UCHIWAKE_ZOKUSEI_KBN = shiteiData.UCHIWAKE_ZOKUSEI_KBN;
                item.UCHIWAKE_SHUBETSU_KBN = shiteiData.UCHIWAKE_SHUBETSU_KBN;
                item.KEI_KBN = shiteiData.KEI_KBN;
                item.DISP_NO = shiteiData.DISP_NO;
                item.UCHIWAKE_NM_PATH = shiteiData.UCHIWAKE_NM_PATH;
                item.UCHIWAKE_NO_PATH = shiteiData.UCHIWAKE_NO_PATH;
                item.TREE_LEVEL = shiteiData.TREE_LEVEL;
                item.LOGIN_ID = shiteiData.LOGIN_ID;
                item.USER_NM = shiteiData.USER_NM;
                item.SETSUBI_IKATSU_DT = shiteiData.SETSUBI_IKATSU_DT;
                item.STATUS_KBN = shiteiData.STATUS_KBN;
                item.KARAGYO_FLG = shiteiData.KARAGYO_FLG;
                item.KARI_UCHIWAKE_NO = shiteiData.KARI_UCHIWAKE_NO;
                item.CREATE_LOGIN_ID = shiteiData.CREATE_LOGIN_ID;
                item.CREATE_DT = shiteiData.CREATE_DT;
                item.CREATE_PG = shiteiData.CREATE_PG;
                item.UPDATE_LOGIN_ID = shiteiData.UPDATE_LOGIN_ID;
                item.UPDATE_DT = shiteiData.UPDATE_DT;
                item.UPDATE_PG = shiteiData.UPDATE_PG;

                uchiwakeTreeSet.Add(item);
            }

            //内訳抽出条件選択画面を表示
            Z020_010_ExportItemTree ExportItemTree = new Z020_010_ExportItemTree(this.ioProjectBukenInf, uchiwakeTreeSet, null, uchiwakeflg, false);
            // oyaSelFlg must be set before ShowDialog. The dialog is owned by this window and
            // blocks until closed, then this window is shown again.
            ExportItemTree.oyaSelFlg = true;
            ExportItemTree.Owner = this;
            ExportItemTree.ShowDialog();
            this.Show();

            // If the dialog closes without a true result, the flags, uchiwakeflg and
            // ShiteiuchiwakeSelectflg stay as they were.
            if (ExportItemTree.DialogResult == true)
            {
                // Every flag is cleared first, so entries the user deselected drop to 0. Example:
                // with 10 and 11 marked and the dialog returning 11 and 12, entry 10 ends at 0 and
                // 11 and 12 end at 1.
                foreach (UdtReadUchiwakeTreeRetShitei shitei in uchiwakeTreeShitei)
                {
                    shitei.SHITEI_PRINT_KBN = 0;
                }
                foreach (UdtReadUchiwakeTreeRet uchiwake in ExportItemTree.UchiwakeTreeRet)
                {
                    foreach (UdtReadUchiwakeTreeRetShitei setData in uchiwakeTreeShitei)
                    {
                        // Entries are matched on both UCHIWAKE_NO and BUKEN_NO; a returned entry
                        // with no match changes nothing.
                        if (uchiwake.UCHIWAKE_NO==setData.UCHIWAKE_NO &&
                            uchiwake.BUKEN_NO == setData.BUKEN_NO)
                        {
                            setData.SHITEI_PRINT_KBN = 1;
                        }
                        
                    }
                }

                // uchiwakeflg takes the dialog's allFlg, and ShiteiuchiwakeSelectflg is set true
                // only after a confirmed selection.
                uchiwakeflg = ExportItemTree.allFlg;
                ShiteiuchiwakeSelectflg = true;
            }
        }
    }
}
