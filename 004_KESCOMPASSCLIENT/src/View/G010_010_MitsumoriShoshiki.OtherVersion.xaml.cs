// Out of the build: members of another product's estimate-format screen (G010_020_Loaded,
// get_syoshikiSeteiJyoho), written against its print-setting file (COMMON_UTIL_PRG, GetMstPrintSetteiColmns,
// PrintSeteiDataWirte), its session (SessionDto) and its local/DB setting controller (GetMstPrintSeteiCtrl).
// The program does these jobs with its own members: the window loads in OnWindowLoaded (.OnWindowLoaded), and
// InitializeSettings (.CtrlSettings) reads the settings through getPrintSeteiData (G010_MitsumoriShoshiki.svc/GetPrintSeteiData).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Collections.ObjectModel;
using System.Windows.Controls.Primitives;
using System.Windows.Resources;
using IG_CLIENT_CUSTOM;
using KYOEI_COMMON_LIB.Utility;
using KYOEI_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Windows;
using K_ESCOMPASS_CLIENT_LIB.Windows.APIWrapper.Request;
using K_ESCOMPASS_CLIENT_LIB.Windows.APIWrapper.Response;
using K_ESCOMPASS_CLIENT.Logic.PrintUtility;
using K_ESCOMPASS_CLIENT.Logic;
using K_ESCOMPASS_CLIENT.Logic.UserWebAPI.Data.Common;
using K_ESCOMPASS_CLIENT.Logic.UserWebAPI.Request.Common;
using K_ESCOMPASS_CLIENT.Logic.UserWebAPI.Request.PrintSetting;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.GlobalInstance;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.Spreadsheet;
using K_ESCOMPASS_CLIENT_LIB.StaticScopeMemory.Variable;
using K_ESCOMPASS_CLIENT_LIB.Windows.APIWrapper.Request.User;
using K_ESCOMPASS_CLIENT_LIB.Windows.APIWrapper.Response.User;
using KYOEI_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_010_MitsumoriShoshiki.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_010_MitsumoriShoshiki : KXamRibbonWindow
    {
        /// <summary>
        /// 画面読込時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void G010_020_Loaded(object sender, RoutedEventArgs e)
        {
            // 印刷設定情報が存在しない場合は、画面エラーが発生しないように空の状態のデータをセット
            if (misumoriPrintSeteiData == null)
            {
                misumoriPrintSeteiData = new WsMitsumoriPrintSeteiData();
            }

            misumoriPrintSeteiData.GetMstPrintSetteiColmns();

            // The flag is set in the constructor and is never null here, so no default case is
            // needed. A null value would skip both loading paths.
            switch (mstSeteiFlg)
            {
                case false://物件
                    {
                        misumoriPrintSeteiData.GetMstPrintSetteiColmns();

                        // 帳簡出力先フォルダを取得
                        COMMON_UTIL_PRG.BukkenHitsumoriChokanShuturyokuFile(bukenNo.Value, out String chotanFolder, out String chotanName, out _); // 仮見積用なのでchotanNameは使用しない
                        misumoriPrintSeteiData.RefreshPrintMstSetteiColmns();

                        // 【印刷帳票設定】印刷帳票設定.帳簡出力先
                        misumoriPrintSeteiData.Hash_MstPrintSetei_UdtMstPrintSetei[FunctionCode.PRINT_MITSUMORI_COMMON_BESSHI_KOSHIKI_COMMENT][ColmnNoConst.PRINT_SETTEI.CHOKAN_OUTPUT_PATH] = chotanFolder;
                        // The settings are written back right after the path is set, so the stored
                        // file carries the current property's output folder.
                        misumoriPrintSeteiData.PrintSeteiDataWirte(null);
                        break;
                    }
                case true://マスター
                    {
                        // ファイル作成
                        FileInfo tempFileInfo;
                        DirectoryInfo tempDireInfo;
                        COMMON_UTIL_PRG.MitsumoriShoshikiSetteiTempFile(out tempDireInfo, out tempFileInfo, null);

                        // An existing temp file is read as is, and its stored output path is kept.
                        // Only a missing file is rebuilt from the master columns with TEMP_DIRECT
                        // as the output path, then written so the next open finds it.
                        if (tempFileInfo.Exists)
                        {
                            misumoriPrintSeteiData.PrintSeteiDataRead(tempFileInfo);
                        }
                        else
                        {
                            misumoriPrintSeteiData.GetMstPrintSetteiColmns();
                            misumoriPrintSeteiData.RefreshPrintMstSetteiColmns();
                            // 【印刷帳票設定】印刷帳票設定.帳簡出力先
                            misumoriPrintSeteiData.Hash_MstPrintSetei_UdtMstPrintSetei[FunctionCode.PRINT_MITSUMORI_COMMON_BESSHI_KOSHIKI_COMMENT][ColmnNoConst.PRINT_SETTEI.CHOKAN_OUTPUT_PATH] = COMMON_UTIL_PRG.TEMP_DIRECT;
                            misumoriPrintSeteiData.PrintSeteiDataWirte(null);
                        }
                        break;
                    }
            }

            IList<UdtMstPrintSetei> mstPrintSeteiList = misumoriPrintSeteiData.Dictionary_MstPrintSetei_UdtMstPrintSetei.Values.ToList();
            // Only the first entry of the master print-setting dictionary is taken, so the
            // dictionary must hold at least one entry by this point; an empty dictionary throws
            // here. Both branches of the switch above load or refresh the columns before this
            // line.
            UdtMstPrintSetei mstPrintSetei = mstPrintSeteiList[0];

            // 印刷設定情報を物件から持ってきた場合の仮見積番号を番兵に
            kariMitsumoriNo = null;

            // Initial setup runs before the change handler is attached below, so values filled in
            // during setup are not reported as user edits.
            G010_001_Initial();

            // 途中作成用のチェックを行うためのバインド
            mstPrintSetei.PropertyChanged += CommonProcModel.CheckChange_MstPrintSeteiData;

            // 帳簡設定情報を取得しているかチェック
            await G010_200_SelectTyokanSeteiInfo();

            // -- 見積物件情報用データ出力部 --
            G010_500_ViewShoshikiPreviewPrcs(mstPrintSetei.SHOSHIKI_NO);

        }

        /// <summary>
        /// 見積書式設定情報取得
        /// </summary>
        /// <param name="saiYomikomiFlg"></param>
        /// <returns>処理結果(true:正常終了</returns>
        private async Task<Boolean> get_syoshikiSeteiJyoho(Boolean saiYomikomiFlg)
        {
            ////ローカルから見積印刷設定情報を取得
            misumoriPrintSeteiData = await GetMstPrintSeteiCtrl.GetPrintSeteiFromLocal();

            ////ローカルに値が無い場合
            if (misumoriPrintSeteiData.printsetei == null || (misumoriPrintSeteiData.printsetei.Count() == 0 && misumoriPrintSeteiData.eigyo == null)
                || JsonUtil.ConvertToJson(misumoriPrintSeteiData.printsetei).Length < ClientConstant.MIN_SIZE_JYOHO)
            {
                //ローカルに見積印刷設定情報が無いなら、DBから見積印刷設定情報を取得
                misumoriPrintSeteiData = await GetMstPrintSeteiCtrl.GetPrintSeteiFromDB(SessionDto.ShainNo);
                // The server result is rejected when null or empty, so a true return always leaves
                // printsetei non-null. Later steps rely on this: sortPrintSetei and the LINQ
                // queries would throw on a null array.
                if (misumoriPrintSeteiData == null || misumoriPrintSeteiData.printsetei == null || misumoriPrintSeteiData.printsetei.Count() == 0)
                {
                    return false;
                }

                //DBから取得した初見積印刷設定情報をローカルに更新
                if (await GetMstPrintSeteiCtrl.InsLocalMstPrintSetei(misumoriPrintSeteiData) == false)
                {
                    return false;
                }

                return true;
            }


            //ローカルにあるならローカルからの見積印刷設定情報を返す
            return true;
        }

    }
}
