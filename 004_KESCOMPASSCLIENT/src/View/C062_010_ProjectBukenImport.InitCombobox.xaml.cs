/*
 * Fetches the selection lists for the property grid's dropdown columns from web services and fills
 * those columns with them. InitCombobox asks for generic names in two categories in one request,
 * then builds the cell type for the mitsumoriki column and sets the masterTeiKake header from the
 * same result. It then fetches the branch list, adds an extra entry at its front and builds the
 * cell type for the shiten column. Each service helper returns null when the service reports
 * ERROR, and InitCombobox then returns false. The generation helper reads history data for one
 * branch and mitsumoriki pair.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 物件登録画面
    /// </summary>
    public partial class C062_010_ProjectBukenImport : KXamRibbonWindow
    {
        #region コンボボックスデータ取得
        /// <summary>
        /// コンボボックスデータの取得
        /// </summary>
        /// <returns>取得できた場合true</returns>
        private async System.Threading.Tasks.Task<bool> InitCombobox()
        {
            // Both categories go out in one call, and the caller splits the combined result by
            // CATEGORY_NO below.
            var hanyoNameParamList = new List<UdtHanyoNamePrm>();
            hanyoNameParamList.Add(new UdtHanyoNamePrm((int)HanyoNameConstant.HANYO_MEISHO.MITSUMORIKI));
            hanyoNameParamList.Add(new UdtHanyoNamePrm((int)HanyoNameConstant.HANYO_MEISHO.TEIKAKE_YOSO));
            var hanyoName = await getHanyoNameKbnListAsync(hanyoNameParamList);


            // Returning here leaves both columns and the header untouched.
            if (hanyoName == null)
            {
                return false;
            }
            //見積期テキストボックスカラムのコンボボックス作製
            var shitenList = new ComboBoxCellType();
            // The stored list serves as the column's items, and the field stays available to other
            // code in the class.
            mitsumorikiList = HanyoNameUtility.GetHanyoNameList(hanyoName, (int)HanyoNameConstant.CATEGORY_NO.MITSUMORIKI, true);
            shitenList.ItemsSource = mitsumorikiList;
            // GetPropertyName turns the lambda into a property name string, so the cell shows
            // HANYO_NM and stores HANYO_MEISHO_KBN as the selected value.
            shitenList.ContentPath = CommonUtility.GetPropertyName(() => new UdtHanyoNameRet().HANYO_NM);
            shitenList.SelectedValuePath = CommonUtility.GetPropertyName(() => new UdtHanyoNameRet().HANYO_MEISHO_KBN);
            this.mitsumoriki.CellType = shitenList;

            //定掛要素
            teiKakeYoso = hanyoName.Where(
                                x => x.CATEGORY_NO == (int)HanyoNameConstant.CATEGORY_NO.TEIKAKE_YOSO
                                && x.HANYO_MEISHO_KBN == (int)HanyoNameAppConstant.MITSUMORIKI.TEIKAKE)
                                .Select(x => x.HANYO_NM)
                                .FirstOrDefault() ?? string.Empty;
            // teiKakeYoso holds the name of the first record in the TEIKAKE_YOSO category whose
            // kbn equals MITSUMORIKI.TEIKAKE, or an empty string if there is none. With no match
            // the header is just Display.TXT_MASTER.
            masterTeiKake.Header = teiKakeYoso + Display.TXT_MASTER;

            //拠点コンボボックス作製
            this.shitenList = await getShitenListAsync();
            // A failure here returns false after the mitsumoriki column and the header have
            // already been set.
            if (this.shitenList == null)
            {
                return false;
            }
            // The result is copied into a list so that a new default UdtReadShitenListRet can go
            // in at index 0, placing that entry ahead of the fetched branches.
            var shitenlist = this.shitenList.ToList();
            shitenlist.Insert(0, new UdtReadShitenListRet());
            this.shitenList = shitenlist;

            // Without this., shitenList is the local ComboBoxCellType declared earlier, not the
            // field, and it now gets a second cell type for the branch column.
            shitenList = new ComboBoxCellType();
            shitenList.ItemsSource = this.shitenList;
            shitenList.ContentPath = CommonUtility.GetPropertyName(() => new UdtReadShitenListRet().SHITEN_NM);
            shitenList.SelectedValuePath = CommonUtility.GetPropertyName(() => new UdtReadShitenListRet().SHITEN_CD);
            this.shiten.CellType = shitenList;
            return true;
        }

        /// <summary>
        /// 汎用名称区分データ取得
        /// </summary>
        /// <param name="hanyoNameParamList"></param>
        /// <returns>汎用名称リスト形式</returns>
        private async System.Threading.Tasks.Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameKbnListAsync(IEnumerable<UdtHanyoNamePrm> hanyoNameParamList)
        {
            var param = new WsHanyoMeisho();

            param.HanyoMeishoList = hanyoNameParamList;
            // The request carries the caller's option code together with the requested categories.
            param.OptionCd = KengenUtility.GetOptionCode();
            //WebService呼出
            EsHttpClient client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, @"Z010_HanyoName.svc/GetHanyoNameList", param);
            var status = ServiceUtility.GetStatus(response);

            // The status string is parsed into the service's enum. Only ERROR yields null, and any
            // other status lets the body be deserialized. A string that names no member of the
            // enum makes Enum.Parse throw.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(
                typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status)
                == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }

        /// <summary>
        /// 拠点データ取得
        /// </summary>
        /// <returns>拠点一覧</returns>
        private async System.Threading.Tasks.Task<IEnumerable<UdtReadShitenListRet>> getShitenListAsync()
        {
            //Webservice呼出
            EsHttpClient client = EsHttpClient.Instance;
            // This branch request sends no parameter object.
            var response = await client.SendRequestAsync(this, @"Z010_Shiten.svc/GetShitenList");
            var status = ServiceUtility.GetStatus(response);

            // The same status rule applies here, with null returned on ERROR.
            if ((ServiceStatusConstant.Z010_GET_SHITEN_LIST)Enum.Parse(
                typeof(ServiceStatusConstant.Z010_GET_SHITEN_LIST), status)
                == ServiceStatusConstant.Z010_GET_SHITEN_LIST.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtReadShitenListRet>>(response);
        }
        #endregion

        #region 世代カラム設定
        /// <summary>
        /// 世代データ取得
        /// </summary>
        /// <param name="projectBuken">物件情報</param>
        /// <returns>世代情報</returns>
        private async System.Threading.Tasks.Task<IEnumerable<UdtSedaiKanriRet>> getShitenMitsumorikiSedaiKanriAsync(UdtIOProjectBukenInf projectBuken)
        {
            // Only the branch code and mitsumoriki kbn are copied from the property, since the
            // generation lookup is keyed by that pair.
            var bukenInf = new UdtBukenInf();
            bukenInf.SHITEN_CD = projectBuken.SHITEN_CD;
            bukenInf.MITSUMORIKI_KBN = projectBuken.MITSUMORIKI_KBN;

            //Webservice呼出
            EsHttpClient client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, @"Z010_ShitenMitsumoriSedai.svc/GetShitenMitsumorikiSedaiKanri", bukenInf);
            var status = ServiceUtility.GetStatus(response);

            // A null result on ERROR lets callers tell a failed call apart from a deserialized
            // list.
            if ((ServiceStatusConstant.Z010_GET_SHITEN_MITSUMORIKI_SEDAI_KANRI)Enum.Parse(
                typeof(ServiceStatusConstant.Z010_GET_SHITEN_MITSUMORIKI_SEDAI_KANRI), status)
                == ServiceStatusConstant.Z010_GET_SHITEN_MITSUMORIKI_SEDAI_KANRI.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiKanriRet>>(response);
        }
        #endregion
    }
}
