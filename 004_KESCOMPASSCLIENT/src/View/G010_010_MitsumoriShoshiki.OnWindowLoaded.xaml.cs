/*
 * Runs the window's startup work once it has loaded. It awaits the settings initialization, and if
 * that fails it shows a message, sets Result to false and closes the window. Otherwise it scrolls
 * the format grid to the selected format unless the option code is KENTOSYO or KENTOSYO_SEKO. It
 * then resets two print toggles, remembers the selected format number and makes Tab and Shift+Tab
 * leave three grids. Last, it adds default detail rows for each format flagged for internal
 * management reports that has no detail rows yet.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

#pragma warning disable 1591

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    ///G010_010_MitsumoriShoshiki.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_010_MitsumoriShoshiki : KXamRibbonWindow
    {
        /// <summary>
        /// SelectRadioクラス
        /// </summary>   
        private class SelectRadio
        {
            public bool Selected { get; set; }
            public string Caption { get; set; }
        }

        /// <summary>
        /// 簡易帳票ラジオボタングループ用のデフォルトリスト
        /// </summary>
        private class SelectRadioList : List<SelectRadio>
        {
            public SelectRadioList()
            {
                // Every new list starts with exactly one entry, already selected, whose caption is
                // the empty string.
                Add(new SelectRadio { Selected = true, Caption = "" });
            }
        }

        /// <summary>
        /// 初期処理
        /// </summary>
        protected override async void OnWindowLoaded()
        {
            // On failure the early return skips every later step, so no grid, toggle or detail
            // data is touched.
            if (!await InitializeSettings())
            {
                MessageBox.Show(Message.IZ999_003, string.Empty, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                Result = false;
                Close();
                return;
            }

            // 御見積書式リストのデフォルトセルの表示


            if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.KENTOSYO
                && ((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.KENTOSYO_SEKO)
            {
                // The layout pass runs first so the grid has its rows before ShowCell scrolls. The
                // row index used is the selected format number itself, so format 3 puts row 3,
                // column 0 at the top left.
                syosikiSettei.UpdateLayout();
                syosikiSettei.ShowCell(mstPrintSeteiList.FirstOrDefault(x => x.SENTAKU_FLG == true).SHOSHIKI_NO.Value, 0, VerticalPosition.Top, HorizontalPosition.Left);
            }

            #region 初期化

            oTaniIssikPrtOff.IsChecked = true;
            uTaniIssikPrtOff.IsChecked = true;
            // The selected format number is taken from the loaded print settings, not from the
            // grid's list, and kept for later comparison.
            previousSentkuShoshiki = misumoriPrintSeteiData.printsetei.FirstOrDefault(x => x.SENTAKU_FLG == true).SHOSHIKI_NO.Value;


            #endregion 初期化

            #region Tabキーイベント
            var tabKey = new KeyGesture(Key.Tab);
            var shiftTabKey = new KeyGesture(Key.Tab, ModifierKeys.Shift);
            setGroupPrintControl();

            // 御見積書式
            var keyBinding = new InputBinding(this.syosikiSettei.NavigationCommands.MoveNextThenControl, tabKey);
            // With these bindings, Tab moves through the grid's cells and then on to the next
            // control instead of staying inside the grid; Shift+Tab does the same in reverse.
            syosikiSettei.InputBindings.Add(keyBinding);
            keyBinding = new InputBinding(this.syosikiSettei.NavigationCommands.MovePreviousThenControl, shiftTabKey);
            syosikiSettei.InputBindings.Add(keyBinding);

            // 社内管理帳票表示
            keyBinding = new InputBinding(this.shanaiKanriChohyoS.NavigationCommands.MoveNextThenControl, tabKey);
            shanaiKanriChohyoS.InputBindings.Add(keyBinding);
            keyBinding = new InputBinding(this.shanaiKanriChohyoS.NavigationCommands.MovePreviousThenControl, shiftTabKey);
            shanaiKanriChohyoS.InputBindings.Add(keyBinding);

            // 内訳データ記号
            keyBinding = new InputBinding(this.uchiwakeKigoSp.NavigationCommands.MoveNextThenControl, tabKey);
            uchiwakeKigoSp.InputBindings.Add(keyBinding);
            keyBinding = new InputBinding(this.uchiwakeKigoSp.NavigationCommands.MovePreviousThenControl, shiftTabKey);
            uchiwakeKigoSp.InputBindings.Add(keyBinding);
            #endregion Tabキーイベント

            #region システム管理が選択されているにもかかわらず社内管理帳票データがない場合
            // The query is lazy and runs during the foreach. The loop only replaces the detail
            // array, not the settings it reads.
            var selectflgSystemKanri = misumoriPrintSeteiData.printsetei.Where(shanaiKanri => shanaiKanri.SHANAI_KANRI_CHOHYO_FLG == true);
            foreach (var shanaiKanri in selectflgSystemKanri)
            {
                // A flagged format counts as missing data only when no detail row shares its
                // format number.
                if (!misumoriPrintSeteiData.printSeteiDatail.Any(x => x.SHOSHIKI_NO == shanaiKanri.SHOSHIKI_NO))
                {
                    // 見積書式権限の設定情報の全量を取得
                    var hyojiUmu = HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet, 1, false);
                    // Each generic-name entry, ordered by DISP_NO, becomes one detail row. Both
                    // DISP_NO and MOTO_TEI_KBN take the entry's HANYO_MEISHO_KBN, and getSelectFlg
                    // decides the select flag.
                    var itemList = from item in hyojiUmu.OrderBy(item => item.DISP_NO)
                                   select new UdtMstPrintSeteiDetail
                                   {
                                       BUKEN_NO = bukenNo,
                                       SHOSHIKI_NO = shanaiKanri.SHOSHIKI_NO,
                                       DISP_NO = item.HANYO_MEISHO_KBN.Value,
                                       MOTO_TEI_KBN = item.HANYO_MEISHO_KBN.Value,
                                       SELECT_FLG = getSelectFlg(item.HANYO_MEISHO_KBN)
                                   };

                    // ToArray evaluates the lazy query right away, while it still holds the
                    // current format, and replaces the array with the old rows followed by the new
                    // ones.
                    misumoriPrintSeteiData.printSeteiDatail = misumoriPrintSeteiData.printSeteiDatail.Concat(itemList).ToArray();
                }
            }
            #endregion 選択されているにもかかわらず社内管理帳票データがない場合
        }
    }
}
#pragma warning restore 1591
