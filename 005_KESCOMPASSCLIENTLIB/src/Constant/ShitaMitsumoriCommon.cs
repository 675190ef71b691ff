namespace K_ESCOMPASS_CLIENT_LIB.Constant
{
    /// <summary>
    /// 設計見積共通定数クラス
    /// </summary>
    public class ShitaMitsumoriCommon
    {
        #region 見積依頼シート

        /// <summary>
        /// 見積依頼シート名（見積依頼）
        /// </summary>
        public const string MITSUMORI_IRAI_SHEET_NM = "見積依頼";

        /// <summary>
        /// 見積依頼シートのセルの情報
        /// </summary>
        public enum MI_COL_SHEET_DATA
        {
            /// <summary>
            /// 作成日(J4)
            /// </summary>
            MI_COL_DAY = 5,
            /// <summary>
            /// 工事コード(J5)
            /// </summary>
            MI_COL_KOJI_NO = 5,
            /// <summary>
            /// 工事名称(J6)
            /// </summary>
            MI_COL_KOJI_NAME = 5,
            /// <summary>
            /// 工事場所(J7)
            /// </summary>
            MI_COL_KOJI_BASHO = 5,
            /// <summary>
            /// 物件コード(J8)
            /// </summary>
            MI_COL_BUKKEN_NO = 5,
            /// <summary>
            /// 見積名称(J9)
            /// </summary>
            MI_COL_BUKKEN_NAME = 5,
            /// <summary>
            /// 発注者(J10)
            /// </summary>
            MI_COL_HACCHUSHA = 5,
            /// <summary>
            /// 設計者(J11)
            /// </summary>
            MI_COL_SEKKEISHA = 5,
            /// <summary>
            /// 工事工種(J12)
            /// </summary>
            MI_COL_KOJI_KOSHU = 5,
            /// <summary>
            /// 工期(J13)
            /// </summary>
            MI_COL_KOKI = 5,
            /// <summary>
            /// 用途面積(J14)
            /// </summary>
            MI_COL_YOTO = 5,
            /// <summary>
            /// 構造(J15)
            /// </summary>
            MI_COL_KOZO = 5,
            /// <summary>
            /// 階層(J16)
            /// </summary>
            MI_COL_KAIKOSEI = 5,
            /// <summary>
            /// 敷地面積_㎡ m(J18)
            /// </summary>
            MI_COL_SHIKICHI_MS = 5,
            /// <summary>
            /// 敷地面積_坪 坪(L18)
            /// </summary>
            MI_COL_SHIKICHI_KB = 7,
            /// <summary>
            /// 建築面積_㎡ m(J19)
            /// </summary>
            MI_COL_KENCHIKU_MS = 5,
            /// <summary>
            /// 建築面積_坪 坪(L19)
            /// </summary>
            MI_COL_KENCHIKU_KB = 7,
            /// <summary>
            /// 延べ床面積_㎡ m(J20)
            /// </summary>
            MI_COL_NOBEYUKA_MS = 5,
            /// <summary>
            /// 延べ床面積_坪 坪(L20)
            /// </summary>
            MI_COL_NOBEYUKA_KB = 7,
            /// <summary>
            /// 見積担当者(J22)
            /// </summary>
            MI_COL_MI_TANTO = 5,
            /// <summary>
            /// 見積依頼(J23)
            /// </summary>
            MI_COL_MI_IRAI = 5,
             /// <summary>
            /// 備考(J24)
            /// </summary>
            MI_COL_BIKO = 5
        }

        /// <summary>
        /// 見積依頼シートのセルの情報
        /// </summary>
        public enum MI_ROW_SHEET_DATA
        {
            /// <summary>
            /// 作成日(J4)
            /// </summary>
            MI_ROW_DAY = 4,
            /// <summary>
            /// 工事コード(J5)
            /// </summary>
            MI_ROW_KOJI_NO = 5,
            /// <summary>
            /// 工事名称(J6)
            /// </summary>
            MI_ROW_KOJI_NAME = 6,
            /// <summary>
            /// 工事場所(J7)
            /// </summary>
            MI_ROW_KOJI_BASHO = 7,
            /// <summary>
            /// 物件コード(J8)
            /// </summary>
            MI_ROW_BUKKEN_NO = 8,
            /// <summary>
            /// 見積名称(J9)
            /// </summary>
            MI_ROW_BUKKEN_NAME = 9,
            /// <summary>
            /// 発注者(J10)
            /// </summary>
            MI_ROW_HACCHUSHA = 10,
            /// <summary>
            /// 設計者(J11)
            /// </summary>
            MI_ROW_SEKKEISHA = 11,
            /// <summary>
            /// 工事工種(J12)
            /// </summary>
            MI_ROW_KOJI_KOSHU = 12,
            /// <summary>
            /// 工期(J13)
            /// </summary>
            MI_ROW_KOKI = 13,
            /// <summary>
            /// 用途面積(J14)
            /// </summary>
            MI_ROW_YOTO = 14,
            /// <summary>
            /// 構造(J15)
            /// </summary>
            MI_ROW_KOZO = 15,
            /// <summary>
            /// 階層(J16)
            /// </summary>
            MI_ROW_KAIKOSEI = 16,
            /// <summary>
            /// 敷地面積_㎡ m(J18)
            /// </summary>
            MI_ROW_SHIKICHI_MS = 17,
            /// <summary>
            /// 敷地面積_坪 坪(L18)
            /// </summary>
            MI_ROW_SHIKICHI_KB = 17,
            /// <summary>
            /// 建築面積_㎡ m(J19)
            /// </summary>
            MI_ROW_KENCHIKU_MS = 18,
            /// <summary>
            /// 建築面積_坪 坪(L19)
            /// </summary>
            MI_ROW_KENCHIKU_KB = 18,
            /// <summary>
            /// 延べ床面積_㎡ m(J20)
            /// </summary>
            MI_ROW_NOBEYUKA_MS = 19,
            /// <summary>
            /// 延べ床面積_坪 坪(L20)
            /// </summary>
            MI_ROW_NOBEYUKA_KB = 19,
            /// <summary>
            /// 見積担当者(J22)
            /// </summary>
            MI_ROW_MI_TANTO = 21,
            /// <summary>
            /// 見積依頼(J23)
            /// </summary>
            MI_ROW_MI_IRAI = 22,
            /// <summary>
            /// 備考(J24)
            /// </summary>
            MI_ROW_BIKO = 23
        }
        #endregion

        #region 鑑シート

        /// <summary>
        ///  鑑シート（鑑_）
        /// </summary>
        public const string KAGAMI_SHEET_H_NM = "鑑_";

        /// <summary>
        /// 内訳明細書シート（内訳明細書_）
        /// </summary>
        public const string UCHIWAKEMEISAI_SHEET_H_NM = "内訳明細_";

        /// <summary>
        /// 鑑合計シート名（鑑_合計）
        /// </summary>
        public const string KAGAMI_GOUKEI_SHEET_NM = "鑑_合計";

        /// <summary>
        /// 鑑のA列
        /// </summary>
        public const int MEISAI_KAKUNO_S_ROW_NUM = 4;

        /// <summary>
        /// 鑑合計シートのセルの情報
        /// </summary>
        public enum KGGOUKEI_COL_SHEET_DATA
        {
            /// <summary>
            /// 経費名称(D3)
            /// </summary>
            KG_COL_KEIHI_NM = 3,
            /// <summary>
            /// 備考(G5)
            /// </summary>
            KG_COL_KEIHI_BIKO = 5,
            /// <summary>
            /// 合計(H7)
            /// </summary>
            KG_COL_GOUKEI = 7,
            /// <summary>
            /// 工種別(L8)
            /// </summary>
            KG_COL_KOSHU_S = 8,
        }

        /// <summary>
        /// 鑑合計シートのセルの情報
        /// </summary>
        public enum KGGOUKEI_ROW_SHEET_DATA
        {
            /// <summary>
            /// 工種別(L2)
            /// </summary>
            KG_ROW_KOSHU_NO = 2,
            /// <summary>
            /// 工種別(L3)
            /// </summary>
            KG_ROW_KOSHU_NM = 3,
            /// <summary>
            /// 工種別(L4)
            /// </summary>
            KG_ROW_KOSHU_KAISOU = 4,
            /// <summary>
            /// 工事費(H5)
            /// </summary>
            KG_ROW_UCWK_KEI_GOUKEI = 5,
            /// <summary>
            /// 工事別(L5)
            /// </summary>
            KG_ROW_UCWK_KEI_KOSHU = 5,
            /// <summary>
            /// 経費1_諸雑費(B6)
            /// </summary>
            KG_ROW_KEIHI1_NM = 6,
            /// <summary>
            /// 備考(G6)
            /// </summary>
            KG_ROW_KEIHI1_BIKO = 6,
            /// <summary>
            /// 合計(H6)
            /// </summary>
            KG_ROW_KEIHI1_GOUKEI = 6,
            /// <summary>
            /// 工種別(L6)
            /// </summary>
            KG_ROW_KEIHI1_KOSHU = 6,
            /// <summary>
            /// 経費2_運搬費(B7)
            /// </summary>
            KG_ROW_KEIHI2_NM = 7,
            /// <summary>
            /// 備考(G7)
            /// </summary>
            KG_ROW_KEIHI2_BIKO = 7,
            /// <summary>
            /// 合計(H7)
            /// </summary>
            KG_ROW_KEIHI2_GOUKEI = 7,
            /// <summary>
            /// 工種別(L7)
            /// </summary>
            KG_ROW_KEIHI2_KOSHU = 7,
            /// <summary>
            /// 経費3_とりつけ費(B8)
            /// </summary>
            KG_ROW_KEIHI3_NM = 8,
            /// <summary>
            /// 備考(G8)
            /// </summary>
            KG_ROW_KEIHI3_BIKO = 8,
            /// <summary>
            /// 合計(H8)
            /// </summary>
            KG_ROW_KEIHI3_GOUKEI = 8,
            /// <summary>
            /// 工種別(L8)
            /// </summary>
            KG_ROW_KEIHI3_KOSHU = 8,
            /// <summary>
            /// 経費4_工事追加項目(B9)
            /// </summary>
            KG_ROW_KEIHI4_NM = 9,
            /// <summary>
            /// 備考(G9)
            /// </summary>
            KG_ROW_KEIHI4_BIKO = 9,
            /// <summary>
            /// 合計(H9)
            /// </summary>
            KG_ROW_KEIHI4_GOUKEI = 9,
            /// <summary>
            /// 工種別(L9)
            /// </summary>
            KG_ROW_KEIHI4_KOSHU = 9,
            /// <summary>
            /// 経費5_その他(B10)
            /// </summary>
            KG_ROW_KEIHI5_NM = 10,
            /// <summary>
            /// 備考(G10)
            /// </summary>
            KG_ROW_KEIHI5_BIKO = 10,
            /// <summary>
            /// 合計(H10)
            /// </summary>
            KG_ROW_KEIHI5_GOUKEI = 10,
            /// <summary>
            /// 工種別(L10)
            /// </summary>
            KG_ROW_KEIHI5_KOSHU = 10,
            /// <summary>
            /// 見積単位計（経費計）(H11)
            /// </summary>
            KG_ROW_KEIHI_KEI_GOUKEI = 11,
            /// <summary>
            /// 見積単位計（経費計）(L11)
            /// </summary>
            KG_ROW_KEIHI_KEI_KOSHU = 11,
            /// <summary>
            /// 見積価格（合計）(H12)
            /// </summary>
            KG_ROW_MITSUMORI_KEI_GOUKEI = 12,
            /// <summary>
            /// 見積価格（合計）(L12)
            /// </summary>
            KG_ROW_MITSUMORI_KEI_KOSHU = 12,
            /// <summary>
            /// 工事費（ネット計(H13)
            /// </summary>
            KG_ROW_KOUJIHI_NET_GOUKEI = 13,
            /// <summary>
            /// 工事費（ネット計(L13)
            /// </summary>
            KG_ROW_KOUJIHI_NET_KOSHU = 13,
            /// <summary>
            /// ネット率(H14)
            /// </summary>
            KG_ROW_NET_RT_GOUKEI = 14,
            /// <summary>
            /// ネット率(L14)
            /// </summary>
            KG_ROW_NET_RT_KOSHU = 14,
            /// <summary>
            /// 法定福利費（合計）(H15)
            /// </summary>
            KG_ROW_HOUTEIFUKURI_GOUKEI = 15,
            /// <summary>
            /// 法定福利費（合計）(L15)
            /// </summary>
            KG_ROW_HOUTEIFUKURI_KOSHU = 15,
            /// <summary>
            /// 合計（法定福利費 B+C）(H16)
            /// </summary>
            KG_ROW_GOUKEI_B_C_GOUKEI = 16,
            /// <summary>
            /// 合計（法定福利費 B+C）(L16)
            /// </summary>
            KG_ROW_GOUKEI_B_C_KOSHU = 16,
            /// <summary>
            /// ロム経総額(H19)
            /// </summary>
            KG_ROW_ROMU_SOUGAKU_GOUKEI = 19,
            /// <summary>
            /// ロム経総額(L19)
            /// </summary>
            KG_ROW_ROMU_SOUGAKU_KOSHU = 19,
            /// <summary>
            /// 社会保険料（RT）(H20)
            /// </summary>
            KG_ROW_SHAKAIHOKEN_RT_GOUKEI = 20,
            /// <summary>
            /// 社会保険料（RT）(L20)
            /// </summary>
            KG_ROW_SHAKAIHOKEN_RT_KOSHU = 20,
            /// <summary>
            /// 法定福利費（合計）(H21)
            /// </summary>
            KG_ROW_HOUTEIFUKURI_E_F_GOUKEI = 21,
            /// <summary>
            /// 法定福利費（合計）(L21)
            /// </summary>
            KG_ROW_HOUTEIFUKURI_E_F_KOSHU = 21,
            /// <summary>
            /// 見積条件(合計)_1(B24)
            /// </summary>
            KG_ROW_MITSUJOKEN1 = 24,
            /// <summary>
            /// 見積条件(合計)_2(B25)
            /// </summary>
            KG_ROW_MITSUJOKEN2 = 25,
            /// <summary>
            /// 見積条件(合計)_3(B26)
            /// </summary>
            KG_ROW_MITSUJOKEN3 = 26,
            /// <summary>
            /// 見積条件(合計)_4(B27)
            /// </summary>
            KG_ROW_MITSUJOKEN4 = 27,
            /// <summary>
            /// 見積条件(合計)_5(B28)
            /// </summary>
            KG_ROW_MITSUJOKEN5 = 28,
            /// <summary>
            /// 見積条件(合計)_6(B29)
            /// </summary>
            KG_ROW_MITSUJOKEN6 = 29,
            /// <summary>
            /// 労務経費(B31)
            /// </summary>
            KG_ROW_ROMUKONKYO1 = 31,
            /// <summary>
            /// 労務経費(B32)
            /// </summary>
            KG_ROW_ROMUKONKYO2 = 32,
            /// <summary>
            /// 労務経費(B33)
            /// </summary>
            KG_ROW_ROMUKONKYO3 = 33,
            /// <summary>
            /// 労務経費(B34)
            /// </summary>
            KG_ROW_ROMUKONKYO4 = 34,
            /// <summary>
            /// 労務経費(B35)
            /// </summary>
            KG_ROW_ROMUKONKYO5 = 35,
            /// <summary>
            /// 労務経費(B36)
            /// </summary>
            KG_ROW_ROMUKONKYO6 = 36,
            /// <summary>
            /// 労務経費(B37)
            /// </summary>
            KG_ROW_ROMUKONKYO7 = 37,
            /// <summary>
            /// 見積条件(B15)
            /// </summary>
            KG_ROW_MITSUJOKEN1_IPAN = 15,
            /// <summary>
            /// 見積条件(B16)
            /// </summary>
            KG_ROW_MITSUJOKEN2_IPAN = 16,
            /// <summary>
            /// 見積条件(B17)
            /// </summary>
            KG_ROW_MITSUJOKEN3_IPAN = 17,
            /// <summary>
            /// 見積条件(B18)
            /// </summary>
            KG_ROW_MITSUJOKEN4_IPAN = 18,
            /// <summary>
            /// 見積条件(B19)
            /// </summary>
            KG_ROW_MITSUJOKEN5_IPAN = 19,
            /// <summary>
            /// 見積条件(B20)
            /// </summary>
            KG_ROW_MITSUJOKEN6_IPAN = 20,
            /// <summary>
            /// 見積条件(B21)
            /// </summary>
            KG_ROW_MITSUJOKEN7_IPAN = 21,
            /// <summary>
            /// 見積条件(B22)
            /// </summary>
            KG_ROW_MITSUJOKEN8_IPAN = 22,
            /// <summary>
            /// 見積条件(B23)
            /// </summary>
            KG_ROW_MITSUJOKEN9_IPAN = 23,
            /// <summary>
            /// 見積条件(B24)
            /// </summary>
            KG_ROW_MITSUJOKEN10_IPAN = 24,
        }

        /// <summary>
        /// 鑑シートのセルの情報
        /// </summary>
        public enum KG_COL_SHEET_DATA
        {
            /// <summary>
            /// 鑑工事名(C3)
            /// </summary>
            KG_COL_UCWK_KAISO_NM = 2,
            /// <summary>
            /// 鑑工事費(E3)
            /// </summary>
            KG_COL_UCWK_KG_TOTAL = 5,
            /// <summary>
            /// 物件コード(M3)
            /// </summary>
            KG_COL_BUKKEN_NO = 13,
            /// <summary>
            /// 工種コード(N3)
            /// </summary>
            KG_COL_UCWK_NO = 14,
            /// <summary>
            /// 工種コード(N3)
            /// </summary>
            KG_COL_KAMOKU_FLG = 14,
            /// <summary>
            /// 諸雑費(E3)
            /// </summary>
            KG_COL_SYOKEIHI = 5,
            /// <summary>
            /// 運搬費(E3)
            /// </summary>
            KG_COL_UNPANHI = 5,
            /// <summary>
            /// とりつけ費(E3)
            /// </summary>
            KG_COL_TORITSUKEHI = 5,
            /// <summary>
            /// 経費1_NM(C7)
            /// </summary>
            KG_COL_KEHI_1_NM = 3,
            /// <summary>
            /// 経費1_金額(E7)
            /// </summary>
            KG_COL_KEHI_1_KG = 5,
            /// <summary>
            /// 経費2_NM(C8)
            /// </summary>
            KG_COL_KEHI_2_NM = 3,
            /// <summary>
            /// 経費2_金額(E8)
            /// </summary>
            KG_COL_KEHI_2_KG = 5,
            /// <summary>
            /// 見積単位計（経費計）(E9)
            /// </summary>
            KG_COL_KEHI_KG_TOTAL = 5,
            /// <summary>
            /// 見積価格（合計）(E10)
            /// </summary>
            KG_COL_MTMR_KG_TOTAL = 5,
            /// <summary>
            /// 設計価格（合計）(E11)
            /// </summary>
            KG_COL_KIBO_KG = 5,
            /// <summary>
            /// 見積条件（合計）_1(E12)
            /// </summary>
            KG_COL_MTMR_JK_1 = 5,
            /// <summary>
            /// 見積条件（合計）_2(E13)
            /// </summary>
            KG_COL_MTMR_JK_2 = 5,
            /// <summary>
            /// 見積条件（合計）_3(E14)
            /// </summary>
            KG_COL_MTMR_JK_3 = 5,
            /// <summary>
            /// 見積条件（合計）_4(H23)
            /// </summary>
            KG_COL_MTMR_JK_4 = 5,
            /// <summary>
            /// 見積条件（合計）_5(H24)
            /// </summary>
            KG_COL_MTMR_JK_5 = 5,
            /// <summary>
            /// 諸雑費(西)_NM(C19)
            /// </summary>
            KG_COL_SHOKEIHI_NM = 3,
            /// <summary>
            /// 運搬費(西)_NM(C20)
            /// </summary>
            KG_COL_UNPANHI_NM = 3,
            /// <summary>
            /// とりつけ費(西)_NM(C21)
            /// </summary>
            KG_COL_TORITSUKEHI_NM = 3,
            /// <summary>
            /// 法定福利費(E+F)(I26)
            /// </summary>
            KG_COL_HOTEI_FUKURIHI_ELLEZA = 5,
            /// <summary>
            /// 経費_NM(西)(C28-31)
            /// </summary>
            KG_COL_KEHI_NM_ELLEZA = 3,
            /// <summary>
            /// 経費_金額(西)(I28-31)
            /// </summary>
            KG_COL_KEHI_KG_ELLEZA = 5,
            /// <summary>
            ///見積条件(B33-41)
            /// </summary>
            KG_COL_MTMR_JK_ELLEZA = 2,
            /// <summary>
            /// 合計（法定福利費 B+C）(I34)
            /// </summary>
            KG_COL_GOUKEI_B_C_ELLEZA = 5,
            /// <summary>
            /// ロム経総額(I36)
            /// </summary>
            KG_COL_ROMUHISOGAKU_ELLEZA = 5,
            /// <summary>
            /// 社会保険料(RT)(I37)
            /// </summary>
            KG_COL_SHAKAIHOKEN_RT_ELLEZA = 5,
            /// <summary>
            /// 法定福利費(E+F)(I38)
            /// </summary>
            KG_COL_HOUTEIFUKURI_E_F_ELLEZA = 5,
            /// <summary>
            /// 労務経費(B41-47)
            /// </summary>
            KG_COL_ROMUKONKYO_ELLEZA = 2,
        }

        /// <summary>
        /// 鑑シートのセルの情報（行）
        /// </summary>
        public enum KG_ROW_SHEET_DATA
        {
            /// <summary>
            /// 鑑工事名
            /// </summary>
            KG_ROW_UCWK_KAISO_NM = 2,
            /// <summary>
            /// 鑑工事費
            /// </summary>
            KG_ROW_UCWK_KG_TOTAL = 3,
            /// <summary>
            /// 物件コード
            /// </summary>
            KG_ROW_BUKKEN_NO = 3,
            /// <summary>
            /// 工種コード
            /// </summary>
            KG_ROW_UCWK_NO = 3,
            /// <summary>
            /// 科目フラグ
            /// </summary>
            KG_ROW_KAMOKU_FLG = 0,
            /// <summary>
            /// 諸雑費
            /// </summary>
            KG_ROW_SYOKEIHI = 4,
            /// <summary>
            /// 運搬費
            /// </summary>
            KG_ROW_UNPANHI = 5,
            /// <summary>
            /// とりつけ費
            /// </summary>
            KG_ROW_TORITSUKEHI = 6,
            /// <summary>
            /// 経費1_NM
            /// </summary>
            KG_ROW_KEHI_1_NM = 7,
            /// <summary>
            /// 経費1_金額
            /// </summary>
            KG_ROW_KEHI_1_KG = 7,
            /// <summary>
            /// 経費2_NM
            /// </summary>
            KG_ROW_KEHI_2_NM = 8,
            /// <summary>
            /// 経費2_金額
            /// </summary>
            KG_ROW_KEHI_2_KG = 8,
            /// <summary>
            /// 見積単位計（経費計）
            /// </summary>
            KG_ROW_KEHI_KG_TOTAL = 9,
            /// <summary>
            /// 見積価格（合計）
            /// </summary>
            KG_ROW_MTMR_KG_TOTAL = 10,
            /// <summary>
            /// 設計価格（合計）
            /// </summary>
            KG_ROW_KIBO_KG = 11,
            /// <summary>
            /// 見積条件（合計）_1
            /// </summary>
            KG_ROW_MTMR_JK_1 = 12,
            /// <summary>
            /// 見積条件（合計）_2
            /// </summary>
            KG_ROW_MTMR_JK_2 = 13,
            /// <summary>
            /// 見積条件（合計）_3
            /// </summary>
            KG_ROW_MTMR_JK_3 = 14,
            /// <summary>
            /// 見積条件（合計）_4
            /// </summary>
            KG_ROW_MTMR_JK_4 = 15,
            /// <summary>
            /// 見積条件（合計）_5
            /// </summary>
            KG_ROW_MTMR_JK_5 = 16,
            /// <summary>
            /// 見積条件（合計）_6
            /// </summary>
            KG_ROW_MTMR_JK_6 = 17,
            /// <summary>
            /// 見積条件（合計）_7
            /// </summary>
            KG_ROW_MTMR_JK_7 = 18,
            /// <summary>
            /// 見積条件（合計）_8
            /// </summary>
            KG_ROW_MTMR_JK_8 = 19,
            /// <summary>
            /// 見積条件（合計）_9
            /// </summary>
            KG_ROW_MTMR_JK_9 = 20,
            /// <summary>
            /// 見積条件（合計）_10
            /// </summary>
            KG_ROW_MTMR_JK_10 = 21,
            /// <summary>
            /// 法定福利費(西)
            /// </summary>
            KG_ROW_HOTEI_FUKURIHI_ELLEZA = 13,
            /// <summary>
            /// 経費1(西)
            /// </summary>
            KG_ROW_KEHI_1_ELLEZA = 5,
            /// <summary>
            /// 経費2(西)
            /// </summary>
            KG_ROW_KEHI_2_ELLEZA = 6,
            /// <summary>
            /// 経費3(西)
            /// </summary>
            KG_ROW_KEHI_3_ELLEZA = 7,
            /// <summary>
            /// 経費4(西)
            /// </summary>
            KG_ROW_KEHI_4_ELLEZA = 8,
            /// <summary>
            /// 見積条件1(西)
            /// </summary>
            KG_ROW_MTMR_JK_1_ELLEZA = 22,
            /// <summary>
            /// 見積条件2(西)
            /// </summary>
            KG_ROW_MTMR_JK_2_ELLEZA = 23,
            /// <summary>
            /// 見積条件3(西)
            /// </summary>
            KG_ROW_MTMR_JK_3_ELLEZA = 24,
            /// <summary>
            /// 見積条件4(西)
            /// </summary>
            KG_ROW_MTMR_JK_4_ELLEZA = 25,
            /// <summary>
            /// 見積条件5(西)
            /// </summary>
            KG_ROW_MTMR_JK_5_ELLEZA = 26,
            /// <summary>
            /// 合計（法定福利費 B+C）(西)
            /// </summary>
            KG_ROW_GOUKEI_B_C_ELLEZA = 14,
            /// <summary>
            /// ロム経総額(西)
            /// </summary>
            KG_ROW_ROMUHISOGAKU_ELLEZA = 17,
            /// <summary>
            /// 社会保険料(RT)(西)
            /// </summary>
            KG_ROW_SHAKAIHOKEN_RT_ELLEZA = 18,
            /// <summary>
            /// 法定福利費(E+F)(西)
            /// </summary>
            KG_ROW_HOUTEIFUKURI_E_F_ELLEZA = 19,
            /// <summary>
            /// 見積条件6(西)
            /// </summary>
            KG_ROW_MTMR_JK_6_ELLEZA = 27,
            /// <summary>
            /// 労務経費1(西)
            /// </summary>
            KG_ROW_ROMUKONKYO1_ELLEZA = 29,
            /// <summary>
            /// 労務経費2(西)
            /// </summary>
            KG_ROW_ROMUKONKYO2_ELLEZA = 30,
            /// <summary>
            /// 労務経費3(西)
            /// </summary>
            KG_ROW_ROMUKONKYO3_ELLEZA = 31,
            /// <summary>
            /// 労務経費4(西)
            /// </summary>
            KG_ROW_ROMUKONKYO4_ELLEZA = 32,
            /// <summary>
            /// 労務経費5(西)
            /// </summary>
            KG_ROW_ROMUKONKYO5_ELLEZA = 33,
            /// <summary>
            /// 労務経費6(西)
            /// </summary>
            KG_ROW_ROMUKONKYO6_ELLEZA = 34,
            /// <summary>
            /// 労務経費7(西)
            /// </summary>
            KG_ROW_ROMUKONKYO7_ELLEZA = 35,
        }
        #endregion

        #region 内訳明細シート

        /// <summary>
        /// 内訳明細シートの明細行の列情報
        /// </summary>
        public enum UM_COL_RECORD
        {
            /// <summary>
            /// NO
            /// </summary>
            UM_COL_NO = 0,
            /// <summary>
            /// 部位
            /// </summary>
            UM_COL_BUI = 1,
            /// <summary>
            /// 名称
            /// </summary>
            UM_COL_MEISHO = 2,
            /// <summary>
            /// 規格
            /// </summary>
            UM_COL_KIKAKU = 3,
            /// <summary>
            /// 数量
            /// </summary>
            UM_COL_SURYO = 4,
            /// <summary>
            /// 単位
            /// </summary>
            UM_COL_TANI = 5,
            /// <summary>
            /// 単価
            /// </summary>
            UM_COL_TANKA = 6,
            /// <summary>
            /// 金額
            /// </summary>
            UM_COL_KG = 7,
            /// <summary>
            /// 備考
            /// </summary>
            UM_COL_BIKO = 8,
            /// <summary>
            /// コメント
            /// </summary>
            UM_COL_COMMENT = 9,
            /// <summary>
            /// 明細番号
            /// </summary>
            UM_COL_MEISAI_NO = 10,
        }

        /// <summary>
        /// 内訳明細シートのセルの情報（列）
        /// </summary>
        public enum UM_COL_SHEET_DATA
        {
            /// <summary>
            /// 物件コード
            /// </summary>
            UM_COL_BUKKEN_NO = 10,
            /// <summary>
            /// 工種コード
            /// </summary>
            UM_COL_UCWK_NO = 11,
            /// <summary>
            /// 工事名
            /// </summary>
            UM_COL_UCWK_KAISO_NM = 2,
            /// <summary>
            /// 工事費
            /// </summary>
            UM_COL_UCWK_KG_TOTAL = 7,
            /// <summary>
            /// 工事名称
            /// </summary>
            UM_COL_UCWK_KOJI_NM = 0,
        }

        /// <summary>
        /// 内訳明細シートのセルの情報（行）
        /// </summary>
        public enum UM_ROW_SHEET_DATA
        {
            /// <summary>
            /// 物件コード
            /// </summary>
            UM_ROW_BUKKEN_NO = 3,
            /// <summary>
            /// 工種コード
            /// </summary>
            UM_ROW_UCWK_NO = 3,
            /// <summary>
            /// 工事名
            /// </summary>
            UM_ROW_UCWK_KAISO_NM = 3,
            /// <summary>
            /// 工事費
            /// </summary>
            UM_ROW_UCWK_KG_TOTAL = 1,
        }
        #endregion
    }
}
