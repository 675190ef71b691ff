/*
 * Prepares parts of a COMPASS file import. It writes four estimate-condition detail rows into the
 * import data from the header work record, converts the unit text on each detail work row to
 * half-width, and finds a unit master entry from unit text. The unit lookup uses ConvHankakuNum so
 * that unit text written with full-width digits can be matched by code. getBukenSeteiDetail reads
 * torikomiSetei and compassWorkHD, and the other methods read compassWorkDT and mstTani, so those
 * fields must be filled before the calls.
 */
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Microsoft.SqlServer.Server;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// COMPASSファイルインポートクラス
    /// </summary>
    public partial class D060_CompassFileImport : ID000_FileImporter
    {
        /// <summary>
        /// 物件基本情報の見積条件情報を設定する
        /// </summary>
        /// <param name="importData"></param>
        private void getBukenSeteiDetail(WsImportData importData)
        {
            // One row is built for each price slot from 1 to 4. Each row pairs the TankaN setting
            // of the import target with NEBIKI_N and TOTAL_MOKUHYO_KG_N from the header, under the
            // same BUKEN_NO and update code "U".
            IList<UdtIOBukenSeteiDetail> sList = new List<UdtIOBukenSeteiDetail>();
            UdtIOBukenSeteiDetail s1 = new UdtIOBukenSeteiDetail();
            s1.UPDATE_CD = "U";
            s1.BUKEN_NO = this.torikomiSetei.BUKEN_NO;
            s1.MOTO_TEI_KBN = importData.CompassTorikomisaki.Tanka1;
            s1.NEBIKI_KG = compassWorkHD.NEBIKI_1;
            s1.MOKUHYO_KG = compassWorkHD.TOTAL_MOKUHYO_KG_1;
            sList.Add(s1);

            UdtIOBukenSeteiDetail s2 = new UdtIOBukenSeteiDetail();
            s2.UPDATE_CD = "U";
            s2.BUKEN_NO = this.torikomiSetei.BUKEN_NO;
            s2.MOTO_TEI_KBN = importData.CompassTorikomisaki.Tanka2;
            s2.NEBIKI_KG = compassWorkHD.NEBIKI_2;
            s2.MOKUHYO_KG = compassWorkHD.TOTAL_MOKUHYO_KG_2;
            sList.Add(s2);

            UdtIOBukenSeteiDetail s3 = new UdtIOBukenSeteiDetail();
            s3.UPDATE_CD = "U";
            s3.BUKEN_NO = this.torikomiSetei.BUKEN_NO;
            s3.MOTO_TEI_KBN = importData.CompassTorikomisaki.Tanka3;
            s3.NEBIKI_KG = compassWorkHD.NEBIKI_3;
            s3.MOKUHYO_KG = compassWorkHD.TOTAL_MOKUHYO_KG_3;
            sList.Add(s3);

            UdtIOBukenSeteiDetail s4 = new UdtIOBukenSeteiDetail();
            s4.UPDATE_CD = "U";
            s4.BUKEN_NO = this.torikomiSetei.BUKEN_NO;
            s4.MOTO_TEI_KBN = importData.CompassTorikomisaki.Tanka4;
            s4.NEBIKI_KG = compassWorkHD.NEBIKI_4;
            s4.MOKUHYO_KG = compassWorkHD.TOTAL_MOKUHYO_KG_4;
            sList.Add(s4);

            // The list replaces whatever importData held before rather than being appended, so
            // after a call it holds exactly these four rows.
            importData.CompassBukenSeteiDetail = sList;
        }

        #region 半角区分

        /// <summary>
        /// 半角区分
        /// </summary>
        private void setTaniNarrowConvert()
        {

            // Rows are changed in place. The loop runs over an array copy of the sequence, and all
            // four TANI fields are converted for every row.
            var dtList = compassWorkDT.Select(item => item).ToArray();
            foreach (var CompassFileWorkDtDate in dtList)
            {

                // VbStrConv.Narrow turns full-width characters into half-width ones, so later name
                // lookups compare half-width text.
                CompassFileWorkDtDate.TANI_1 = Strings.StrConv(CompassFileWorkDtDate.TANI_1, VbStrConv.Narrow);
                CompassFileWorkDtDate.TANI_2 = Strings.StrConv(CompassFileWorkDtDate.TANI_2, VbStrConv.Narrow);
                CompassFileWorkDtDate.TANI_3 = Strings.StrConv(CompassFileWorkDtDate.TANI_3, VbStrConv.Narrow);
                CompassFileWorkDtDate.TANI_4 = Strings.StrConv(CompassFileWorkDtDate.TANI_4, VbStrConv.Narrow);
            }
        }

        /// <summary>
        /// 単位情報から名称を検索。存在しない場合、nullを返す
        /// </summary>
        /// <param name="tName"></param>
        /// <returns></returns>
        private UdtMstTani GetTaniByName(string tName)
        {
            var keyCode = default(string);
            var keyName = default(string);
            // A null name leaves both keys null, and the method returns null.
            if (tName != null)
            {
                keyName = tName;
                int num = 0;
                // Text that parses as an integer after its full-width digits are converted is
                // treated as a unit code. For example, "１２" becomes "12", then the number 12, and
                // is then formatted with the custom format into the code that is compared with
                // TANI_CD.
                if (int.TryParse(this.ConvHankakuNum(keyName), out num))
                {
                    keyCode = num.ToString(Z006_LanranorCustomCommon.LANRANOR_SHORYAKUCHI_TANI_CD_OPCD6);
                }
            }

            // A code key takes priority. When the code matches nothing the result is null, and the
            // name is not tried. DefaultIfEmpty().First() yields the default value instead of
            // throwing when nothing matches.
            return (keyCode != null) ? this.mstTani.Where(A => A.TANI_CD == keyCode).DefaultIfEmpty().First() : (keyName != null) ? this.mstTani.Where(A => A.TANI_NM == keyName).DefaultIfEmpty().First() : null;
        }

        /// <summary>
        /// 全角数字を半角数字に変換する
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private string ConvHankakuNum(string val)
        {
            if (val == null)
            {
                return null;
            }

            // The result is built one character at a time, so it keeps the length of the input.
            StringBuilder sb = new StringBuilder();
            for (var i = 0; i < val.Length; i++)
            {
                string element = val.Substring(i, 1);
                string rtnstr = null;
                switch (element)
                {
                    case "０":
                        rtnstr = 0.ToString();
                        break;
                    case "１":
                        rtnstr = 1.ToString();
                        break;
                    case "２":
                        rtnstr = 2.ToString();
                        break;
                    case "３":
                        rtnstr = 3.ToString();
                        break;
                    case "４":
                        rtnstr = 4.ToString();
                        break;
                    case "５":
                        rtnstr = 5.ToString();
                        break;
                    case "６":
                        rtnstr = 6.ToString();
                        break;
                    case "７":
                        rtnstr = 7.ToString();
                        break;
                    case "８":
                        rtnstr = 8.ToString();
                        break;
                    case "９":
                        rtnstr = 9.ToString();
                        break;
                    // Any character other than a full-width digit, including a half-width digit,
                    // is copied unchanged. For example, "Ａ１" becomes "Ａ1".
                    default:
                        rtnstr = element;
                        break;
                }
                sb.Append(rtnstr);
            }
            return sb.ToString();
        }
        #endregion

        #region kaiso

        /// <summary>
        /// コンパスファイル取込-親回路の子区分を判別用

        /// </summary>
        #region define

        /// <summary>親明細区分配列</summary>
        private static string[] NYURYOKU_ZOKUSEI_OYA_MEISAI = new string[] { "*", "-", "+", "E", "D" };


        #endregion

        #endregion


    }
}
