/*
 * Builds the comparison workbook. It fetches detail rows from the H070 service in one of two modes
 * chosen by kamokubetsuFlg, opens the intermediate Excel file in the objExcelOutput field, and,
 * for each tree entry, copies the template sheet and writes it through write_UchiwakeMeisai. Each
 * entry's data is loaded into instance fields just before its write call, so those loads must stay
 * ahead of the write. Every failure shows a message, where one is shown, and returns false. The
 * template sheet is deleted at the end, and the book is closed in the finally block whatever the
 * outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using BRATEFEN.Utility;
using System.Threading.Tasks;
using System.Collections;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H080_010_MitsumoriGyoshaHikakuhyo.xaml の相互作用ロジック
    /// </summary>
    public partial class H080_010_MitsumoriGyoshaHikakuhyo : KXamRibbonWindow
    {
        /// <summary>
        /// 見積比較表作成
        /// </summary>
        /// <returns></returns>
        private async Task<bool> outputFiles()
        {
            // The outer try/finally makes CloseBook run on every exit, including the early false
            // returns and exceptions turned into false by the inner catch.
            try
            {
                // Any exception inside, such as Enum.Parse meeting an unknown status string or a
                // dictionary lookup with a missing key, ends here as a plain false.
                try
                {
                    // A new creator is made on each call and kept in the field, so the finally
                    // block closes the book opened by this run.
                    this.objExcelOutput = new XlsxCreator();
                    // Each pair of locals is filled by only one of the two mode branches, so the
                    // unused pair stays null.
                    IEnumerable<UdtIOShitaMitsumori> ioShitaMitsumori = null;
                    IEnumerable<UdtIOKamokubetsuShitaMitsumori> ioKamokubetsuShitaMitsumori = null;
                    List<UdtIOShitaMitsumori> ioUchiwakeEachMeisai = null;
                    List<UdtIOKamokubetsuShitaMitsumori> ioUchiwakeKamokubetsuEachMeisai = null;

                    // These start as empty dictionaries and are replaced by the create_ call that
                    // matches the mode.
                    var hashTable = new Dictionary<long, string>();
                    var hashTableKamok = new Dictionary<string, string>();

                    //-----------------------------------------------------
                    // 明細番号取得
                    //-----------------------------------------------------
                    this.shitaMitumoriFileSearchInf.motoTeiKbn = (int)this.motoTeiKbn.SelectedValue;
                    // kamokubetsuFlg is tested again at the map-building step and at the loop, so
                    // all three branches must agree on the same mode. The request sends the search
                    // info after motoTeiKbn has been copied into it from the selection.
                    if (!this.kamokubetsuFlg)
                    {
                        var response = await EsHttpClient.Instance.SendRequestAsync(this, "H070_ShitaMitsumoriFileTeikyo.svc/ReadShitaMitsumori", this.shitaMitumoriFileSearchInf);
                        var status = ServiceUtility.GetStatus(response);

                        // The status string is parsed into the enum. Only REQEST_ERROR stops here;
                        // every other status goes on to read the body.
                        if ((ServiceStatusConstant.H070_SHITAMITSUMORI_FILE_TEIKYO)Enum.Parse(typeof(ServiceStatusConstant.H070_SHITAMITSUMORI_FILE_TEIKYO), status) == ServiceStatusConstant.H070_SHITAMITSUMORI_FILE_TEIKYO.REQEST_ERROR)
                        {
                            MessageBox.Show(Resource.Message.EH070_010, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }

                        // 明細番号取得
                        ioShitaMitsumori = ServiceUtility.GetResponseObject<IEnumerable<UdtIOShitaMitsumori>>(response);
                        // A null body is turned into an empty list so that the Count check below
                        // gives the same no-data warning for both cases.
                        if (ioShitaMitsumori == null)
                        {
                            ioShitaMitsumori = new List<UdtIOShitaMitsumori>();
                        }

                        if (ioShitaMitsumori.Count() == 0)
                        {
                            MessageBox.Show(Resource.Message.WZ999_001, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
                            return false;
                        }
                    }
                    else
                    {
                        // 科目別 mode calls the kamoku read endpoint with the same search info and
                        // applies the same status, null and empty checks as the other branch.
                        var response = await EsHttpClient.Instance.SendRequestAsync(this, "H070_ShitaMitsumoriFileTeikyo.svc/ReadKamokubetsuShitaMitsumori", this.shitaMitumoriFileSearchInf);
                        var status = ServiceUtility.GetStatus(response);

                        if ((ServiceStatusConstant.H070_SHITAMITSUMORI_FILE_TEIKYO)Enum.Parse(typeof(ServiceStatusConstant.H070_SHITAMITSUMORI_FILE_TEIKYO), status) == ServiceStatusConstant.H070_SHITAMITSUMORI_FILE_TEIKYO.REQEST_ERROR)
                        {
                            MessageBox.Show(Resource.Message.EH070_010, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }

                        // 明細番号取得
                        ioKamokubetsuShitaMitsumori = ServiceUtility.GetResponseObject<IEnumerable<UdtIOKamokubetsuShitaMitsumori>>(response);
                        if (ioKamokubetsuShitaMitsumori == null)
                        {
                            ioKamokubetsuShitaMitsumori = new List<UdtIOKamokubetsuShitaMitsumori>();
                        }

                        if (ioKamokubetsuShitaMitsumori.Count() == 0)
                        {
                            MessageBox.Show(Resource.Message.WZ999_001, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
                            return false;
                        }
                    }
                    //-----------------------------------------------------
                    // Excelコピー
                    //-----------------------------------------------------
                    // 中間ファイル
                    this.objExcelOutput.OpenBook(this.chukanFileInfo.FullName, string.Empty);
                    // OpenBook reports failure through ErrorNo, so ErrorNo is checked right after
                    // the call. Each later creator call is checked the same way.
                    if (this.objExcelOutput.ErrorNo != ErrorNo.NoError)
                    {
                        MessageBox.Show(Resource.Message.EZ999_010, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    if (!this.kamokubetsuFlg)
                    {
                        // A null map means the lookup table could not be built. The map supplies
                        // the sheet name for each UCHIWAKE_NO in the loop below.
                        hashTable = this.create_hashTable();
                        if (hashTable == null) {
                            MessageBox.Show(Resource.Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else 
                    {
                        // The kamoku map is keyed by KAMOKU_CD strings instead of long numbers.
                        hashTableKamok = this.create_hashTableKamokubetsu();
                        if (hashTableKamok == null)
                        {
                            MessageBox.Show(Resource.Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }

                    }

                    App application = (Application.Current as App);

                    //-----------------------------------------------------
                    // 内訳ごとに繰り返し
                    //-----------------------------------------------------
                    if (!this.kamokubetsuFlg)
                    {
                        // For each uchiwake in the tree, the steps run in this order: name lookup,
                        // gyosha info, filtered rows, template copy, torikomi list and meisai
                        // info, then the sheet write.
                        foreach (var uchiwakeNo in this.shitaMitumoriFileSearchInf.uchiwakeTree)
                        {
                            // The key is cast to long to match the map. A number missing from the
                            // map throws and ends in the catch as false.
                            var uchiwakeNm = hashTable[(long)uchiwakeNo.UCHIWAKE_NO];

                            // 元見積書情報を取得
                            this.shitamitsumoriGyoshaInf = await this.readShitamitsumoriGyoshaInf(uchiwakeNo);
                            // The result is kept in a field, not a local, and a null result stops
                            // the whole output.
                            if (this.shitamitsumoriGyoshaInf == null)
                            {
                                MessageBox.Show(Resource.Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }

                            // Only the rows fetched earlier whose uchiwake matches this entry are
                            // passed on to the sheet write.
                            ioUchiwakeEachMeisai = this.get_UchiwakeEachMeisai(ioShitaMitsumori, uchiwakeNo.UCHIWAKE_NO).ToList();
                            if (ioUchiwakeEachMeisai == null)
                            {
                                MessageBox.Show(Resource.Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }

                            // テンプレートのコピー
                            if (application.OptionCode == ClientConstant.OPT_CODE.OPTCODE_MITSUMORI_FRONTEND)
                            {
                                // The template is located by name with SheetNo2 and copied to
                                // index SheetCount - 1. With the frontend option the sheet takes
                                // the bare uchiwake name; otherwise it is prefixed, so a name "A"
                                // becomes "見積比較表_A".
                                this.objExcelOutput.CopySheet(this.objExcelOutput.SheetNo2(TEMPLATE_SHEET_NAME_UCHIWAKE), this.objExcelOutput.SheetCount - 1, uchiwakeNm);
                            }
                            else
                            {
                                this.objExcelOutput.CopySheet(this.objExcelOutput.SheetNo2(TEMPLATE_SHEET_NAME_UCHIWAKE), this.objExcelOutput.SheetCount - 1, "見積比較表_" + uchiwakeNm);
                            }

                            // A copy failure, for example a clash with an existing sheet name, is
                            // caught through ErrorNo.
                            if (this.objExcelOutput.ErrorNo != ErrorNo.NoError)
                            {
                                MessageBox.Show(Resource.Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }

                            // 表に必要な項目を読み込む
                            // 内訳取込一覧を取得
                            var keyUchiwakePrm = new UdtKeyBukenUchiwakePrm();
                            // The key pairs BUKEN_NO with UCHIWAKE_NO from the tree entry. Both
                            // reads store their results in fields without a null check here.
                            keyUchiwakePrm.BUKEN_NO = uchiwakeNo.BUKEN_NO;
                            keyUchiwakePrm.UCHIWAKE_NO = uchiwakeNo.UCHIWAKE_NO;
                            this.ioMeisaiDetail = await this.readShitamitsumoriTorikomiList(keyUchiwakePrm);

                            this.ioMeisaiInf = await this.readMeisaiInfList(keyUchiwakePrm);

                            // 内訳ごとにExcelを作成する
                            if (!this.write_UchiwakeMeisai(ioUchiwakeEachMeisai, uchiwakeNm, uchiwakeNo))
                            {
                                MessageBox.Show(Resource.Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }

                            //  内訳明細の明細ごと繰り返し
                            if (application.OptionCode == ClientConstant.OPT_CODE.OPTCODE_YOZN_GNKIN)
                            {

                                // The names are crossed against the filter: "Oya" holds rows that
                                // do have an OYA_MEISAI_NO, and "Kodomo" holds rows with none.
                                var ioShitaMitsumoriOya = ioUchiwakeEachMeisai.Where(i => i.OYA_MEISAI_NO != null).ToList();
                                var ioShitaMitsumoriKodomo = ioUchiwakeEachMeisai.Where(i => i.OYA_MEISAI_NO == null).ToList();

                                // cnt is threaded through the calls. Each call returns a count,
                                // which is incremented and passed to the next call, so starting at
                                // 1, a call that returns 1 makes the next call receive 2.
                                int cnt = 1;
                                foreach (var ioShita in ioShitaMitsumoriKodomo)
                                {
                                    // For each row without a parent, its children are the rows
                                    // whose OYA_MEISAI_NO equals its MEISAI_NO, sorted by
                                    // MEISAI_DISP_NO. Rows with no children produce no call.
                                    var ioShitaMitsumoriKodomo2 = ioShitaMitsumoriOya.Where(i => i.OYA_MEISAI_NO == ioShita.MEISAI_NO).OrderBy(i => i.MEISAI_DISP_NO).ToList();
                                    if (ioShitaMitsumoriKodomo2.Count > 0)
                                    {
                                        // The suffix is "_" plus the parent row's MEISAI_NM.
                                        cnt = this.shitaMitsumori_Besshi(ioShitaMitsumoriOya, ioShitaMitsumoriKodomo2, "_" + ioShita.MEISAI_NM, uchiwakeNo, uchiwakeNm, cnt);
                                        cnt++;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                     
                        // Kamoku mode walks KamokubetsuTree keyed by KAMOKU_CD. It always uses the
                        // prefixed sheet name and has no per-meisai step.
                        foreach (var uchiwakeNo in this.shitaMitumoriFileSearchInf.KamokubetsuTree)
                        {
                            var uchiwakeNm = hashTableKamok[(string)uchiwakeNo.KAMOKU_CD];

                            // 元見積書情報を取得
                            this.shitamitsumoriGyoshaInf = await this.readShitamitsumoriGyoshaInf(uchiwakeNo);
                            if (this.shitamitsumoriGyoshaInf == null)
                            {
                                MessageBox.Show(Resource.Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }

                            // Rows are filtered by KAMOKU_CD through the other overload of
                            // get_UchiwakeEachMeisai.
                            ioUchiwakeKamokubetsuEachMeisai = this.get_UchiwakeEachMeisai(ioKamokubetsuShitaMitsumori, uchiwakeNo.KAMOKU_CD).ToList();
                            if (ioUchiwakeKamokubetsuEachMeisai == null)
                            {
                                MessageBox.Show(Resource.Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }

                            // テンプレートのコピー
                            this.objExcelOutput.CopySheet(this.objExcelOutput.SheetNo2(TEMPLATE_SHEET_NAME_UCHIWAKE), this.objExcelOutput.SheetCount - 1, "見積比較表_" + uchiwakeNm);

                            // Same ErrorNo check after the template copy as in uchiwake mode.
                            if (this.objExcelOutput.ErrorNo != ErrorNo.NoError)
                            {
                                MessageBox.Show(Resource.Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }

                            // 表に必要な項目を読み込む
                            // 内訳取込一覧を取得
                            var keyKamokubetsuShukeiListRet = new UdtKamokubetsuShukeiListRet();
                            // BUKEN_NO is taken from the search info, not from the tree entry,
                            // while KAMOKU_CD comes from the entry. The results go into the
                            // kamokubetsu fields.
                            keyKamokubetsuShukeiListRet.BUKEN_NO = this.shitaMitumoriFileSearchInf.bukenNo;
                            keyKamokubetsuShukeiListRet.KAMOKU_CD = uchiwakeNo.KAMOKU_CD;
                            this.kamokubetsuMeisaiDetail = await this.readShitamitsumoriTorikomiList(keyKamokubetsuShukeiListRet);

                            this.kamokubetsuMeisaiInf = await this.readMeisaiInfList(keyKamokubetsuShukeiListRet);

                            // 科目別Excelを作成する
                            if (!this.write_UchiwakeMeisai(ioUchiwakeKamokubetsuEachMeisai, uchiwakeNm, uchiwakeNo))
                            {
                                MessageBox.Show(Resource.Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }
                        }
                    }


                    // テンプレートシートを削除
                    this.objExcelOutput.DeleteSheet(this.objExcelOutput.SheetNo2(TEMPLATE_SHEET_NAME_UCHIWAKE), 1);
                    // The template sheet is deleted only after both loops, because every CopySheet
                    // above uses it as the source. This check covers that deletion.
                    if (this.objExcelOutput.ErrorNo != ErrorNo.NoError)
                    {
                        MessageBox.Show(Resource.Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    // True is returned only when every entry has been written and the template has
                    // been removed.
                    return true;
                }
                catch (Exception)
                {
                    // Unlike the other failure paths, this one shows no message.
                    return false;
                }
            }
            finally
            {
                // Runs after every return above, closing the book the creator opened.
                this.objExcelOutput.CloseBook(true);
            }
        }
    }
}
