
namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// 物件情報更新画面用クラス
    /// partial : UI部分
    /// </summary>
    public partial class C030_010_BukenUpdate : IG_CLIENT_CUSTOM.KXamRibbonWindow {

        /// <summary>
        /// Holds a SpreadGrid cell range kept between events. It is private, so only this class's
        /// partial parts can read or change it.
        /// </summary>
        private GrapeCity.Windows.SpreadGrid.CellRange curCr;
        /// <summary>
        /// Project-info record for the project-code check. Being private, it stays within this
        /// class and is never set from outside.
        /// </summary>
        private K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtBukenInf pjBukenCdCheck;
        /// <summary>
        /// Public, so code outside this assembly can read or set this flag directly. Every other
        /// field here is internal or private.
        /// </summary>
        public bool pjCopyFlg;

        #region 画面項目

        #region 物件情報1

        //他支店所見許可ユーザー

        //特殊要因

        //決定経過

        //見積担当

        #region 業態系項目
        #endregion
        #endregion

        #region 物件情報2




        #endregion

        #region 備考情報
        //備考
        #endregion

        #region 分析情報
        #endregion

        #region 原単位
        #endregion

        #region 物件情報Fujita
        //物件情報


        //建物用途(主版)

        //建物用途(副版)

        //工事種類

        //責任者担当者

        //所見コメント

        //他支店所見許可ユーザー

        //敷地面積グループ

        //就業者数グループ

        //構造グループ


        //杭工事グループ

        //山留工事グループ

        //その他グループ

        //仕上げグループ

        #endregion

        #region ボタン

        #endregion
        #endregion
    }
}
