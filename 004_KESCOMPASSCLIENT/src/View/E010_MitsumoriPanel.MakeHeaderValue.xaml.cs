/*
 * Builds the header text for one spread-grid column from its column-pattern detail, normally as
 * two lines: the display column name taken from BukenSeteiDetailDic by the column's POS_NO
 * (COL_3_ID), a line break, then the column's own header name. Checks on the application's option
 * code change the result for some variants: they rename a column, return a single-line header, or
 * leave the first line blank. Callers must assign BukenSeteiDetailDic before asking for headers of
 * detail or tekiyo columns.
 */
#region 使用ネームスペース

using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル（見積入力系ページでの表示切り替え用）
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region プロパティ

        /// <summary>
        /// 仕様勘定詳細情報（列情報対応）Key=POS_NO
        /// </summary>
        public System.Collections.Generic.Dictionary<System.Nullable<int>, UdtIOBukenSeteiDetail> BukenSeteiDetailDic
        {
            // Keys are nullable POS_NO values. makeHeaderValue calls ContainsKey on this
            // dictionary without a null check, so it must be assigned before any detail or tekiyo
            // column header is built.
            get; set;
        }

        #endregion


        /// <summary>
        /// ヘッダー表示値の作成
        /// </summary>
        /// <param name="colDetail">列情報</param>
        /// <returns></returns>
        private string makeHeaderValue(UdtIOColumnPatternDetail colDetail)
        {
                //特注対応（見積画面：見積入力タブの「棟コード」ヘッダ名称）
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SYMETEC)
                {
                    if (colDetail.COL_2_ID == "USER_CODE2_TXT")
                    {
                        // The rename is written into the passed column detail itself, so later
                        // readers of that object also see the new header name.
                        colDetail.COL_HEADER_NM = "棟コード";
                    }
                }

            //特注対応（「該当」追加）

            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.QUAVIVIK)
            {
                // 該当列は見積入力

                if ((int?)ViewModel.ViewType == 3
                    || (int?)ViewModel.ViewType == 4)
                {

                    // The QUAVIVIK variant returns before the detail-column switch below, so its
                    // headers for view types 3 and 4 in Edit mode never get the leading line
                    // break.
                    if (ShoriMode == Model.E010_MitsumoriCommon.SHORI_MODE.Edit)
                    {
                        string HeaderMeisho = null;

                        // For the two remark columns, the name from GetHeaderMeisho is joined
                        // directly to the header name, with no separator or line break. Every
                        // other column returns its plain header name.
                        switch (colDetail.COL_2_ID)
                        {
                            case "UCHIWAKE_BIKO":
                            case "MEISAI_BIKO":
                                //棟コードの列の名称を取得
                                HeaderMeisho = GetHeaderMeisho(colDetail.COL_3_ID);

                                //本来「見積備考」固定を棟コードの名称へ
                                HeaderMeisho = HeaderMeisho + colDetail.COL_HEADER_NM;

                                break;
                            default:
                                HeaderMeisho = colDetail.COL_HEADER_NM;
                                break;

                        }
                        return HeaderMeisho;
                    }
                }
            }

            switch (colDetail.COL_1_ID)
            {
                case "UdtIOUchiwakeDetail":
                case "UdtIOUchiwakeTekiyo":
                case "UdtIOMeisaiDetail":
                case "UdtIOMeisaiTekiyo":
                    

                        // A POS_NO with no entry gets just the header name, with no leading break.
                        // This check runs before any indexer lookup below, so none of those
                        // lookups can fail on a missing key.
                        if (!(BukenSeteiDetailDic.ContainsKey(colDetail.COL_3_ID)))
                        {
                            //仕様勘定仮締めで削除された明細が見積入力に残った時は仕様勘定詳細が無いとエラーなのです
                            return colDetail.COL_HEADER_NM;
                        }

                    // BUGAKARI,SATEI_TN,KOSU_SHUBETSU_CD,TEIKA_RTはグレー表示で改行がいらないため、ここで改行している。

                    //改行除去対応
                    if (isMotoNetToYobi(colDetail.COL_3_ID))
                    {
                        // When isMotoNetToYobi holds for this POS_NO, these four fields get a
                        // blank first line in place of the display name.
                        if (colDetail.COL_2_ID == "BUGAKARI" || colDetail.COL_2_ID == "SATEI_TN" || colDetail.COL_2_ID == "KOSU_SHUBETSU_CD" || colDetail.COL_2_ID == "TEIKA_RT") return "\r\n" + colDetail.COL_HEADER_NM;
                    }

                    // A null display name is turned into an empty string. With the header "B", the
                    // result is then "\r\nB", which keeps the two-line layout.
                    var colName = BukenSeteiDetailDic[colDetail.COL_3_ID].HYOJIYO_RETSU_MEISHO;
                    if (colName == null)
                        colName = string.Empty;

                    //特注対応：見積入力：概数見積以外の時、列名称が「メーカー」の際、　入力例を表示させない。
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SYMETEC_KBL)
                    {
                        // The SYMETEC_KBL name columns in POS_NO 0 keep a blank first line
                        // instead of showing the display name. The lookup BukenSeteiDetailDic[0]
                        // throws if key 0 is absent, but the && skips it when COL_3_ID is not 0.
                        if (colDetail.COL_3_ID == 0 && colName == BukenSeteiDetailDic[0].HYOJIYO_RETSU_MEISHO)
                        {
                            if (colDetail.COL_2_ID == "UCHIWAKE_NM" || colDetail.COL_2_ID == "TEKIYO_NM" || colDetail.COL_2_ID == "MEISAI_NM")
                                return "\r\n" + colDetail.COL_HEADER_NM;
                        }
                    }

                    //特注対応（請求書概数見積対応）
                    //概数見積入力の場合は、仕様勘定詳細とそのほかの詳細がある。
                    //コメントがないのが「仕様勘定詳細」なので、そこにコメント追加。
                    //受け皿の数が増えた場合は元データを見直す必要がある。
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.PROMINENCE)
                    {
                        // For PROMINENCE, these six fields always get a blank first line, whatever
                        // their POS_NO.
                        if (colDetail.COL_2_ID == "IKATSUNEBIKIWARIHURI_FLG" || colDetail.COL_2_ID == "ZEIRITSU_KBN" || colDetail.COL_2_ID == "ZEIGAKU_KG"||colDetail.COL_2_ID == "MEISAI_NM" || colDetail.COL_2_ID == "TEKIYO_NM" || colDetail.COL_2_ID == "UCHIWAKE_NM")
                            return "\r\n" + colDetail.COL_HEADER_NM;
                    }

                    // Example: POS_NO 5 maps to the display name "A" and the header name is "B",
                    // so the result is "A\r\nB".
                    return colName + "\r\n" + colDetail.COL_HEADER_NM;
            }

            // Columns of any other detail type get an empty first line, so their header names sit
            // on the same second line as the two-line headers.
            return "\r\n" + colDetail.COL_HEADER_NM;
        }
    }
}
