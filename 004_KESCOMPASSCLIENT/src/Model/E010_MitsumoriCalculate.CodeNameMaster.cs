/*
 * Keeps code and name pairs on estimate rows in step: shumoku, kamoku, saimoku, unit, yoto and
 * seko codes are resolved from entered names or numbers, names are filled back from codes through
 * lookup helpers and BukenInitData lists, and unit codes and amount-exclusion values are copied
 * onto linked rows. Kamoku and saimoku methods take either UdtIOUchiwakeInf or UdtIOMeisaiInf and
 * reach fields by property name through reflection, and a meisai row takes its shumoku from
 * OyaUchiwakeKihon. Before most writes the object is put on the ignore list. The app's OptionCode
 * selects padding (Z002 right-pads with spaces, others left-pad with zeros) and changes unit
 * handling under Z006.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System;
using System.Data;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Net.Http;
using K_ESCOMPASS_COMMON_LIB;
using System.Reflection;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        #region 同行複写対応
        /// <summary>
        /// 同行編集用の内訳フィールドデータオブジェクトへ値を連動して設定
        /// </summary>
        /// <param name="udtDetail"></param>
        private void rendoUchiwakeValToForTani(UdtIOUchiwakeDetail udtDetail)
        {

            //対象データを取得
            var udtWkUchiwakeDetailList = UchiwakeCalc.UchiwakeDetailList.Where(A => A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO &&
                            A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO && A.UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN).ToList();
            // The matching rows share UCHIWAKE_NO and KARI_UCHIWAKE_NO with udtDetail and have
            // UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN equal to udtDetail's MOTO_TEI_KBN. ToList
            // materializes the query, so the loop walks a fixed set of rows while their TANI_CD is
            // overwritten. An empty set leaves everything unchanged.
            foreach (UdtIOUchiwakeDetail udtWk in udtWkUchiwakeDetailList)
            {
                // 処理除外対象に追加
                if (udtWk.TANI_CD != udtDetail.TANI_CD)
                {
                    // Only rows whose TANI_CD actually changes go on ignoreObjectList. Rows that
                    // already hold the same code, including udtDetail itself if it matches the
                    // filter, get the same value without being listed.
                    ignoreObjectList.Add(udtWk);
                }

                // 値を設定
                udtWk.TANI_CD = udtDetail.TANI_CD;

            }

        }

        /// <summary>
        /// 同行編集用の明細フィールドデータオブジェクトへ値を連動して設定
        /// </summary>
        /// <param name="udtDetail"></param>
        private void rendoMeisaiValToForTani(UdtIOMeisaiDetail udtDetail)
        {

            //対象データを取得
            var udtWkMeisaiDetailList = MeisaiCalc.MeisaiDetailList.Where(A => A.MEISAI_NO == udtDetail.MEISAI_NO &&
                            A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO && A.MEISAI_TANI_RENDO_MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN).ToList();
            // This is the same linking as for uchiwake details, keyed on MEISAI_NO, KARI_MEISAI_NO
            // and MEISAI_TANI_RENDO_MOTO_TEI_KBN against udtDetail's MOTO_TEI_KBN.
            foreach (UdtIOMeisaiDetail udtWk in udtWkMeisaiDetailList)
            {
                // 処理除外対象に追加
                if (udtWk.TANI_CD != udtDetail.TANI_CD)
                {
                    // A row is listed only when its unit code differs from the source's.
                    ignoreObjectList.Add(udtWk);
                }

                // 値を設定
                udtWk.TANI_CD = udtDetail.TANI_CD;

            }

        }
        /// <summary>
        /// 金額対象外の値を下の行へ連動して設定
        /// </summary>
        /// <param name="no"></param>
        /// <param name="mototeiKbn"></param>
        /// <param name="udtDetail"></param>
        private void setTaishoGaiKG_value(long no, int mototeiKbn, UdtIOMeisaiDetail udtDetail)
        {
            // Only MATERIAL and LABOR rows propagate; any other mototeiKbn, or a null udtDetail,
            // changes nothing. The target is always the LABOR row of the same no, fetched from
            // Panel.DataControl, so a MATERIAL entry is pushed down onto its LABOR row.
            if (mototeiKbn == (int)ClientConstant.MOTO_TEI_KBN.MATERIAL || mototeiKbn == (int)ClientConstant.MOTO_TEI_KBN.LABOR)
            {
                if (udtDetail != null)
                {

                    // 下の行に対象外入力されているデータは
                    var udtDetail2 = Panel.DataControl.GetMeisaiDetail(no, (int)ClientConstant.MOTO_TEI_KBN.LABOR);

                    // There are three cases. A non-empty name with a code copies code, name and
                    // coefficient. A name that is not blank but has no code copies name and
                    // coefficient and keeps the target's code. An empty or whitespace-only name
                    // clears all three. A whitespace-only name with a non-null code still takes
                    // the first branch, because only IsNullOrEmpty is checked there.
                    if (!string.IsNullOrEmpty(udtDetail.KINGAKU_TAISHOGAI_NM) && udtDetail.KINGAKU_TAISHOGAI_CD != null)
                    {
                        udtDetail2.KINGAKU_TAISHOGAI_CD = udtDetail.KINGAKU_TAISHOGAI_CD;
                        udtDetail2.KINGAKU_TAISHOGAI_NM = udtDetail.KINGAKU_TAISHOGAI_NM;
                        udtDetail2.KINGAKU_TAISHOGAI_BUGAKARI_KEISU = udtDetail.KINGAKU_TAISHOGAI_BUGAKARI_KEISU;
                    }
                    else if (!string.IsNullOrEmpty(udtDetail.KINGAKU_TAISHOGAI_NM) && !string.IsNullOrWhiteSpace(udtDetail.KINGAKU_TAISHOGAI_NM))
                    {
                        udtDetail2.KINGAKU_TAISHOGAI_NM = udtDetail.KINGAKU_TAISHOGAI_NM;
                        udtDetail2.KINGAKU_TAISHOGAI_BUGAKARI_KEISU = udtDetail.KINGAKU_TAISHOGAI_BUGAKARI_KEISU;
                    }
                    else
                    {
                        udtDetail2.KINGAKU_TAISHOGAI_CD = null;
                        udtDetail2.KINGAKU_TAISHOGAI_NM = null;
                        udtDetail2.KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
                    }
                    // 配下データでレコードデータ作成済みの場合、Uを設定する。
                    if (udtDetail2.UPDATE_CD != "I")
                    {
                        // A target still marked "I" keeps that mark; any other value, including
                        // null, becomes "U".
                        udtDetail2.UPDATE_CD = "U";
                    }
                }
            }


            // For LABOR rows, the same three-way copy and update mark are applied to the LABOR row
            // fetched for no.
            if (mototeiKbn == (int)ClientConstant.MOTO_TEI_KBN.LABOR && udtDetail != null)
            {


                // 下の行に対象外入力されているデータは
                var udtDetail2 = Panel.DataControl.GetMeisaiDetail(no, (int)ClientConstant.MOTO_TEI_KBN.LABOR);

                if (!string.IsNullOrEmpty(udtDetail.KINGAKU_TAISHOGAI_NM) && udtDetail.KINGAKU_TAISHOGAI_CD != null)
                {
                    udtDetail2.KINGAKU_TAISHOGAI_CD = udtDetail.KINGAKU_TAISHOGAI_CD;
                    udtDetail2.KINGAKU_TAISHOGAI_NM = udtDetail.KINGAKU_TAISHOGAI_NM;
                    udtDetail2.KINGAKU_TAISHOGAI_BUGAKARI_KEISU = udtDetail.KINGAKU_TAISHOGAI_BUGAKARI_KEISU;
                }
                else if (!string.IsNullOrEmpty(udtDetail.KINGAKU_TAISHOGAI_NM) && !string.IsNullOrWhiteSpace(udtDetail.KINGAKU_TAISHOGAI_NM))
                {
                    udtDetail2.KINGAKU_TAISHOGAI_NM = udtDetail.KINGAKU_TAISHOGAI_NM;
                    udtDetail2.KINGAKU_TAISHOGAI_BUGAKARI_KEISU = udtDetail.KINGAKU_TAISHOGAI_BUGAKARI_KEISU;
                }
                else
                {
                    udtDetail2.KINGAKU_TAISHOGAI_CD = null;
                    udtDetail2.KINGAKU_TAISHOGAI_NM = null;
                    udtDetail2.KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
                }


                // 配下データでレコードデータ作成済みの場合、Uを設定する。
                if (udtDetail2.UPDATE_CD != "I")
                {
                    udtDetail2.UPDATE_CD = "U";
                }
            }
        }

        #endregion


        #region コード・名称の取得



        /// <summary>
        /// 種目名称をコードから取得
        /// </summary>
        /// <param name="udtInf"></param>
        public void SetShumokuNameFromCode(UdtIOUchiwakeInf udtInf)
        {
            //種目の名称を取得
            var shumokuName = GetShumokuName(udtInf.SHUMOKU_CD);

            //データが取得できて名称に差異があったら、、表示用データ（名称）を更新
            if (udtInf.SHUMOKU_NM != shumokuName)
            {
                // The ignore entry is added before the assignment, so it is in place when
                // SHUMOKU_NM changes; nothing is written when the names already match.
                AddIgnoreList("SHUMOKU_NM", udtInf);
                udtInf.SHUMOKU_NM = shumokuName;
            }

        }

        /// <summary>
        /// 種目コードの取得
        /// </summary>
        /// <param name="udtInf"></param>
        public void SetShumokuCodeFromName(UdtIOUchiwakeInf udtInf)
        {
            //種目の名称からコードを取得
            string name = udtInf.SHUMOKU_NM;
            // code stays null only when the lookup below finds nothing.
            string code = null;

           

            //2桁以下で、数値の場合の処理
            if (name != null && name.Length <= 2)
            {
                //名称を半角に変換
                code = ConvHankakuNum(name);

                int intTryIdx = 0;
                //数値チェック
                if (Int32.TryParse(code, out intTryIdx))
                {
                    // For example, an entered '5' becomes code '05', or '5 ' under Z002. The
                    // two-character limit is checked on the text before ConvHankakuNum, so '123'
                    // goes to getShumokuCode instead.
                    if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.Z002)
                    {
                        code = code.PadRight(2, ' ');
                    }
                    else
                    {
                        code = code.PadLeft(2, '0');
                    }
                }
                else
                {
                    //数値じゃない場合は、値の特別なコード取得処理
                    code = getShumokuCode(name);
                }
            }
            else
            {
                //値の特別なコード取得処理
                code = getShumokuCode(name);
            }

            
            //先に名称が入力された場合処理にここで修正が必要なケースがあるので
            if (code == null && udtInf.SHUMOKU_NM != null)
            {
                // When no code is found, a name that is still set is cleared, with the ignore
                // entry added first.
                AddIgnoreList("SHUMOKU_NM", udtInf);
                udtInf.SHUMOKU_NM = null;
            }
           

            // 因果関係で処理するのでこのへんで処理の終了
            if (udtInf.SHUMOKU_CD != code)
            {
                

                // A changed code, including one cleared to null, is written and the method returns
                // without touching the name. SHUMOKU_NM is refreshed below only when the resolved
                // code equals the stored one.
                udtInf.SHUMOKU_CD = code;
                return;
            }

            // This point is reached only when the code already matched, so the name comes from
            // that code. For example, '5' resolving to an existing '05' is replaced by the name of
            // '05'.
            var shumokuNMname = GetShumokuName(udtInf.SHUMOKU_CD);


            //データが取得できて名称に差異があったら、、表示用データ（名称）を更新
            if (udtInf.SHUMOKU_NM != shumokuNMname)
            {
                AddIgnoreList("SHUMOKU_NM", udtInf);
                udtInf.SHUMOKU_NM = shumokuNMname;
            }

        }

        /// <summary>
        /// 科目名称をコードから取得
        /// </summary>
        /// <param name="udtObj"></param>
        public void SetKamokuNameFromCode(object udtObj)
        {

            // udtObj must expose KAMOKU_CD and KAMOKU_NM properties. They are read and written by
            // name through reflection, because this method serves both uchiwake and meisai rows.
            Type objType = udtObj.GetType();

            UdtReadKamokuListRet kamokuObj = null;

            UdtIOUchiwakeInf udtInfObj = null;
            string paramShumoku = null;
            //udtObjが内訳情報データ
            if (udtObj is UdtIOUchiwakeInf)
            {
                udtInfObj = udtObj as UdtIOUchiwakeInf;
            }
            //udtObjが明細情報データ
            else if (udtObj is UdtIOMeisaiInf)
            {
                // A meisai row uses the parent OyaUchiwakeKihon for its shumoku, and the parent
                // also receives any backfilled shumoku below. For any other object type udtInfObj
                // stays null and the lookup runs with a null shumoku.
                udtInfObj = OyaUchiwakeKihon;
            }
            // 費目の状態で処理を変更
            if (udtInfObj != null)
            {
                paramShumoku = udtInfObj.SHUMOKU_CD;
            }

            //１桁はSQLの結果次第で異なるケースあるので、科目し、比較処理で判定
            string paramKamoku = ConvString(objType.GetProperty("KAMOKU_CD").GetValue(udtObj));
            
            if (paramKamoku != null)
            {
                // For example, KAMOKU_CD '12' is looked up as '0012', or as '12  ' under Z002; a
                // null code is passed on as null.
                if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.Z002)
                {
                    paramKamoku = paramKamoku.PadRight(4, ' ');
                }
                else
                {
                    paramKamoku = paramKamoku.PadLeft(4, '0');
                }
            }
            //科目のコードを取得
            kamokuObj = getKamokuObjByCode(paramShumoku, paramKamoku);
           
            // kamokuName stays null when the lookup fails, and KAMOKU_NM is then cleared below.
            string kamokuName = null;

            //データが取得できて名称に差異があったら、、表示用データ（名称）を更新
            if (kamokuObj != null)
            {
                kamokuName = kamokuObj.KAMOKU_NM;

                // コードが未入力の場合、色々します
                if (udtInfObj != null && udtInfObj.SHUMOKU_CD == null)
                {
                    // An empty shumoku is filled from the found kamoku's SHUMOKU_CD, except under
                    // Z002, where it stays empty.
                    if (((App)(Application.Current)).OptionCode != ClientConstant.OPT_CODE.Z002)
                    {
                        udtInfObj.SHUMOKU_CD = kamokuObj.SHUMOKU_CD;
                    }
                }

            }

            var kamokonameObj = objType.GetProperty("KAMOKU_NM").GetValue(udtObj);
            var kamokuNameTemp = ConvString(kamokonameObj);
            // Both names are compared as strings via ConvString, and the name is written, after
            // the ignore entry, only when they differ.
            if (kamokuNameTemp != kamokuName)
            {
                AddIgnoreList("KAMOKU_NM", udtObj);
                objType.GetProperty("KAMOKU_NM").SetValue(udtObj, kamokuName);
            }
        }

        /// <summary>
        /// 科目コードを名称から取得
        /// </summary>
        /// <param name="udtObj"></param>
        public void SetKamokuCodeFromName(object udtObj)
        {

            // This accepts the same two row types as SetKamokuNameFromCode, and a meisai row again
            // takes its shumoku from OyaUchiwakeKihon.
            Type objType = udtObj.GetType();
            UdtIOUchiwakeInf udtInfObj = null;

            UdtReadKamokuListRet kamokuObj = null;
            string paramShumoku = null;
            //udtObjが内訳情報データ
            if (udtObj is UdtIOUchiwakeInf)
            {
                udtInfObj = udtObj as UdtIOUchiwakeInf;

            }
            //udtObjが明細情報データ
            else if (udtObj is UdtIOMeisaiInf)
            {
                udtInfObj = OyaUchiwakeKihon;

            }
            // The null-conditional leaves paramShumoku null for any other object type.
            paramShumoku = udtInfObj?.SHUMOKU_CD;

            string keyName = ConvString(objType.GetProperty("KAMOKU_NM").GetValue(udtObj));
            string code = null;
            string name = null;


            //4桁以下で、数値の場合の処理
            if (keyName != null && keyName.Length <= 4)
            {
                //名称を半角に変換
                name = ConvHankakuNum(keyName);

                // Input of at most four characters that parses as an integer after ConvHankakuNum
                // is treated as a code: '12' becomes '0012' (or '12  ' under Z002) and is looked
                // up by code. Anything else, including longer numbers such as '12345', is searched
                // by name using the unconverted text.
                int intTryIdx = 0;
                //数値チェック
                if (Int32.TryParse(name, out intTryIdx))
                {
                    if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.Z002)
                    {
                        code = name.PadRight(4, ' ');
                    }
                    else
                    {
                        code = name.PadLeft(4, '0');
                    }
                    kamokuObj = getKamokuObjByCode(paramShumoku, code);
                }
                else
                {


                    //数値じゃない場合は、値の特別なコード取得処理
                    kamokuObj = getKamokuObjByName(paramShumoku, keyName);
                }

            }
            else
            {
                //値の特別なコード取得処理
                kamokuObj = getKamokuObjByName(paramShumoku, keyName);
            }

            string kamokuName = null;

            //データが取得できて名称に差異があったら、、表示用データ（名称）を更新
            if (kamokuObj != null)
            {
                // A hit supplies both the code and the master name. A miss leaves code null, so a
                // stored KAMOKU_CD will be cleared below.
                code = kamokuObj.KAMOKU_CD;
                kamokuName = kamokuObj.KAMOKU_NM;

                // コードが未入力の場合、色々します
                if (udtInfObj != null && udtInfObj.SHUMOKU_CD == null)
                {
                    // Unlike in SetKamokuNameFromCode, the shumoku backfill here does not check
                    // OptionCode.
                    udtInfObj.SHUMOKU_CD = kamokuObj.SHUMOKU_CD;
                }

            }
            // 現在のコードを取得
            object objCode = objType.GetProperty("KAMOKU_CD").GetValue(udtObj);
            string beforCode = ConvString(objCode);

            // 科目名称は今回取得したデータ
            string checkName = keyName;


            // A different code is written and the method returns, leaving KAMOKU_NM as entered;
            // otherwise the entered name is compared with the master name. For example, a stored
            // '0012' and an entered '12' both resolve to '0012', so the code stays and '12' is
            // replaced by the kamoku's name. If nothing matched and the stored code was already
            // null, the name is cleared.
            if (beforCode != code)
            {
                objType.GetProperty("KAMOKU_CD").SetValue(udtObj, code);
                return;
            }

            // 名称を設定する
            if (checkName != kamokuName)
            {
                AddIgnoreList("KAMOKU_NM", udtObj);
                objType.GetProperty("KAMOKU_NM").SetValue(udtObj, kamokuName);
            }

        }

        /// <summary>
        /// 細目名称をコードから取得
        /// </summary>
        /// <param name="udtObj"></param>
        public void SetSaimokuNameFromCode(object udtObj)
        {

            // udtObj must expose KAMOKU_CD, SAIMOKU_CD and SAIMOKU_NM. A shumoku or kamoku missing
            // on the row is taken from OyaUchiwakeKihon before the lookup.
            Type objType = udtObj.GetType();

            UdtReadSaimokuListRet saimokuObj = null;
            UdtIOUchiwakeInf udtInfObj = null;
            string paramShumoku = null;
            //udtObjが内訳情報データ
            if (udtObj is UdtIOUchiwakeInf)
            {
                udtInfObj = udtObj as UdtIOUchiwakeInf;
            }
            //udtObjが明細情報データ
            else if (udtObj is UdtIOMeisaiInf)
            {
                udtInfObj = OyaUchiwakeKihon;
            }
            // udtObj must be a UdtIOUchiwakeInf or UdtIOMeisaiInf here, since udtInfObj is read
            // directly.
            paramShumoku = udtInfObj.SHUMOKU_CD;
            if (paramShumoku == null)
            {
                if (OyaUchiwakeKihon != null && OyaUchiwakeKihon.SHUMOKU_CD != null)
                {
                    paramShumoku = OyaUchiwakeKihon.SHUMOKU_CD;
                }
            }
            string paramKamoku = ConvString(objType.GetProperty("KAMOKU_CD").GetValue(udtObj));

            // The parent's KAMOKU_CD is used, as is and without padding, only when the row has
            // none.
            if (paramKamoku == null)
            {
                if (OyaUchiwakeKihon != null && OyaUchiwakeKihon.KAMOKU_CD != null)
                {
                    paramKamoku = OyaUchiwakeKihon.KAMOKU_CD;
                }
            }

            string paramSaimoku = ConvString(objType.GetProperty("SAIMOKU_CD").GetValue(udtObj));
            //１桁はSQLの結果次第で異なるケースあるので、科目し、比較処理で判定
            if (paramSaimoku != null)
            {
                // For example, '3' is looked up as '0003', or as '3   ' under Z002.
                if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.Z002)
                {
                    paramSaimoku = paramSaimoku.PadRight(4, ' ');
                }
                else
                {
                    paramSaimoku = paramSaimoku.PadLeft(4, '0');
                }
            }
            //細目のコードを取得
            saimokuObj = getSaimokuObjByCode(paramShumoku, paramKamoku, paramSaimoku);

            string saimokuName = null;

            //データが取得できて名称に差異があったら、、表示用データ（名称）を更新
            if (saimokuObj != null)
            {
                saimokuName = saimokuObj.SAIMOKU_NM;

                //種目
                if (udtInfObj != null && udtInfObj.SHUMOKU_CD == null)
                {
                    // Backfilling is skipped under Z002, for shumoku and kamoku alike.
                    if (((App)(Application.Current)).OptionCode != ClientConstant.OPT_CODE.Z002)
                    {
                        udtInfObj.SHUMOKU_CD = saimokuObj.SHUMOKU_CD;
                    }
                }

                //科目
                if (paramKamoku == null)
                {
                    // paramKamoku is null only when both the row and the parent lacked a kamoku
                    // code, and then the row's KAMOKU_CD takes the saimoku's kamoku.
                    if (((App)(Application.Current)).OptionCode != ClientConstant.OPT_CODE.Z002)
                    {
                        objType.GetProperty("KAMOKU_CD").SetValue(udtObj, saimokuObj.KAMOKU_CD);
                    }

                }

            }
            var saimokonameObj = objType.GetProperty("SAIMOKU_NM").GetValue(udtObj);
            var saimokuNameTemp = ConvString(saimokonameObj);
           
            // A miss leaves saimokuName null, so SAIMOKU_NM is cleared; a match rewrites the name
            // only when it differs.
            if (saimokuNameTemp != saimokuName)
            {
                
                AddIgnoreList("SAIMOKU_NM", udtObj);
                objType.GetProperty("SAIMOKU_NM").SetValue(udtObj, saimokuName);
            }

        }

        /// <summary>
        /// 細目コードを名称から取得
        /// </summary>
        /// <param name="udtObj"></param>
        public void SetSaimokuCodeFromName(object udtObj)
        {

            // Unlike in SetSaimokuNameFromCode, the row's own KAMOKU_CD is used without falling
            // back to the parent, and the backfills below ignore OptionCode.
            Type objType = udtObj.GetType();
            UdtIOUchiwakeInf udtInfObj = null;

            UdtReadSaimokuListRet saimokuObj = null;
            string paramShumoku = null;
            //udtObjが内訳情報データ
            if (udtObj is UdtIOUchiwakeInf)
            {

                udtInfObj = udtObj as UdtIOUchiwakeInf;

            }
            //udtObjが明細情報データ
            else if (udtObj is UdtIOMeisaiInf)
            {

                udtInfObj = OyaUchiwakeKihon;
            }
            paramShumoku = udtInfObj.SHUMOKU_CD;

            string paramKamoku = ConvString(objType.GetProperty("KAMOKU_CD").GetValue(udtObj));



            string keyName = ConvString(objType.GetProperty("SAIMOKU_NM").GetValue(udtObj));
            string code = null;
            string name = null;



            //4桁以下で、数値の場合の処理
            if (keyName != null && keyName.Length <= 4)
            {
                //名称を半角に変換
                name = ConvHankakuNum(keyName);

                // This follows the kamoku rule: up to four characters that parse as an integer
                // become a padded code, for example '7' becomes '0007'. Other text is searched as
                // a name within paramShumoku and paramKamoku.
                int intTryIdx = 0;
                //数値チェック
                if (Int32.TryParse(name, out intTryIdx))
                {
                    if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.Z002)
                    {
                        code = name.PadRight(4, ' ');
                    }
                    else
                    {
                        code = name.PadLeft(4, '0');
                    }
                    saimokuObj = getSaimokuObjByCode(paramShumoku, paramKamoku, code);
                }
                else
                {
                    //数値じゃない場合は、値の特別なコード取得処理
                    saimokuObj = getSaimokuObjByName(paramShumoku, paramKamoku, keyName);
                }
            }
            else
            {
                //値の特別なコード取得処理
                saimokuObj = getSaimokuObjByName(paramShumoku, paramKamoku, keyName);
            }


            string saimokuName = null;

            //データが取得できて名称に差異があったら、、表示用データ（名称）を更新
            if (saimokuObj != null)
            {
                code = saimokuObj.SAIMOKU_CD;
                saimokuName = saimokuObj.SAIMOKU_NM;

                // 未入力の場合、値を入れる
                if (udtInfObj != null && udtInfObj.SHUMOKU_CD == null)
                {
                    udtInfObj.SHUMOKU_CD = saimokuObj.SHUMOKU_CD;
                }

                // A kamoku is filled from the found saimoku only when the row had none; an
                // existing kamoku is never replaced here.
                if (paramKamoku == null)
                {
                    objType.GetProperty("KAMOKU_CD").SetValue(udtObj, saimokuObj.KAMOKU_CD);
                }

            }

            // 現在のコードを取得
            object objCode = objType.GetProperty("SAIMOKU_CD").GetValue(udtObj);
            string checkCode = ConvString(objCode);
            // 細目名称は今回取得したデータ
            string checkName = keyName;


            // A changed code is written and the method returns. Only when the code is unchanged is
            // the entered name replaced by the master name, or cleared when nothing was found.
            if (checkCode != code)
            {
                objType.GetProperty("SAIMOKU_CD").SetValue(udtObj, code);
                return;
            }
            else
            {
                if (checkName != saimokuName)
                {
                    AddIgnoreList("SAIMOKU_NM", udtObj);
                    objType.GetProperty("SAIMOKU_NM").SetValue(udtObj, saimokuName);
                }
            }


        }

        #region 単位
        /// <summary>
		/// 単位コードの入力された内容から取得
		/// </summary>
		/// <param name="udtObj">対象データオブジェクト</param>
		/// <param name="pName">入力された単位名称のプロパティ名</param>
		private bool setTaniCodeFromName(object udtObj, string pName)
        {
            // pName must be one of the three unit-name properties, which the switch maps to their
            // code properties. Any other value leaves codeName null, and GetProperty(null) then
            // throws ArgumentNullException.
            string codeName = null;
            string nameName = null;

            switch (pName)
            {
                case "KIJUN_SU_TANI_NM":
                    codeName = "KIJUN_SU_TANI_CD";
                    nameName = "KIJUN_SU_TANI_NM";
                    break;
                case "KEISOKU_TANI_NM":
                    codeName = "KEISOKU_TANI_CD";
                    nameName = "KEISOKU_TANI_NM";
                    break;
                case "TANI_NM":
                    codeName = "TANI_CD";
                    nameName = "TANI_NM";
                    break;
            }

            // コードの取得
            var code = udtObj.GetType().GetProperty(codeName).GetValue(udtObj);

            // 現在名称が入力されたデータ
            var keyObj = udtObj.GetType().GetProperty(pName).GetValue(udtObj);

            // These are the current code and the entered name as strings, used to decide whether
            // each field actually changes.
            string uchiwakeCode = ConvString(code);
            string uchiwakeName = ConvString(keyObj);

            string keyCode = null;
            string keyName = null;
            // 数値だった場合はコードに変換する。
            if (keyObj != null)
            {
                // Numeric input becomes a three-digit code: '5' gives '005' and '12' gives '012',
                // while '1234' stays '1234' because the format sets only a minimum width.
                keyName = keyObj.ToString();
                int intTryIdx = 0;
                if (Int32.TryParse(ConvHankakuNum(keyName), out intTryIdx))
                {
                    keyCode = intTryIdx.ToString("000");
                }
            }

            UdtMstTani rtMstTani = null;

            // 単位リストからコードに合致するものを取得
            if (keyCode != null)
            {
                // Under Z006 a numeric entry is never looked up, so rtMstTani stays null and the
                // warning path below is taken.
                if (((App)(Application.Current)).OptionCode != ClientConstant.OPT_CODE.Z006)
                {
                    // This takes the first unit whose TANI_CD matches, or null when none does.
                    rtMstTani = BukenInitData.TaniList.Where(A => A.TANI_CD == keyCode).DefaultIfEmpty(null).First();
                }
            }
            else if (!string.IsNullOrEmpty(keyName))
            {
                // 単位リストから名称に合致するものを取得
                rtMstTani = BukenInitData.TaniList.Where(A => A.TANI_NM == keyName).DefaultIfEmpty(null).First();
            }
            else
            {
                // 名称が空なので、コードをクリアする。
                if (uchiwakeCode != null)
                {
                    // Empty input clears the code, except under Z006, where the ignore entry is
                    // still added but the code is kept; the method returns at once either way.
                    AddIgnoreList(codeName, udtObj);
                    if (((App)(Application.Current)).OptionCode != ClientConstant.OPT_CODE.Z006)
                    {
                        udtObj.GetType().GetProperty(codeName).SetValue(udtObj, null);
                    }
                }
                return true;
            }

            // 取得できた場合はコードと名称を設定する。
            if (rtMstTani != null)
            {
                // Code and name are each written only if different, each after its own ignore
                // entry, so an entered '5' is replaced by the unit's master name.
                if (uchiwakeCode != rtMstTani.TANI_CD)
                {
                    AddIgnoreList(codeName, udtObj);
                    udtObj.GetType().GetProperty(codeName).SetValue(udtObj, rtMstTani.TANI_CD);
                }

                if (uchiwakeName != rtMstTani.TANI_NM)
                {
                    AddIgnoreList(nameName, udtObj);
                    udtObj.GetType().GetProperty(nameName).SetValue(udtObj, rtMstTani.TANI_NM);
                }

            }
            else
            {
                // No unit was found for a numeric entry. Under Z006 the message box appears only
                // while both TANI_MESSAGE_FLG and TANI_ONECE_FLG are true; it then clears both
                // flags and sets PASTE_FAIL_FLG_OPCD6, so later failures stay silent while the
                // flags stay false. Other options raise a change event of type TANI_NAME_ERR
                // instead.
                if (keyCode != null)
                {
                    // 入力したコードで単位を取得できなかった場合は、警告を出す
                    if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.Z006)
                    {
                        // １回だけ警告を表示する
                        if (Z006_LanranorCustomCommon.TANI_MESSAGE_FLG && Z006_LanranorCustomCommon.TANI_ONECE_FLG)
                        {
                            MessageBox.Show(Message.EE010_015, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                            Z006_LanranorCustomCommon.PASTE_FAIL_FLG_OPCD6 = true;
                            Z006_LanranorCustomCommon.TANI_MESSAGE_FLG = false;
                            Z006_LanranorCustomCommon.TANI_ONECE_FLG = false;
                        }
                    }
                    else
                    {
                        // 入力したコードで単位を取得できなかった場合は、警告を出す
                        createOnChangeValueEventByObj(udtObj, pName, E010_ChangeValueEventArgs.VALUE_TYPE.TANI_NAME_ERR);
                    }
                }
                else if (keyCode == null && rtMstTani == null)
                {
                    // A name that matches no unit warns only under Z006, with the same once-only
                    // flags; otherwise the entered name and the stored code are left unchanged.
                    if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.Z006)
                    {
                        // １回だけ警告を表示する
                        if (Z006_LanranorCustomCommon.TANI_MESSAGE_FLG && Z006_LanranorCustomCommon.TANI_ONECE_FLG)
                        {
                            MessageBox.Show(Message.EE010_015, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                            Z006_LanranorCustomCommon.PASTE_FAIL_FLG_OPCD6 = true;
                            Z006_LanranorCustomCommon.TANI_MESSAGE_FLG = false;
                            Z006_LanranorCustomCommon.TANI_ONECE_FLG = false;
                        }
                    }
                }
            }
            // Every path returns true.
            return true ;
        }
        #endregion
        #region 用途
        /// <summary>
		/// 用途コードの入力された内容から取得
		/// </summary>
		/// <param name="udtObj">対象の明細情報データ</param>
		public void setYotoCodeFromName(UdtIOMeisaiInf udtObj)
        {
            // YOTO_NM is looked up in BukenInitData.YotoList by exact match, and the first hit's
            // code, or null, becomes the candidate YOTO_CD.
            Type objType = udtObj.GetType();
            // 用途の名称
            string nmKamoku = ConvString(objType.GetProperty("YOTO_NM").GetValue(udtObj));

            // 用途リストから名称に合致するものを取得
            UdtReadYotoListRet rtMstYoto = BukenInitData.YotoList.Where(A => A.YOTO_NM == nmKamoku).DefaultIfEmpty(null).First();


            // 取得できた場合はコードを取得する。
            string yotoCode = null;
            if (rtMstYoto != null)
            {
                yotoCode = rtMstYoto.YOTO_CD;
             
            }

            var objUchiYoto = objType.GetProperty("YOTO_CD").GetValue(udtObj);
            string uchiYoto = ConvString(objUchiYoto);

            // YOTO_CD is written only on a difference, and an empty master code is stored as null,
            // so a name with no match clears a previously set code. YOTO_NM itself is never
            // changed here.
            if (uchiYoto != yotoCode)
            {
                if (string.IsNullOrEmpty(yotoCode))
                {
                    objType.GetProperty("YOTO_CD").SetValue(udtObj, null);
                }
                else
                {
                    objType.GetProperty("YOTO_CD").SetValue(udtObj, yotoCode);
                }
                return;
            }
           
        }
        #endregion

        #region 施行
        /// <summary>
        /// 施行コードの入力された内容から取得
        /// </summary>
        /// <param name="udtObj">対象の明細情報データ</param>
        public void SetSekoCodeFromName(UdtIOMeisaiInf udtObj)
        {
            // This uses the same pattern as setYotoCodeFromName, against BukenInitData.SekoList
            // and SEKO_NM.
            Type objType = udtObj.GetType();
            // 施行の名称
            string nmKamoku = ConvString(objType.GetProperty("SEKO_NM").GetValue(udtObj));

            // 施行リストから名称に合致するものを取得
            UdtReadSekoListRet rtMstSeko = BukenInitData.SekoList.Where(A => A.SEKO_NM == nmKamoku).DefaultIfEmpty(null).First();


            // 取得できた場合はコードを取得する。
            string sekoCode = null;
            if (rtMstSeko != null)
            {
                sekoCode = rtMstSeko.SEKO_CD;
                
            }

            var objMSeko = objType.GetProperty("SEKO_CD").GetValue(udtObj);
            string mseko = ConvString(objMSeko);

            // A missing or empty seko code is written as null. An unchanged code leaves the row
            // untouched, and SEKO_NM is not altered either way.
            if (mseko != sekoCode)
            {
                if (string.IsNullOrEmpty(sekoCode))
                {
                    objType.GetProperty("SEKO_CD").SetValue(udtObj, null);
                }
                else
                {
                    objType.GetProperty("SEKO_CD").SetValue(udtObj, sekoCode);
                }
                return;
            }

   
        }
        #endregion
        #endregion
    }
}
