/*
 * Builds the column definitions for the two search-result grids on this screen. The grid passed in
 * decides which set is built. The uchiwakeData grid gets columns bound to UdtUchiwakeSearchRet
 * properties, and every other grid gets columns bound to UdtMeisaiSearchRet properties. Each
 * column is a typeSpreadInfo carrying a binding path, a name, a header text from the display
 * resources, a width and a visibility flag. Visibility of the two SHIWAKE columns in each layout
 * depends on MitPanel.SystemType, so that value must already be set when this method runs.
 */
using System.Collections.Generic;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {

        /// <summary>
        /// Returns a fresh list on every call, built from scratch, so callers may change it without
        /// affecting later calls. The list is never null, because both branches assign a populated
        /// list before the return. A null spread throws at the Name comparison, since spread.Name
        /// is read before anything else.
        /// </summary>
        private IList<typeSpreadInfo> setSpreadInfoListAll(GC_CLIENT_CUSTOM.KSpreadGrid spread)
        {
            // This empty list is only a starting value; both branches of the if below replace it,
            // so an empty list is never returned.
            List<typeSpreadInfo> spreadInfoList = new List<typeSpreadInfo>();
            // Nothing in this method changes this flag, so every column that uses it is visible on
            // every path.
            bool isVisible = true;
            // Shared by the two SHIWAKE columns in both layouts; it stays false unless the switch
            // below turns it on.
            bool isVisibleS = false;
            // Only the value 1 is matched here. Any other SystemType, including 0, falls through
            // with isVisibleS still false, which hides the SHIWAKE columns.
            switch (MitPanel.SystemType)
            {
                // Example: with SystemType 1 all 15 uchiwake columns, or all 18 meisai columns,
                // are visible. With any other value, 13 or 16 of them are visible.
                case 1:
                    isVisibleS = true;
                    break;

            }
            // Grids are told apart by their Name alone. A grid whose Name differs from
            // uchiwakeData.Name, whatever it is, gets the meisai layout in the else branch.
            if (spread.Name == uchiwakeData.Name)
            {
                // The instance is created only so the lambdas below have a typed object to point
                // at. Its property values are never read here, so a default-constructed object is
                // enough.
                UdtUchiwakeSearchRet sRet = new UdtUchiwakeSearchRet();

                // The list keeps the order of this initializer: MOTO_TEI_KBN first and
                // USER_CODE5_TXT last, 15 entries in all. Widths add up to
                // 30+150+150+30+150+50+60+60+80+80+5×50 = 1090, of which 160 belongs to the two
                // SHIWAKE columns whose visibility varies.
                List<typeSpreadInfo> spreadInfo = new List<typeSpreadInfo>
                {
                    #region 内訳データプロパティ
                    new typeSpreadInfo()
                    {
                        // PropertyPath and Name both come from the same lambda rather than a typed
                        // string. If the property is renamed without updating this line, the build
                        // fails instead of the binding silently breaking. The same pattern repeats
                        // for every entry in both lists.
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.MOTO_TEI_KBN),
                        Name = CommonUtility.GetPropertyName(() => sRet.MOTO_TEI_KBN),
                        HeaderName = Resource.Display.TXT_COSTESTIMATE_SUBMIT_KUBUN,
                        Width = 30,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.UCHIWAKE_NM),
                        Name = CommonUtility.GetPropertyName(() => sRet.UCHIWAKE_NM),
                        HeaderName = Resource.Display.TXT_UCHIWAKE_MEISHO,
                        Width = 150,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.TEKIYO_NM),
                        Name = CommonUtility.GetPropertyName(() => sRet.TEKIYO_NM),
                        HeaderName = Resource.Display.TXT_TEKIYO_NAME,
                        Width = 150,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.TANI_NM),
                        Name = CommonUtility.GetPropertyName(() => sRet.TANI_NM),
                        HeaderName = Resource.Display.TXT_TANI,
                        Width = 30,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.UCHIWAKE_BIKO),
                        Name = CommonUtility.GetPropertyName(() => sRet.UCHIWAKE_BIKO),
                        HeaderName = Resource.Display.TXT_REMARKS,
                        Width = 150,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.KIGO_NM),
                        Name = CommonUtility.GetPropertyName(() => sRet.KIGO_NM),
                        HeaderName = Resource.Display.TXT_SIGN,
                        Width = 50,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.UCHIWAKE_COMMENT),
                        Name = CommonUtility.GetPropertyName(() => sRet.UCHIWAKE_COMMENT),
                        HeaderName = Resource.Display.TXT_UCHIWAKE_COMENT,
                        Width = 60,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.UCHIWAKE_COMMENT_2),
                        Name = CommonUtility.GetPropertyName(() => sRet.UCHIWAKE_COMMENT_2),
                        HeaderName = Resource.Display.TXT_UCHI_COMMENT_2,
                        Width = 60,
                        IsVisible = isVisible
                    },
                    //項目変更(公共化)
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.UCHIWAKE_SHIWAKE_1),
                        Name = CommonUtility.GetPropertyName(() => sRet.UCHIWAKE_SHIWAKE_1),
                        HeaderName = Resource.Display.TXT_UCHIWAKE_SHIWAKE_1,
                        Width = 80,
                        IsVisible = isVisibleS
                    },
                    //項目変更(公共化)
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.UCHIWAKE_SHIWAKE_2),
                        Name = CommonUtility.GetPropertyName(() => sRet.UCHIWAKE_SHIWAKE_2),
                        HeaderName = Resource.Display.TXT_UCHIWAKE_SHIWAKE_2,
                        Width = 80,
                        IsVisible = isVisibleS
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.USER_CODE1_TXT),
                        Name = CommonUtility.GetPropertyName(() => sRet.USER_CODE1_TXT),
                        HeaderName = Resource.Display.TXT_USER_CODE_1,
                        Width = 50,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.USER_CODE2_TXT),
                        Name = CommonUtility.GetPropertyName(() => sRet.USER_CODE2_TXT),
                        HeaderName = Resource.Display.TXT_USER_CODE_2,
                        Width = 50,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.USER_CODE3_TXT),
                        Name = CommonUtility.GetPropertyName(() => sRet.USER_CODE3_TXT),
                        HeaderName = Resource.Display.TXT_USER_CODE_3,
                        Width = 50,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.USER_CODE4_TXT),
                        Name = CommonUtility.GetPropertyName(() => sRet.USER_CODE4_TXT),
                        HeaderName = Resource.Display.TXT_USER_CODE_4,
                        Width = 50,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.USER_CODE5_TXT),
                        Name = CommonUtility.GetPropertyName(() => sRet.USER_CODE5_TXT),
                        HeaderName = Resource.Display.TXT_USER_CODE_5,
                        Width = 50,
                        IsVisible = isVisible
                    },
                    #endregion
                };
                // The local list is assigned to the returned variable, not copied, so the caller
                // receives this very list object.
                spreadInfoList = spreadInfo;
            }
            else
            {
                // The meisai layout has its own typed instance because its column properties, such
                // as MEISAI_NM and the three code columns, are read from UdtMeisaiSearchRet. Like
                // the uchiwake instance, its property values are never read; it only gives the
                // lambdas a target.
                UdtMeisaiSearchRet sRet = new UdtMeisaiSearchRet();
                // Holds 18 entries. The first 15 follow the uchiwake layout position by position,
                // with the same header resources where the meaning matches and the same widths.
                // BUI_CD, MEISHO_CD and TEKIYO_CD are appended at the end, each 50 wide. The
                // widths total 1090 + 150 = 1240, and only the two MEISAI_SHIWAKE columns depend
                // on isVisibleS.
                List<typeSpreadInfo> spreadInfo = new List<typeSpreadInfo>
                {
                    #region 明細データプロパティ
                    new typeSpreadInfo()
                    {
                        // MOTO_TEI_KBN, TEKIYO_NM, TANI_NM, KIGO_NM and USER_CODE1_TXT through
                        // USER_CODE5_TXT use the same property names as the uchiwake layout. These
                        // names are looked up on UdtMeisaiSearchRet here, so each of those
                        // properties must exist on that type as well.
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.MOTO_TEI_KBN),
                        Name = CommonUtility.GetPropertyName(() => sRet.MOTO_TEI_KBN),
                        HeaderName = Resource.Display.TXT_COSTESTIMATE_SUBMIT_KUBUN,
                        Width = 30,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.MEISAI_NM),
                        Name = CommonUtility.GetPropertyName(() => sRet.MEISAI_NM),
                        HeaderName = Resource.Display.TXT_MEISAI_NM,
                        Width = 150,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.TEKIYO_NM),
                        Name = CommonUtility.GetPropertyName(() => sRet.TEKIYO_NM),
                        HeaderName = Resource.Display.TXT_TEKIYO_NAME,
                        Width = 150,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.TANI_NM),
                        Name = CommonUtility.GetPropertyName(() => sRet.TANI_NM),
                        HeaderName = Resource.Display.TXT_TANI,
                        Width = 30,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.MEISAI_BIKO),
                        Name = CommonUtility.GetPropertyName(() => sRet.MEISAI_BIKO),
                        HeaderName = Resource.Display.TXT_REMARKS,
                        Width = 150,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.KIGO_NM),
                        Name = CommonUtility.GetPropertyName(() => sRet.KIGO_NM),
                        HeaderName = Resource.Display.TXT_SIGN,
                        Width = 50,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.MEISAI_COMMENT),
                        Name = CommonUtility.GetPropertyName(() => sRet.MEISAI_COMMENT),
                        HeaderName = Resource.Display.TXT_DETAIL_COMMENT,
                        Width = 60,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.MEISAI_COMMENT_2),
                        Name = CommonUtility.GetPropertyName(() => sRet.MEISAI_COMMENT_2),
                        HeaderName = Resource.Display.TXT_MEI_COMMENT_2,
                        Width = 60,
                        IsVisible = isVisible
                    },
                    //項目変更(公共化)
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.MEISAI_SHIWAKE_1),
                        Name = CommonUtility.GetPropertyName(() => sRet.MEISAI_SHIWAKE_1),
                        HeaderName = Resource.Display.TXT_MEISAI_SHIWAKE_1,
                        Width = 80,
                        IsVisible = isVisibleS
                    },
                    //項目変更(公共化)
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.MEISAI_SHIWAKE_2),
                        Name = CommonUtility.GetPropertyName(() => sRet.MEISAI_SHIWAKE_2),
                        HeaderName = Resource.Display.TXT_MEISAI_SHIWAKE_2,
                        Width = 80,
                        IsVisible = isVisibleS
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.USER_CODE1_TXT),
                        Name = CommonUtility.GetPropertyName(() => sRet.USER_CODE1_TXT),
                        HeaderName = Resource.Display.TXT_USER_CODE_1,
                        Width = 50,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.USER_CODE2_TXT),
                        Name = CommonUtility.GetPropertyName(() => sRet.USER_CODE2_TXT),
                        HeaderName = Resource.Display.TXT_USER_CODE_2,
                        Width = 50,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.USER_CODE3_TXT),
                        Name = CommonUtility.GetPropertyName(() => sRet.USER_CODE3_TXT),
                        HeaderName = Resource.Display.TXT_USER_CODE_3,
                        Width = 50,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.USER_CODE4_TXT),
                        Name = CommonUtility.GetPropertyName(() => sRet.USER_CODE4_TXT),
                        HeaderName = Resource.Display.TXT_USER_CODE_4,
                        Width = 50,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.USER_CODE5_TXT),
                        Name = CommonUtility.GetPropertyName(() => sRet.USER_CODE5_TXT),
                        HeaderName = Resource.Display.TXT_USER_CODE_5,
                        Width = 50,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.BUI_CD),
                        Name = CommonUtility.GetPropertyName(() => sRet.BUI_CD),
                        HeaderName = Resource.Display.TXT_BUI_CD,
                        Width = 50,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.MEISHO_CD),
                        Name = CommonUtility.GetPropertyName(() => sRet.MEISHO_CD),
                        HeaderName = Resource.Display.TXT_MEISHO_CD,
                        Width = 50,
                        IsVisible = isVisible
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName(() => sRet.TEKIYO_CD),
                        Name = CommonUtility.GetPropertyName(() => sRet.TEKIYO_CD),
                        HeaderName = Resource.Display.TXT_TEKIYO_CODE,
                        Width = 50,
                        IsVisible = isVisible
                    },
                    #endregion
                };
                // As in the other branch, the list itself is handed back without a copy. This
                // assignment is also the only way the else path replaces the empty starting list.
                spreadInfoList = spreadInfo;
            }
            // Whichever branch ran, the result holds either 15 or 18 entries, in the order of its
            // initializer.
            return spreadInfoList;
        }

    }
}
