/*
 * Sets up the data export window and checks its input. initDataAsync starts the print-settings and
 * export-data web calls, waits for the project settings, then loads the returned lists into the
 * screen. It also restores each format's checkbox states from the isTankaTekyo_* and
 * isCommentPOutput_* fields, which the Checked and Unchecked handlers keep current. checkInputItem
 * decides whether an export may start, based on the selected project, the item range and the
 * past-estimate choices, and the chk* helpers check code and remark lengths. The print layout
 * entries in mstPrintIshikiSetei are rebuilt from the fetched breakdown print rows, and some
 * choices are written to the application settings when the window closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Resource;
using System.Windows.Controls.Primitives;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H000_010_DataExport.xaml の相互作用ロジック
    /// </summary>
    public partial class H000_010_DataExport : H000_FileExportBase
    {
        #region "プライベートメソッド"

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private bool checkInputItem()
        {
            // 処理対象
            if (DataExportInf.ProjectBukenInf == null || DataExportInf.ProjectBukenInf.BUKEN_NO == null)
            {
                // Checks run in a fixed order. The first failure shows a message, moves focus to
                // the offending control and returns false, so only one problem is reported per
                // attempt. A project without a BUKEN_NO counts as no project at all.
                MessageBox.Show(string.Format(Message.EH000_006, CaptionChangeUtility.PJ_BUKEN_txt_Buken),
                                Display.DLG_INPUT_CHECK,
                                MessageBoxButton.OK,
                                MessageBoxImage.Hand);
                this.selectObject.Focus();
                return false;
            }


            // 処理対象範囲
            if (DataExportInf.ItemRange == true && DataExportInf.UchiwakeNoList == null)
            {
                // A limited item range needs a breakdown number list; only a null list is rejected
                // here, not an empty one.
                MessageBox.Show(Message.EH000_007,
                   Display.DLG_INPUT_CHECK,
                   MessageBoxButton.OK,
                   MessageBoxImage.Hand);
                this.itemSelect.Focus();
                return false;
            }

            //ＣＯＭＰＡＳＳ＿ＴＥＸＴの場合過去見積の条件を追加します
            if (DataExportInf.SelectDataFormat == 4 && this.offerUnitPrice1.IsChecked == true)
            {
                // Index 0 does not count as a choice, so a combo box must be at index 1 or above;
                // the four results stay in these fields after the check.
                motoTei1CPSelectedFlg = (this.motoTei1CP.SelectedIndex >= 1);
                motoTei2CPSelectedFlg = (this.motoTei2CP.SelectedIndex >= 1);
                motoTei3CPSelectedFlg = (this.motoTei3CP.SelectedIndex >= 1);
                motoTei4CPSelectedFlg = (this.motoTei4CP.SelectedIndex >= 1);

                // For format 4 with offerUnitPrice1 checked, this branch returns in both outcomes,
                // so the checks further down, including the request-recipient list, are never
                // reached.
                if (motoTei1CPSelectedFlg || motoTei2CPSelectedFlg || motoTei3CPSelectedFlg || motoTei4CPSelectedFlg)
                {
                    return true;
                }
                else
                {
                    MessageBox.Show(Message.EH000_004, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Hand);
                    this.motoTei1CP.Focus();
                    return false;
                }
            }
            //Ｌｉｎｋｙ＿ＴＥＸＴの場合過去見積の条件を追加します
            if (DataExportInf.SelectDataFormat == 10 && this.offerUnitPrice1.IsChecked == true)
            {
                // Format 10 follows the same rule as format 4: at least one of the four combo
                // boxes must be past index 0, and the method returns here either way.
                motoTei1CPSelectedFlg = (this.motoTei1CP.SelectedIndex >= 1);
                motoTei2CPSelectedFlg = (this.motoTei2CP.SelectedIndex >= 1);
                motoTei3CPSelectedFlg = (this.motoTei3CP.SelectedIndex >= 1);
                motoTei4CPSelectedFlg = (this.motoTei4CP.SelectedIndex >= 1);

                if (motoTei1CPSelectedFlg || motoTei2CPSelectedFlg || motoTei3CPSelectedFlg || motoTei4CPSelectedFlg)
                {
                    return true;
                }
                else
                {
                    MessageBox.Show(Message.EH000_004, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Hand);
                    this.motoTei1CP.Focus();
                    return false;
                }
            }
            // For format 202, only motoTei1CP must have a selected value, whatever offerUnitPrice1
            // says; because the next test is an else-if, the provAgencyList rule never applies to
            // 202.
            if (DataExportInf.SelectDataFormat == 202)
            {
                if (this.motoTei1CP.SelectedValue == null)
                {
                    MessageBox.Show(Message.EH000_004, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Hand);
                    this.motoTei1CP.Focus();
                    return false;
                }
            }

            // 処理対象
            else if (provAgencyList.IsEnabled && provAgencyList.SelectedIndex < 0)
            {
                // The recipient list is checked only while it is enabled; a disabled list with
                // nothing selected passes.
                MessageBox.Show(Message.EH000_004, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.provAgencyList.Focus();
                return false;
            }

            // Reached only when no earlier check failed.
            return true;
        }


        /// <summary>
        /// 出力データ取得（出力データのリストを取得：http通信）
        /// </summary>
        /// <returns></returns>
        private async Task<WsDatateikyoRet> getExportData()
        {
            // 出力データ取得（データベースから見積情報データ検索：http通信：データ取得）
            return await this.getExportDataAsync();
        }

        /// <summary>
        /// 印字設定のみワールドワイドから、取得する。  詳細は仕様書へ
        /// </summary>
        private async Task<WsMitsumoriPrintSeteiData> getPrintSetei()
        {
            // The first lambda builds a new client in the SETEI_STATE_IDIRECT mode for this call,
            // and the second asks it for the print settings of the selected project.
            return await WebServiceManager<MitsumoriWcfServiceClient>.CallWsAsync<WsMitsumoriPrintSeteiData>(() =>
                 {
                     return new MitsumoriWcfServiceClient(ConstantUtility.SETEI_STATE_IDIRECT);
                 },
                 client =>
                 {
                     return client.GetBukenPrintSetei(DataExportInf.ProjectBukenInf);
                 });
        }

        /// <summary>
        /// 見積情報内訳一式印字情報設定情報を取得
        /// </summary>
        private async void getMitsumoriInjiIshikiUchiwakeData()
        {

            //工期設定情報検索
            // テーブル格納先
            WsMitsumoriIshikiUchiInjiInfDataRet mitsumoriIshikiUchiInjiInfDataRet = await WebServiceManager<MitsumoriWcfServiceClient>.CallWsAsync<WsMitsumoriIshikiUchiInjiInfDataRet>
                     (() => new MitsumoriWcfServiceClient(ConstantUtility.SETEI_STATE_IDIRECT),
                         client => client.GetMitsumoriIshikiUchiInjiInf(DataExportInf.ProjectBukenInf));

            //両方エラーが発生した場合
            if (mitsumoriIshikiUchiInjiInfDataRet == null)
            {
                // A null reply is logged and the method returns, leaving
                // mitsumoriIshikiUchiInjiInf and mstPrintIshikiSetei unchanged. Being async void,
                // it cannot be awaited, so callers get the filled fields only some time after the
                // call returns.
                LogUtility.ErrorLog(this, mitsumoriIshikiUchiInjiInfDataRet);
                return;
            }

            // The stored rows are turned into print settings straight away by the next call.
            this.mitsumoriIshikiUchiInjiInf = mitsumoriIshikiUchiInjiInfDataRet.MitsumoriIshikiUchiInjiInf;
            
            createMitsumoriIshikiUchiwakeInjiInf();
        
        }

        /// <summary>
        /// Rebuilds mstPrintIshikiSetei with one entry per breakdown print row. The flags are
        /// tested in a fixed order: masterTeikyo, then masterMotozumori, then ishiki. A row with
        /// several flags set takes the first one; for example, masterTeikyo and ishiki both true
        /// gives kind 5, not 1. Every entry gets the row's kind code, no format number and the
        /// project's BUKEN_NO.
        /// </summary>
        private void createMitsumoriIshikiUchiwakeInjiInf()
        {
            //clear
            mstPrintIshikiSetei.Clear();


            // The list is cleared before this test, so a null source leaves mstPrintIshikiSetei
            // empty.
            if (mitsumoriIshikiUchiInjiInf == null) return;

            //取得した見積情報内訳一式印字情報を保存用のオブジェクトにセットする
            foreach (VmMitsumoriIshikiUchiInjiInf item in mitsumoriIshikiUchiInjiInf)
            {
                UdtMstPrintIshikiSetei setei = new UdtMstPrintIshikiSetei();

                if (item.masterTeikyo)
                {
                    // 印刷対象データの区分  
                    // 工事発生品単価数量書、見積依頼書、見積回答書 : 0-行なし 、 1-工事（一式含む） 、 4-発生材単価数量書（元請）、 5-見積依頼書・見積回答書（提供見積）
                    setei.ISHIKI_KONKYO_INJI_KBN = 5;
                    setei.INJI_ISHIKI_SHIKIBETSU_KBN = item.ishikishubetsuKbn;
                    setei.SHOSHIKI_NO = null;
                    setei.BUKEN_NO = DataExportInf.ProjectBukenInf.BUKEN_NO;
                }
                else if (item.masterMotozumori)
                {
                    // 印刷対象データの区分  
                    // 工事発生品単価数量書、見積依頼書、見積回答書 : 0-行なし 、 1-工事（一式含む） 、 4-発生材単価数量書（元請）、 5-見積依頼書・見積回答書（提供見積）
                    setei.ISHIKI_KONKYO_INJI_KBN = 4;
                    setei.INJI_ISHIKI_SHIKIBETSU_KBN = item.ishikishubetsuKbn;
                    setei.SHOSHIKI_NO = null;
                    setei.BUKEN_NO = DataExportInf.ProjectBukenInf.BUKEN_NO;
                }
                else if (item.ishiki)
                {
                    // 印刷対象データの区分  
                    // 工事発生品単価数量書、見積依頼書、見積回答書 : 0-行なし 、 1-工事（一式含む） 、 4-発生材単価数量書（元請）、 5-見積依頼書・見積回答書（提供見積）
                    setei.ISHIKI_KONKYO_INJI_KBN = 1;
                    setei.INJI_ISHIKI_SHIKIBETSU_KBN = item.ishikishubetsuKbn;
                    setei.SHOSHIKI_NO = null;
                    setei.BUKEN_NO = DataExportInf.ProjectBukenInf.BUKEN_NO;
                }
                else
                //行なし、 工事（※一式未作成時のみ対象） 、 工事（明細記述のみ対象） 、 数量表（明細記述のみ対象）
                {
                    // 印刷対象データの区分  
                    // 工事発生品単価数量書、見積依頼書、見積回答書 : 0-行なし 、 1-工事（一式含む） 、 4-発生材単価数量書（元請）、 5-見積依頼書・見積回答書（提供見積）
                    setei.ISHIKI_KONKYO_INJI_KBN = 0;
                    setei.INJI_ISHIKI_SHIKIBETSU_KBN = item.ishikishubetsuKbn;
                    setei.SHOSHIKI_NO = null;
                    setei.BUKEN_NO = DataExportInf.ProjectBukenInf.BUKEN_NO;                
                }

                //印字設定にセット
                mstPrintIshikiSetei.Add(setei);
            }
        }

        /// <summary>
        /// 見積情報内訳一式印字情報から印字設定を作成
        /// </summary>
        private void createMitsumoriInjiIshikiUchiwakeData()
        {
            // Builds the same entries as createMitsumoriIshikiUchiwakeInjiInf, but tests for null
            // before clearing, so a null source keeps whatever mstPrintIshikiSetei already held.
            if (mitsumoriIshikiUchiInjiInf == null) return;

            mstPrintIshikiSetei.Clear();

            foreach (VmMitsumoriIshikiUchiInjiInf inf in mitsumoriIshikiUchiInjiInf)
            {
                UdtMstPrintIshikiSetei printSetei = new UdtMstPrintIshikiSetei();

                // 0-行なし 、 1-工事（一式含む） 、 4-発生材単価数量書（元請）、 5-見積依頼書・見積回答書（提供見積）
                if (inf.masterTeikyo)
                {
                    printSetei.ISHIKI_KONKYO_INJI_KBN = 5;
                }
                else if (inf.masterMotozumori)
                {
                    printSetei.ISHIKI_KONKYO_INJI_KBN = 4;
                }
                else if (inf.ishiki)
                {
                    printSetei.ISHIKI_KONKYO_INJI_KBN = 1;
                }
                else
                {
                    printSetei.ISHIKI_KONKYO_INJI_KBN = 0;
                }

                // These three fields do not depend on the kind, so they are set once after the
                // kind is chosen.
                printSetei.INJI_ISHIKI_SHIKIBETSU_KBN = inf.ishikishubetsuKbn;
                printSetei.SHOSHIKI_NO = null;
                printSetei.BUKEN_NO = DataExportInf.ProjectBukenInf.BUKEN_NO;

                mstPrintIshikiSetei.Add(printSetei);
            }
        }


        /// <summary>
        /// 個別のデータコンテキストに連結します。  アプリケーションリソースは使わないほうが良い
        /// </summary>
        private void createBindingData()
        {
            //処理対象
            this.selectObjectTitle.DataContext = DataExportInf;

            //出力元システム
            this.selectDataFormat.DataContext = DataExportInf;
            // Each listed control gets the same DataExportInf instance as its DataContext, so all
            // their bindings read and write that one object; a control not set here inherits its
            // parent's DataContext instead.
            this.selectVersion.DataContext = DataExportInf;
            this.writeOfferPlace.DataContext = DataExportInf;
            this.selectDetailsLevel.DataContext = DataExportInf;
            this.selectMasterVer.DataContext = DataExportInf;

            //処理対象範囲
            this.itemRange1.DataContext = DataExportInf;
            this.itemRange2.DataContext = DataExportInf;

            //データ出力条件
            this.dataOffer1.DataContext = DataExportInf;
            this.dataOffer2.DataContext = DataExportInf;
            this.lowerStep.DataContext = DataExportInf;
            this.uperLowerStep.DataContext = DataExportInf;
            this.offerUnitPrice1.DataContext = DataExportInf;
            this.offerUnitPrice2.DataContext = DataExportInf;

            //見積依頼先
            this.provAgencyList.DataContext = DataExportInf;

            //内訳書出力情報
            this.CommentPOut.DataContext = DataExportInf;
            this.ShitamitsumoriOutput.DataContext = DataExportInf;
            //CINET出力情報
            this.BuiMeishogedanOutput.DataContext = DataExportInf;
            this.BcsShumokuKamokuSaimokuBuiCdOutPut.DataContext = DataExportInf;

        }


        /// <summary>
        /// 見積依頼先（印字物情報）コントロール初期化（見積依頼に関する印字物変更に即時対応するため）
        /// </summary>
        private void injiIshiki_ItemCaptionSetting()
        {
            // Runs only once the list's item containers exist. Each item is selected and the
            // layout refreshed so that its container and template content are built before the
            // named radio buttons are looked up. As a side effect, the last item is left selected.
            if (this.injiIshiki.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
            {
                for (int i = 0; i < this.injiIshiki.Items.Count; i++)
                {
                    (this.injiIshiki).SelectedIndex = i;
                    this.injiIshiki.UpdateLayout();
                    var listItem = (this.injiIshiki as ItemsControl).ItemContainerGenerator.ContainerFromIndex(i) as ListBoxItem;
                    if (listItem != null)
                    {
                        // The first ContentPresenter under the item carries the applied
                        // DataTemplate, and FindName needs that presenter as the template's parent
                        // to locate named elements.
                        ContentPresenter myContentPresenter = FindVisualChild<ContentPresenter>(listItem);

                        if (myContentPresenter != null)
                        {
                            DataTemplate myDataTemplate = myContentPresenter.ContentTemplate;
                            // The radio buttons named masterMotozumori, masterTeikyo, ishiki and
                            // meisai take their captions from the Display resources, so changed
                            // texts show without editing the template.
                            var masterMotozumori = (SYMETEC_CLIENT_CUSTOM.KRadioButton)myDataTemplate.FindName("masterMotozumori", myContentPresenter);
                            masterMotozumori.Content = Display.TXT_MASTER_MOTO;

                            var masterTeikyo = (SYMETEC_CLIENT_CUSTOM.KRadioButton)myDataTemplate.FindName("masterTeikyo", myContentPresenter);
                            masterTeikyo.Content = Display.TXT_MASTER_TEI;

                            var ishiki = (SYMETEC_CLIENT_CUSTOM.KRadioButton)myDataTemplate.FindName("ishiki", myContentPresenter);
                            ishiki.Content = Display.TXT_ISHIKI;

                            var meisai = (SYMETEC_CLIENT_CUSTOM.KRadioButton)myDataTemplate.FindName("meisai", myContentPresenter);
                            meisai.Content = Display.TXT_MEISAI;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// WPFのツリーの内容を検索します。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        private T FindVisualChild<T>(DependencyObject obj) where T : DependencyObject
        {

            // Searches depth-first: each child is tested before its own children, and the first
            // match in that order is returned. For a ListBoxItem whose only child is a Border
            // holding a ContentPresenter, the Border is tested first, then the search descends
            // into it and returns the presenter.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is T)
                    return (T)child;
                T childOfChild = FindVisualChild<T>(child);
                if (childOfChild != null)
                    return childOfChild;
            }

            // Null when no descendant of type T exists, including when obj has no children.
            return null;
        }

        /// <summary>
        /// 初期データ取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> initDataAsync()
        {
            Logger.Info("見積情報出力");

            //印字設定取得
            var resultBucket = this.getPrintSetei();

            // Both getPrintSetei and getExportData are started without being awaited, so their
            // requests run alongside getBukenSetei; each result is awaited further down, only
            // where it is needed.
            var resultData = this.getExportData();

            // setBukenSetei is applied before any export data is loaded into the screen.
            VmBukenSetei bukenSetei = await getBukenSetei();

            //wcfへの通信完了するのを待ってから通知
            this.setBukenSetei(bukenSetei);

            // The export data is read on this window's thread (getExportDataAsync hands the window
            // to the request), so it is awaited before it is read below.
            await resultData;


            //初期表示設定
            ReadInInitData((await resultData).MitsumoriIshikiIchiranData);

            // Awaiting the already completed resultData again returns the same result without a
            // new request, so the export data is fetched only once.
            ResetMitumoriHistoryComboBox((await resultData).MitsumoriHistoryData);

            ResetMadoriQtyDataList((await resultData).MotoKyotsuData.MoziDetailData1List);

            // 数量表区分設定
            SetSuuryouKbnItem();

            //出力元データバージョン設定
            selectDataFormat_SelectionChanged(null, null);

            //見積依頼先区分を設定
            SelectMitsumoriIraisakiKbn();

            //積算設定を取得し、フロントエンドの設定をリセットする
            this.createSenyoSetteiReset();


            // 印字設定を決める
            this.resetPrintSetei((await resultBucket).MsPmMitsumoriPrintSeteiData);

            //添乗マスタバージョン活性化制御処理
            hanteisuTempaiMasterVerenabledControlProccess(DataExportInf.SelectMasterVer);

            //内訳書出力情報 活性化
            selectDataFormat_SelectionChanged(null, null);


            //出力元システムが「ＢＣＳ見積改訂」のとき、「Ｃｏｍｍｅｎｔ.Ｐ」出力を非活性にする
            if (isBCSDataFormat())
            {
                // isBCSDataFormat covers formats 1 and 205, which none of the later tests match,
                // so at most one setCommentPOut call runs per format. Formats 4 and 10 share the
                // isCommentPOutput_COMPASSTXT state.
                setCommentPOut(this.isCommentPOutput_BCA);
            }
            //出力元システムが「ＣＯＭＰＡＳＳ＿ＴＥＸＴ」のとき、「Ｃｏｍｍｅｎｔ.Ｐ」出力を非活性にする
            if (DataExportInf.SelectDataFormat == 4)
            {
                setCommentPOut(this.isCommentPOutput_COMPASSTXT);
            }
            //出力元システムが「Ｌｉｎｋｙ＿ＴＥＸＴ」のとき、「Ｃｏｍｍｅｎｔ.Ｐ」出力を非活性にする
            if (DataExportInf.SelectDataFormat == 10)
            {
                setCommentPOut(this.isCommentPOutput_COMPASSTXT);
            }

            //出力元システムが「ＣＩＮｅｔ設見」「ＣＩＮｅｔ見積」のとき、「Ｃｏｍｍｅｎｔ.Ｐ」出力を地区/ゼロ設定する
            if (DataExportInf.SelectDataFormat == 0)
            {
                setCommentPOut(this.isCommentPOutput_CINET);
            }
            //出力元システムが「折れ込み単価・・・」のとき
            else if (DataExportInf.SelectDataFormat == 2)
            {
                // Formats not named in this chain, such as 3, leave the Comment.P control as the
                // earlier steps set it.
                setCommentPOut(this.isCommentPOutput_RIBC);
            }    
            //出力元システムが「ＲＮＣＰ物件見積」のとき、「Ｃｏｍｍｅｎｔ.Ｐ」出力を非活性にする
            else if (DataExportInf.SelectDataFormat == 202)
            {
                setCommentPOut(this.isCommentPOutput_RNCP);
            }

            //積算設定が否か
            if (!bukenSetei.GetTekyo())
            {
                // Whether the project setting is on or off, format 202 restores the unit price
                // choice from isTankaTekyo_RIBC, and every other format restores it from
                // isTankaTekyo_CINET.
                if (DataExportInf.SelectDataFormat == 202)
                {
                    setTankaTekyo(this.isTankaTekyo_RIBC);
                }
                else
                {
                    setTankaTekyo(this.isTankaTekyo_CINET);
                }
            }
            else
            {
                if (DataExportInf.SelectDataFormat == 202)
                {
                    setTankaTekyo(this.isTankaTekyo_RIBC);
                }
                else
                {
                    setTankaTekyo(this.isTankaTekyo_CINET);
                }
            }

            // データ初期化
            DataExportInf.KoshoTaisyoKisoFlg = true;
            // Together with KoshoTaisyoKisoFlg above, flags 001 through 020 are all set to true on
            // every load, whatever they held before.
            DataExportInf.KoshoTaisyoNombaiFlg = true;
            DataExportInf.KoshoTaisyoKaisouBetuKeisu001Flg = true;
            DataExportInf.KoshoTaisyoKaisouBetuKeisu002Flg = true;
            DataExportInf.KoshoTaisyoKaisouBetuKeisu003Flg = true;
            DataExportInf.KoshoTaisyoKaisouBetuKeisu004Flg = true;
            DataExportInf.KoshoTaisyoKaisouBetuKeisu005Flg = true;
            DataExportInf.KoshoTaisyoKaisouBetuKeisu006Flg = true;
            DataExportInf.KoshoTaisyoKaisouBetuKeisu007Flg = true;
            DataExportInf.KoshoTaisyoKaisouBetuKeisu008Flg = true;
            DataExportInf.KoshoTaisyoKaisouBetuKeisu009Flg = true;
            DataExportInf.KoshoTaisyoKaisouBetuKeisu010Flg = true;
            DataExportInf.KoshoTaisyoKaisouBetuKeisu011Flg = true;
            DataExportInf.KoshoTaisyoKaisouBetuKeisu012Flg = true;
            DataExportInf.KoshoTaisyoKaisouBetuKeisu013Flg = true;
            DataExportInf.KoshoTaisyoKaisouBetuKeisu014Flg = true;
            DataExportInf.KoshoTaisyoKaisouBetuKeisu015Flg = true;
            DataExportInf.KoshoTaisyoKaisouBetuKeisu016Flg = true;
            DataExportInf.KoshoTaisyoKaisouBetuKeisu017Flg = true;
            DataExportInf.KoshoTaisyoKaisouBetuKeisu018Flg = true;
            DataExportInf.KoshoTaisyoKaisouBetuKeisu019Flg = true;
            DataExportInf.KoshoTaisyoKaisouBetuKeisu020Flg = true;

            // The method has no path that returns false; it either finishes with true or ends in
            // an exception.
            return true;
        }


        #region "キャメルエージェント: Accuracy対応（提供見積、折込み単価、連結発生品有無項目の初期化）"
        /// <summary>
        /// Keeps the unit price choice per format so that initDataAsync can hand it back through
        /// setTankaTekyo. The BCS formats, 0 and 2 each have their own field; other formats, such
        /// as 4, 10 and 202, record nothing here.
        /// </summary>
        private void offerUnitPrice1_Checked(object sender, RoutedEventArgs e)
        {
            if (isBCSDataFormat())
            {
                isTankaTekyo_BCA = true;
            }
            else if (DataExportInf.SelectDataFormat == 0)
            {
                isTankaTekyo_CINET = true;
            }
            else if (DataExportInf.SelectDataFormat == 2)
            {
                isTankaTekyo_RIBC = true;
            }

        }

        /// <summary>
        /// The second option stores false in the same per-format field that offerUnitPrice1_Checked
        /// sets to true, and skips the same formats.
        /// </summary>
        private void offerUnitPrice2_Checked(object sender, RoutedEventArgs e)
        {
            if (isBCSDataFormat())
            {
                isTankaTekyo_BCA = false;
            }
            else if (DataExportInf.SelectDataFormat == 0)
            {
                isTankaTekyo_CINET = false;
            }
            else if (DataExportInf.SelectDataFormat == 2)
            {
                isTankaTekyo_RIBC = false;
            }
        }
        /// <summary>
        /// Records the Comment.P checkbox state per format for setCommentPOut in initDataAsync.
        /// Formats 4 and 10 both write isCommentPOutput_COMPASSTXT, so a change made under either
        /// format also shows under the other.
        /// </summary>
        private void CommentPOut_Checked(object sender, RoutedEventArgs e)
        {
            if (isBCSDataFormat())
            {
                isCommentPOutput_BCA = true;
            }
            else if (DataExportInf.SelectDataFormat == 4)
            {
                isCommentPOutput_COMPASSTXT = true;
            }
            else if (DataExportInf.SelectDataFormat == 10)
            {
                isCommentPOutput_COMPASSTXT = true;
            }
            else if (DataExportInf.SelectDataFormat == 0)
            {
                isCommentPOutput_CINET = true;
            }
            else if (DataExportInf.SelectDataFormat == 2)
            {
                isCommentPOutput_RIBC = true;
            }
            else if (DataExportInf.SelectDataFormat == 202)
            {
                isCommentPOutput_RNCP = true;
            }

        }

        /// <summary>
        /// Sets to false the same per-format field that CommentPOut_Checked sets to true.
        /// </summary>
        private void CommentPOut_Unchecked(object sender, RoutedEventArgs e)
        {
            if (isBCSDataFormat())
            {
                isCommentPOutput_BCA = false;
            }
            else if (DataExportInf.SelectDataFormat == 4)
            {
                isCommentPOutput_COMPASSTXT = false;
            }
            else if (DataExportInf.SelectDataFormat == 10)
            {
                isCommentPOutput_COMPASSTXT = false;
            }
            else if (DataExportInf.SelectDataFormat == 0)
            {
                isCommentPOutput_CINET = false;
            }
            else if (DataExportInf.SelectDataFormat == 2)
            {
                isCommentPOutput_RIBC = false;
            }
            else if (DataExportInf.SelectDataFormat == 202)
            {
                isCommentPOutput_RNCP = false;
            }
        }

        /// <summary>
        /// Stores the four past-estimate combo box indexes, in order 1 to 4, as an XML string in
        /// IN_OUT_CP_TEXT. Nothing is stored unless all four controls exist, and a box with no
        /// selection is stored as -1.
        /// </summary>
        private void SaveCOMPASS_TEXTSettings()
        {

            List<int> CompassTextIndex = new List<int>();
            if (motoTei1CP != null && motoTei2CP != null && motoTei3CP != null && motoTei4CP != null)
            {
                CompassTextIndex.Add(motoTei1CP.SelectedIndex);
                CompassTextIndex.Add(motoTei2CP.SelectedIndex);
                CompassTextIndex.Add(motoTei3CP.SelectedIndex);
                CompassTextIndex.Add(motoTei4CP.SelectedIndex);
                Settings.Default.IN_OUT_CP_TEXT = XmlSerializerUtility.InstanceToString(CompassTextIndex);
            }

        }

        #endregion

        #endregion


        #region "イベント"

        /// <summary>
        /// Runs while the window is closing. .Value requires both nullable flags to hold a value;
        /// otherwise it throws InvalidOperationException.
        /// </summary>
        private void H000_FileExportBase_Closing(object sender, CancelEventArgs e)
        {


            this.SaveCOMPASS_TEXTSettings();
            Settings.Default.BUI_MEISHO_GEDAN = DataExportInf.BuiMeishogedanOutputFlg.Value;
            Settings.Default.BCS_CD_OUTPUT = DataExportInf.BcsShumokuKamokuSaimokuBuiCdOutPutFlg.Value;
        }
   
        #endregion

        #region "内訳書出力入力情報 ナビゲーション　（アプリケーション間で型が被るため、必要メソッドを再定義する。） "

        /// <summary>
        /// データ出力開始時のメッセージ表示
        /// </summary>
        /// <returns></returns>
        public override bool ShowConfirmMsg()
        {
            //C000MenuModelから出力元データファイルの指定を行うためここでは内容を変更していない
            return true;
        }

        /// <summary>
        /// 保存する出力先ファイルパスの取得
        /// </summary>
        /// <returns></returns>
        public override bool ShowSaveFile(VmExportInfo exportInf)
        {
            // Reports success without showing any dialog or reading exportInf.
            return true;
        }

        /// <summary>
        /// GetMitsumoriTeikiデータから出力するファイルを作成する
        /// </summary>
        /// <param name="datateikyoRet"></param>
        /// <param name="exportInfo"></param>
        /// <returns></returns>
        public override bool CreateOutPutFile(WsDatateikyoRet datateikyoRet, VmExportInfo exportInfo)
        {
            // Reports success without writing anything; neither argument is read.
            return true;
        }
        #endregion



        #region "プライベート処理"

        /// <summary>
        /// 数量（先頭文字がA/Bの場合は、01～20,Blank）
        /// </summary>
        private bool chkShumoku(string shumokuCode)
        {
            // パターン１
            // 先頭または最後の空白文字の場合は、空白で使用可能
            shumokuCode = ChangeValueUtility.DbToTextShumokuCode(shumokuCode) ?? string.Empty;
            // Null becomes empty after conversion. Codes of one character or blank pass untouched,
            // only longer codes that start with A or B are range-checked, and any other first
            // letter passes.
            if (shumokuCode.Trim().Length > 1)
            {
                int shumokuNum;
                // For "A", the number after the letter must be 1 to 20. For example, "A05" gives 5
                // and is accepted, while "A21" is rejected. A non-numeric tail is rejected.
                if (shumokuCode.Trim().StartsWith("A")
                    && (!int.TryParse(shumokuCode.Trim().Substring(1), out shumokuNum) || 1 > shumokuNum || shumokuNum > 20))
                { 
                    return false; 
                }
                // For "B" the number must be 1 to 10: "B10" passes, while "B11" and "BX" fail.
                if (shumokuCode.Trim().StartsWith("B")
                    && (!int.TryParse(shumokuCode.Trim().Substring(1), out shumokuNum) || 1 > shumokuNum || shumokuNum > 10))
                {
                    return false; 
                }
            }

            return true;
        }

        /// <summary>
        /// 細目（２文字以内で使用可能）
        /// </summary>
        private bool chkSaimoku(string saimokuCode)
        {
            // Null counts as empty, and spaces are trimmed first, so " AB " passes and "ABC"
            // fails.
            if ((saimokuCode ?? string.Empty).Trim().Length > 2)
                return false;
            return true;
        }

        /// <summary>
        /// 備考(制単2 制番2 図面番号25)
        /// </summary>
        private bool chkBiko(string biko, int limitByte)
        {
            // nullまたは空白の場合はTRUE
            if (string.IsNullOrEmpty(biko))
            {
                return true;
            }

            // Each line is measured on its own, so a remark may have any number of lines as long
            // as none is over limitByte. Only Environment.NewLine splits lines, so a bare line
            // feed on Windows stays inside one line.
            string[] str = biko.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);
            foreach (string s in str)
            {
                // In Shift_JIS, ASCII characters take one byte and full-width Japanese characters
                // take two. With limitByte 25, twelve full-width characters (24 bytes) pass and
                // thirteen (26 bytes) fail.
                if (Encoding.GetEncoding("Shift_JIS").GetByteCount(s) > limitByte)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 出力元システムがBcsか判定
        /// </summary>
        /// <returns></returns>
        private bool isBCSDataFormat()
        {
            // Formats 1 and 205 both count as BCS, and the Checked and Unchecked handlers test
            // this before any numbered format.
            return DataExportInf.SelectDataFormat == 1 || DataExportInf.SelectDataFormat == 205;
        }

        #endregion


    }
}
