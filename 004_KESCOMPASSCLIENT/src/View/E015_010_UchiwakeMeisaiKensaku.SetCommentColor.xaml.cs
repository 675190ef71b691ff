/*
 * Clears COMMENT_COLOR on the twelve UdtCommentColor objects bound as DataContext to fusen1Color
 * through fusen12Color, refills them in order from commentColorList, then sets JokenChangeFlg.
 */
using System.Threading.Tasks;
using System.Windows;
using K_COLLECTION_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System;
using System.Collections.Generic;
using SYMETEC_CLIENT_CUSTOM;
using Infragistics.Windows.Controls;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        #region 備考欄色付け

        /// <summary>
        /// 備考欄の色付けのチェックを更新
        /// </summary>
        private void setCommentColor()
        {
            // Each control's DataContext must be a non-null UdtCommentColor, because both the cast
            // and the later COMMENT_COLOR assignment depend on it.
            UdtCommentColor fusen1 = (UdtCommentColor)this.fusen1Color.DataContext;
            UdtCommentColor fusen2 = (UdtCommentColor)this.fusen2Color.DataContext;
            UdtCommentColor fusen3 = (UdtCommentColor)this.fusen3Color.DataContext;
            UdtCommentColor fusen4 = (UdtCommentColor)this.fusen4Color.DataContext;
            UdtCommentColor fusen5 = (UdtCommentColor)this.fusen5Color.DataContext;
            UdtCommentColor fusen6 = (UdtCommentColor)this.fusen6Color.DataContext;
            UdtCommentColor fusen7 = (UdtCommentColor)this.fusen7Color.DataContext;
            UdtCommentColor fusen8 = (UdtCommentColor)this.fusen8Color.DataContext;
            UdtCommentColor fusen9 = (UdtCommentColor)this.fusen9Color.DataContext;
            UdtCommentColor fusen10 = (UdtCommentColor)this.fusen10Color.DataContext;
            UdtCommentColor fusen11 = (UdtCommentColor)this.fusen11Color.DataContext;
            UdtCommentColor fusen12 = (UdtCommentColor)this.fusen12Color.DataContext;

            // The list order decides which control gets which entry: index 0 is fusen1 and index
            // 11 is fusen12.
            List<UdtCommentColor> colorlist = new List<UdtCommentColor>
            {
                fusen1,
                fusen2,
                fusen3,
                fusen4,
                fusen5,
                fusen6,
                fusen7,
                fusen8,
                fusen9,
                fusen10,
                fusen11,
                fusen12
            };
            // Clearing every color first means controls past the end of commentColorList keep no
            // earlier color.
            foreach (var fusen in colorlist)
            {
                fusen.COMMENT_COLOR = null;
            }
            // 色を当てはめる
            int dgfLineColorCount = this.commentColorList.Count();

            // commentColorList must hold at most twelve entries to fit colorlist. For example,
            // with three entries, fusen1 to fusen3 get colors and fusen4 to fusen12 stay null.
            for (int i = 0; i < dgfLineColorCount; i++)
            {
                colorlist[i].COMMENT_COLOR = this.commentColorList.ElementAt(i).COMMENT_COLOR;
            }
            // Set on every call, even when commentColorList is empty and all twelve colors end up
            // null.
            JokenChangeFlg = true;
        }
        #endregion

        #region 世代管理明細マスターデータを取得する
        #endregion

    }
}
