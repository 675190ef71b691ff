/*
 * Fills the property screen's drop-down combos from the generic-name master and loads branch,
 * user, buken and project records from the server for that screen. Each loader builds a parameter
 * object that carries a command ID and the logged-in user's UserProperty from
 * App.Current.loginInfo, then awaits LoadDataExAsync with that same command ID. setBukenListAsync
 * stores its rows in listBukenList, which setMasterComboAsync later uses to fill the branch combo,
 * so it must run first for that combo to be filled. setMasterComboAsync also stores masterTanka
 * and may lock pricing-related combos. setDispState fills in defaults for new records, then marks
 * the screen as displayed and sets the initial focus.
 */
using Infragistics.Calculations;
using Infragistics.Calculations.Engine;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using K_BH_CLIENT;
using K_BH_COMMON_LIB;
using K_COLLECTION_COMMON_LIB;
using K_COLLECTION_COMMON_LIB.DataObject;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Resource;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using System.Linq.Expressions;
using System.Windows;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdateN.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdateN
    {
        #region プロパティ画面

        /// <summary>
        /// Requests a single master category in one server call and binds its names to
        /// selectSurabuKeishiki2, then forces that combo to index 1.
        /// </summary>
        private async Task<bool> setComboAsync()
        {
            //COMBO表示設定処理
            var combo = new List<UdtHanyoNamePrm>{
                new UdtHanyoNamePrm().MasterKubun(MasterID.EigyoChudanHaniKubun_ID),
            };
            // The result is not passed through CheckException here, so rows are used exactly as
            // getHanyoNameListAsync returns them.
            var readListRet = await this.getHanyoNameListAsync(combo);
            //工事種別総括名称取得
            foreach (var readRet in readListRet)
            {
                // Each returned row is routed by its CATEGORY_NO; rows from categories not listed
                // below fall through to default and are ignored.
                switch (readRet.CATEGORY_NO)
                {
                    //営業中断範囲区分
                    case MasterID.EigyoChudanHaniKubun_ID:
                        // The row's HANYO_NM list becomes the item source of the combo.
                        this.adapter.selectAppliedComboSource(this.selectSurabuKeishiki2, readRet.HANYO_NM);
                        break;
                    default:
                        break;
                }
            }

            // 縄伏図形式
            selectSurabuKeishiki2.SelectedIndex = 1;
            // Returns true in every case, so a caller cannot tell from this value whether any
            // names were loaded.
            return true;
        }

        /// <summary>
        /// 汎用マスタ名称取得
        /// </summary>
        /// <param name="kbnMeiList"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            // Sends every requested category in KbnMeiList in one request, so callers batch all
            // their categories into a single round trip.
            var udtHanyoNameListPrm = new HanyoNameListPrm
            {
                CommandId = CommandID.HanyoNameList,
                UserProperty = ((App)Application.Current).loginInfo.UserProperty,
                KbnMeiList = kbnMeiList,
            };

            // No CheckException call is made here; each caller decides how to treat the returned
            // rows.
            var readListRet = await LoadDataExAsync<IEnumerable<UdtHanyoNameRet>>(udtHanyoNameListPrm, udtHanyoNameListPrm.CommandId);

            return readListRet;
        }
        /// <summary>
        /// 支店リストを取得
        /// </summary>
        /// <returns>支店リスト</returns>
        private async Task<IEnumerable<UdtReadShitenListRet>> getShitenListAsync()
        {
            // Besides UserProperty, the request carries the login's UserBushoID, UserKanriKengen
            // and KyotenCD so the server receives the same user context as the user list request.
            var shitenListPrm = new ShitenListPrm
            {
                CommandId = CommandID.ShitenList,
                UserProperty = ((App)Application.Current).loginInfo.UserProperty,
                UserBushoID = ((App)Application.Current).loginInfo.UserBushoID,
                UserKanriKengen = ((App)Application.Current).loginInfo.UserKanriKengen,
                UserKengenKyotenCD = ((App)Application.Current).loginInfo.KyotenCD,
            };

            // Returned as is, without a CheckException check.
            var readListRet = await LoadDataExAsync<IEnumerable<UdtReadShitenListRet>>(shitenListPrm, shitenListPrm.CommandId);

            return readListRet;
        }
        /// <summary>
        /// ユーザーリスト
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtReadUserListRet>> getUserListAsync()
        {
            // Built from the same login fields as the branch list request; only the parameter type
            // and the SyainList command differ.
            var userListPrm = new SyainListPrm
            {
                CommandId = CommandID.SyainList,
                UserProperty = ((App)Application.Current).loginInfo.UserProperty,
                UserBushoID = ((App)Application.Current).loginInfo.UserBushoID,
                UserKanriKengen = ((App)Application.Current).loginInfo.UserKanriKengen,
                UserKengenKyotenCD = ((App)Application.Current).loginInfo.KyotenCD,
            };

            // Returned as is, without a CheckException check.
            var readListRet = await LoadDataExAsync<IEnumerable<UdtReadUserListRet>>(userListPrm, userListPrm.CommandId);

            return readListRet;
        }
        /// <summary>
        /// 物件リスト
        /// </summary>
        private async Task<bool> setBukenListAsync()
        {
            // Uses bukenInf.BUKEN_NO, so bukenInf must already be set before this runs.
            var readListRet = await LoadDataExAsync<UdtBukenListInfRet>(
                new UdtBukenListInfPrm
                {
                    CommandId = CommandID.BukenSelect,
                    UserProperty = ((App)Application.Current).loginInfo.UserProperty,
                    BukenNo = bukenInf.BUKEN_NO,
                },
                CommandID.BukenSelect);

            //リターンコードが'1'以外は処理を抜けます。  
            if (!CheckException(readListRet))
            {
                // On a failed return code listBukenList is left as it was, and the caller receives
                // false.
                return false;
            }

            // Body holds the rows whose SOKATSU_SHISHA_NM values fill the branch combo in
            // setMasterComboAsync.
            this.listBukenList = readListRet.Body;
            return true;
        }
        #region 情報取得
        /// <summary>
        /// 工事紹介情報を取得
        /// </summary>
        /// <param name="projectNo">工事番号</param>
        /// <returns>工事紹介情報</returns>
        private async Task<UdtProjectInf> getProjectInfAsync(int? projectNo)
        {
            // Looks up a single project by number with the ProjectSelect command.
            var projectPrm = new UdtProjectInfPrm
            {
                CommandId = CommandID.ProjectSelect,
                UserProperty = ((App)Application.Current).loginInfo.UserProperty,
                ProjectNo = projectNo,
            };

            var projectInfRet = await LoadDataExAsync<UdtProjectInf>(projectPrm, projectPrm.CommandId);

            //リターンコードが'1'以外は処理を抜けます。
            if (!this.CheckException(projectInfRet))
            {
                // null is how this method reports a failed return code to its caller.
                return null;
            }

            return projectInfRet;
        }
        /// <summary>
        /// 物件情報を取得
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>物件情報</returns>
        private async Task<UdtBukenInf> getBukenInfAsync(int? bukenNo)
        {
            // Uses the same BukenSelect command as setBukenListAsync but asks for a single
            // UdtBukenInf result.
            var projectPrm = new UdtBukenInfPrm
            {
                CommandId = CommandID.BukenSelect,
                UserProperty = ((App)Application.Current).loginInfo.UserProperty,
                BukenNo = bukenNo,
            };

            var projectInfRet = await LoadDataExAsync<UdtBukenInf>(projectPrm, projectPrm.CommandId);

            //リターンコードが'1'以外は処理を抜けます。
            if (!this.CheckException(projectInfRet))
            {
                // null is how this method reports a failed return code to its caller.
                return null;
            }

            return projectInfRet;
        }
        #endregion
        /// <summary>
        /// プルダウンコンボ設定
        /// </summary>
        private async Task<bool> setMasterComboAsync()
        {
            // Captured up front so the owning view can be reached later; selectHukugoTanka must
            // sit in a Grid whose parent is a Grid whose parent is the C030_010_BukenUpdateNView.
            var Grid = this.selectHukugoTanka.Parent as Grid;

            //単価登録解除
            unloadMasterTanka();

            //コンボ設定処理
            var combo = new List<UdtHanyoNamePrm>
            {
                new UdtHanyoNamePrm().MasterKubun(MasterID.ShigotsuKeitaiKubun_ID),
                new UdtHanyoNamePrm().MasterKubun(MasterID.Shigotsusho_Mitsumori_ID),
                new UdtHanyoNamePrm().MasterKubun(MasterID.Shigotsusho_MitsumoriJigyo_ID),
                new UdtHanyoNamePrm().MasterKubun(MasterID.TankaMasterHizukeKubun_ID),
                new UdtHanyoNamePrm().MasterKubun(MasterID.SeikyuKeitaiKubun_ID),
                new UdtHanyoNamePrm().MasterKubun(MasterID.KeigoMojiKubun_ID),
                new UdtHanyoNamePrm().MasterKubun(MasterID.KengySeisakuTanka_ID),
                new UdtHanyoNamePrm().MasterKubun(MasterID.KengyJomuTankaKeisanHouhou_ID),
                new UdtHanyoNamePrm().MasterKubun(MasterID.Keibi3kyu_ID),
                new UdtHanyoNamePrm().MasterKubun(MasterID.KeibiHiYokoHyojiKubun_ID),
                new UdtHanyoNamePrm().MasterKubun(MasterID.TaxKeisanKubun_ID),
                new UdtHanyoNamePrm().MasterKubun(MasterID.FurikomiFlg_ID),
            };
            // Twelve categories are requested, but only the five handled in the switch below are
            // bound to combos here.
            var readListRet = await this.getHanyoNameListAsync(combo);
            //工事種別総括名称取得
            foreach (var readRet in readListRet)
            {
                // Any category without a case below is skipped by the default branch.
                switch (readRet.CATEGORY_NO)
                {
                    //仕事形態
                    case MasterID.ShigotsuKeitaiKubun_ID:
                        this.adapter.selectAppliedComboSource(this.selectShigotsuKeitai, readRet.HANYO_NM);
                        break;
                    //作業所見積
                    case MasterID.Shigotsusho_Mitsumori_ID:
                        this.adapter.selectAppliedComboSource(this.selectShigotsushoMitsu, readRet.HANYO_NM);
                        break;
                    //作業所見積事業者
                    case MasterID.Shigotsusho_MitsumoriJigyo_ID:
                        this.adapter.selectAppliedComboSource(this.selectShigotsushoMitsuJigyo, readRet.HANYO_NM);
                        break;
                    //請求形態
                    case MasterID.SeikyuKeitaiKubun_ID:
                        this.adapter.selectAppliedComboSource(this.selectSeikyuKeitai, readRet.HANYO_NM);
                        break;
                    //敬語文言
                    case MasterID.KeigoMojiKubun_ID:
                        this.adapter.selectAppliedComboSource(this.selectKeigoMoji, readRet.HANYO_NM);
                        break;
                    default:
                        break;
                }
            }

            // Skipped while setBukenListAsync has not filled listBukenList, in which case the
            // branch combo keeps its previous source.
            if (listBukenList != null)
            {
                //支店プルダウンを設定
                this.adapter.selectAppliedComboSource(this.selectShishaN, this.listBukenList.Select(x => x.SOKATSU_SHISHA_NM).Distinct().ToList());
            }

            // Requests the tanka flag for TankaKbn 1.
            var prm = new TankaFlgPrm
            {
                CommandId = CommandID.TankaFlg,
                UserProperty = ((App)Application.Current).loginInfo.UserProperty,
                TankaKbn = 1,
            };
            var readTankaFlgRet = await LoadDataExAsync<TankaFlgRet>(prm, prm.CommandId);

            //リターンコードが'1'以外は処理を抜けます。  
            if (!CheckException(readTankaFlgRet))
            {
                // A failed return ends the method before masterTanka is set and before
                // select_ShigotsuKeitai runs.
                return false;
            }

            //マスタ単価保存フラグ取得
            this.masterTanka = readTankaFlgRet.TANKA_SAVE;

            // Runs only after masterTanka has been assigned from the server response.
            select_ShigotsuKeitai(false);

            // Walks up two parents from the captured Grid to read PROJECT_NO; if that ancestor is
            // not a C030_010_BukenUpdateNView, the as-cast yields null and reading viewModel
            // throws.
            var projectNo = (((Grid)Grid.Parent).Parent as C030_010_BukenUpdateNView).viewModel.csvData.PROJECT_NO;

            //工法複数フラグ
            if ((FUKUGO_FLG)(selectHukugoTanka.SelectedValue ?? 0) == FUKUGO_FLG.DISABLE)
            {
                //工法複数使用不可の場合
                var tankaRegFlgPrm = new TankaRegFlgPrm
                {
                    CommandId = CommandID.TankaRegFlg,
                    UserProperty = ((App)Application.Current).loginInfo.UserProperty,
                    BukenNo = bukenInf.BUKEN_NO,
                    ProjectNo = projectNo,
                };
                // Reached only when selectHukugoTanka's SelectedValue, with null treated as 0,
                // casts to FUKUGO_FLG.DISABLE; the request carries both the buken number and the
                // view's project number.
                var readRegFlgRet = await LoadDataExAsync<TankaRegFlgRet>(tankaRegFlgPrm, tankaRegFlgPrm.CommandId);

                //リターンコードが'1'以外は処理を抜けます。  
                if (!CheckException(readRegFlgRet))
                {
                    // On a failed return code the combos keep their current enabled state.
                    return false;
                }

                //単価登録フラグが有効の場合、制限用コンボを制御
                if (PJ_BK_KBN.PROJECT == this.pjBkKbn || readRegFlgRet.TANKA_REG_FLG == TANKA_REG_FLG.ENABLE.GetFieldValues())
                {
                    // The four combos are disabled in project mode, or when the registration flag
                    // matches ENABLE's field value; nothing in this method sets IsEnabled back to
                    // true.
                    selectKoshubetsu.IsEnabled = false;
                    selectShigotsuKeitai.IsEnabled = false;
                    selectKengyJomuKeisanHp.IsEnabled = false;
                    selectSeikyuKeitai.IsEnabled = false;
                }
            }
            // Success is reported even when the combos were left enabled.
            return true;
        }
        //サーバに値がない場合はデフォルト値を入れる
        private void setDispState()
        {
            // Both highlight settings are applied before the defaults below, in every newFlg case.
            this.setKyochoHaikei();
            this.setKyochoMidashi();

            // Only INSERT receives defaults; any other newFlg value leaves the loaded data
            // untouched and goes straight to setting dispFlg.
            switch (this.newFlg)
            {
                case NEW_FLG.INSERT: //新規以外の場合は既存値使用
                    switch (this.pjBkKbn)
                    {
                        // In project mode the projectInf fields are overwritten unconditionally,
                        // unlike the buken branch below, which only fills nulls.
                        case PJ_BK_KBN.PROJECT:
                            this.projectInf.KINO_KBN_NM_1 = Display.TXT_KO;
                            this.projectInf.KINO_KBN_NM_2 = Display.TXT_DAI;
                            this.projectInf.KINO_KBN_NM_3 = Display.TXT_SHO;
                            // The staff name defaults to the logged-in user's name.
                            this.projectInf.BUKEN_TANTO_NM = ((App)Application.Current).loginInfo.userName;
                            this.projectInf.SOKATSU_CHAKO_NENGAPI_HYOGEN_NM = Display.TXT_CHAKO;
                            this.projectInf.SOKATSU_KANSEI_NENGAPI_HYOGEN_NM = Display.TXT_SHUNKO;
                            this.projectInf.SOKATSU_KUIFUKASA_HYOGEN_NM = Display.TXT_GL;
                            this.projectInf.SOKATSU_YUKAKAJU_KAI_1 = "1";
                            // The nine preliminary headings come from application settings, not
                            // from the server.
                            this.projectInf.SOKATSU_GAIYO_YOBIMIDASHI_1 = Settings.Default.MODE2_YOBI_MIDASHI_1;
                            this.projectInf.SOKATSU_GAIYO_YOBIMIDASHI_2 = Settings.Default.MODE2_YOBI_MIDASHI_2;
                            this.projectInf.SOKATSU_GAIYO_YOBIMIDASHI_3 = Settings.Default.MODE2_YOBI_MIDASHI_3;
                            this.projectInf.SOKATSU_GAIYO_YOBIMIDASHI_4 = Settings.Default.MODE2_YOBI_MIDASHI_4;
                            this.projectInf.SOKATSU_GAIYO_YOBIMIDASHI_5 = Settings.Default.MODE2_YOBI_MIDASHI_5;
                            this.projectInf.SOKATSU_GAIYO_YOBIMIDASHI_6 = Settings.Default.MODE2_YOBI_MIDASHI_6;
                            this.projectInf.SOKATSU_GAIYO_YOBIMIDASHI_7 = Settings.Default.MODE2_YOBI_MIDASHI_7;
                            this.projectInf.SOKATSU_GAIYO_YOBIMIDASHI_8 = Settings.Default.MODE2_YOBI_MIDASHI_8;
                            this.projectInf.SOKATSU_GAIYO_YOBIMIDASHI_9 = Settings.Default.MODE2_YOBI_MIDASHI_9;
                            this.projectInf.KANMIN_KBN = -1;
                            // These index choices match the buken branch defaults;
                            // selectSurabuKeishiki2 gets 1, the same index setComboAsync uses.
                            this.selectMitsumoriki.SelectedIndex = 0;
                            this.selectKeteiKubun.SelectedIndex = 0;
                            this.selectSurabuKeishiki2.SelectedIndex = 1;
                            break;

                        default:
                            // Each ?? keeps a value already loaded from the server; for example, a
                            // branch name of X stays X, and only a null one becomes the login's
                            // shitenName.
                            this.bukenInf.SOKATSU_SHISHA_NM = this.bukenInf.SOKATSU_SHISHA_NM ?? ((App)Application.Current).loginInfo.shitenName;
                            this.bukenInf.KINO_KBN_NM_1 = this.bukenInf.KINO_KBN_NM_1 ?? Display.TXT_KO;
                            this.bukenInf.KINO_KBN_NM_2 = this.bukenInf.KINO_KBN_NM_2 ?? Display.TXT_DAI;
                            this.bukenInf.KINO_KBN_NM_3 = this.bukenInf.KINO_KBN_NM_3 ?? Display.TXT_SHO;
                            this.bukenInf.BUKEN_TANTO_NM = this.bukenInf.BUKEN_TANTO_NM ?? ((App)Application.Current).loginInfo.userName;
                            this.bukenInf.SOKATSU_CHAKO_NENGAPI_HYOGEN_NM = this.bukenInf.SOKATSU_CHAKO_NENGAPI_HYOGEN_NM ?? Display.TXT_CHAKO;
                            this.bukenInf.SOKATSU_KANSEI_NENGAPI_HYOGEN_NM = this.bukenInf.SOKATSU_KANSEI_NENGAPI_HYOGEN_NM ?? Display.TXT_SHUNKO;
                            this.bukenInf.SOKATSU_KUIFUKASA_HYOGEN_NM = this.bukenInf.SOKATSU_KUIFUKASA_HYOGEN_NM ?? Display.TXT_GL;
                            // The floor value is a string, so its default is the text 1.
                            this.bukenInf.SOKATSU_YUKAKAJU_KAI_1 = this.bukenInf.SOKATSU_YUKAKAJU_KAI_1 ?? "1";
                            this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_1 = this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_1 ?? Settings.Default.MODE2_YOBI_MIDASHI_1;
                            this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_2 = this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_2 ?? Settings.Default.MODE2_YOBI_MIDASHI_2;
                            this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_3 = this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_3 ?? Settings.Default.MODE2_YOBI_MIDASHI_3;
                            this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_4 = this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_4 ?? Settings.Default.MODE2_YOBI_MIDASHI_4;
                            this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_5 = this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_5 ?? Settings.Default.MODE2_YOBI_MIDASHI_5;
                            this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_6 = this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_6 ?? Settings.Default.MODE2_YOBI_MIDASHI_6;
                            this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_7 = this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_7 ?? Settings.Default.MODE2_YOBI_MIDASHI_7;
                            this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_8 = this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_8 ?? Settings.Default.MODE2_YOBI_MIDASHI_8;
                            this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_9 = this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_9 ?? Settings.Default.MODE2_YOBI_MIDASHI_9;
                            // KANMIN_KBN falls back to -1 only when it is null.
                            this.bukenInf.KANMIN_KBN = this.bukenInf.KANMIN_KBN ?? -1;
                            // The combo is reset only when its field is null; otherwise it keeps
                            // whatever selection it already has.
                            if (this.bukenInf.MITSUMORIKI_KBN == null)
                            {
                                selectMitsumoriki.SelectedIndex = 0;
                            }
                            if (this.bukenInf.SAGYOJOKYO_KBN == null)
                            {
                                selectKeteiKubun.SelectedIndex = 0;
                            }
                            // selectHukugoTanka is reset only here; the project branch above never
                            // touches it.
                            if (this.bukenInf.FUKUGO_FLG == null)
                            {
                                selectHukugoTanka.SelectedIndex = 0;
                            }
                            if (this.bukenInf.SOKATSU_SLABSECHIKAI == null)
                            {
                                // Index 1 again, matching the project branch and setComboAsync.
                                selectSurabuKeishiki2.SelectedIndex = 1;
                            }
                            break;
                    }
                    break;
                // Updates and other non-insert modes skip every default.
                default: break;
            }
            //表示フラグをONにします。
            this.dispFlg = true;

            // 初期フォーカスをworktypetreeにする
            this.setFocus();
        }
        #endregion
    }
}
