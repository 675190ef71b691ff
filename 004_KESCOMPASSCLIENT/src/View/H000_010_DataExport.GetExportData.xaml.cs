/*
 * Gathers the choices made on the management-item export screen and fetches the export data and
 * related property settings from the web services. getExportDataAsync copies each non-null choice
 * from DataExportInf into a WsDatateikyoPrm and builds the ordered list of source codes, taken
 * either from the ranked combo boxes or from the provider list depending on the data format. It
 * then posts the request and restores the binary response through ExportDataBinder, which resolves
 * only an allowed set of types. The other reads key on DataExportInf.ProjectBukenInf.BUKEN_NO and
 * return null when the service reports ERR_EXCEPTION. getBindingComboBoxAsync replaces
 * mstPrintIshikiSetei with one print setting per generic-name row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Microsoft.Win32;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H000_010_管理項目出力指示画面のクラスです。
    /// </summary>
    public partial class H000_010_DataExport : H000_FileExportBase
    {
        #region パブリック メソッド
        /// <summary>
        /// 管理項目出力のデータを取得処理します。
        /// </summary>
        /// <returns></returns>
        public async Task<WsDatateikyoRet> getExportDataAsync()
        {
            // 引数情報作成
            WsDatateikyoPrm prm = new WsDatateikyoPrm();
            prm.DataTeikyoInfo = new UdtDatateikyoPrm();
            // Each field is copied only when the screen value is non-null, so an unset selection
            // keeps the default that WsDatateikyoPrm gives that field.
            if (this.DataExportInf.ProjectBukenInf.BUKEN_NO != null) prm.DataTeikyoInfo.BUKEN_NO = this.DataExportInf.ProjectBukenInf.BUKEN_NO.Value;
            if (this.DataExportInf.SelectDataFormat != null) prm.DataTeikyoInfo.DATA_KEISHIKI = this.DataExportInf.SelectDataFormat.Value;
            if (this.DataExportInf.SelectDetailsLevel != null) prm.DataTeikyoInfo.MEISAI_LEVEL = this.DataExportInf.SelectDetailsLevel.Value;
            if (this.DataExportInf.SelectMasterVer != null) prm.DataTeikyoInfo.HENKAN_MST_VERSION = this.DataExportInf.SelectMasterVer;
            if (this.DataExportInf.Thermal != null) prm.DataTeikyoInfo.DANNETSU_SENTAKU = this.DataExportInf.Thermal.Value;
            if (this.DataExportInf.Paint != null) prm.DataTeikyoInfo.TOSOZAI_SENTAKU = this.DataExportInf.Paint.Value;
            if (this.DataExportInf.FountWork != null) prm.DataTeikyoInfo.KISOKOJI_SENTAKU = this.DataExportInf.FountWork.Value;
            if (this.DataExportInf.GroundWork != null) prm.DataTeikyoInfo.DOKOJI_SENTAKU = this.DataExportInf.GroundWork.Value;
            if (this.DataExportInf.TotalComment != null) prm.DataTeikyoInfo.UCHIWAKE_COMMENT_GYO_FLG = this.DataExportInf.TotalComment;
            if (this.DataExportInf.DetailRow2 != null) prm.DataTeikyoInfo.MEISAI_SHOKEI_GYO_FLG = this.DataExportInf.DetailRow2;
            if (this.DataExportInf.DetailComment != null) prm.DataTeikyoInfo.MEISAI_COMMENT_GYO_FLG = this.DataExportInf.DetailComment;
            // UchiwakeNoList is passed by reference as it stands, including null.
            prm.UchiwakeList = this.DataExportInf.UchiwakeNoList;

            // 元低コードリスト作成
            List<UdtHanyoNameRet> motoTeiKbnList = new List<UdtHanyoNameRet>();
            // Formats 4 and 10 with offerUnitPrice1 checked take four ranked entries from
            // motoTei1CP to motoTei4CP, and format 202 takes two. PJ.DataFormat_Kind names these
            // values COMPASS_KYOTEN, COMPASS_KYOTEN_PJ and RNCP. Every other case, including 4 or
            // 10 with offerUnitPrice1 unchecked, uses the items selected in provAgencyList.
            if (this.DataExportInf.SelectDataFormat == 4 && this.offerUnitPrice1.IsChecked == true)
            {
                // 旧書式対応単価提供ファイル出力の場合
                // 優先度順で低元を追加する。
                motoTeiKbnList.Add((UdtHanyoNameRet)this.motoTei1CP.SelectedItem);
                // A combo box with nothing selected adds null, so this branch always yields
                // exactly four entries and each entry's position gives its priority.
                motoTeiKbnList.Add((UdtHanyoNameRet)this.motoTei2CP.SelectedItem);
                motoTeiKbnList.Add((UdtHanyoNameRet)this.motoTei3CP.SelectedItem);
                motoTeiKbnList.Add((UdtHanyoNameRet)this.motoTei4CP.SelectedItem);
            }
            else if (this.DataExportInf.SelectDataFormat == 10 && this.offerUnitPrice1.IsChecked == true)
            {
                // 統合版単価提供ファイル出力の場合
                // 優先度順で低元を追加する。
                motoTeiKbnList.Add((UdtHanyoNameRet)this.motoTei1CP.SelectedItem);
                motoTeiKbnList.Add((UdtHanyoNameRet)this.motoTei2CP.SelectedItem);
                motoTeiKbnList.Add((UdtHanyoNameRet)this.motoTei3CP.SelectedItem);
                motoTeiKbnList.Add((UdtHanyoNameRet)this.motoTei4CP.SelectedItem);
            }
            else if (this.DataExportInf.SelectDataFormat == 202)
            {
                // 会計ソフト用ファイル出力の場合
                // 優先度順で低元を追加する。
                motoTeiKbnList.Add((UdtHanyoNameRet)this.motoTei1CP.SelectedItem);
                motoTeiKbnList.Add((UdtHanyoNameRet)this.motoTei2CP.SelectedItem);
            }
            else
            {
                // 上記いずれでもない場合
                foreach (var safetyPlan in this.provAgencyList.SelectedItems)
                {
                    // Items are added in the order SelectedItems yields them; an item that is not
                    // a UdtHanyoNameRet throws InvalidCastException.
                    motoTeiKbnList.Add((UdtHanyoNameRet)safetyPlan);
                }
            }

            // 引数セット
            prm.MotoTeiKbnList = motoTeiKbnList;
            // Option_Cd is always sent as 0 from this screen.
            prm.Option_Cd = 0;
            prm.KamokubetsuMode = this.DataExportInf.KamokubetsuMode;
            // WebService通信処理
            var httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync(this, "H000_DataExport.svc/GetExportData", prm);
            // レスポンスからリザルトを取り出す
            var result = ServiceUtility.GetStatus(response);
            // Only ERR_EXCEPTION counts as failure; any other status goes on to read the body. A
            // status string not in the enum makes Enum.Parse throw.
            if ((ServiceStatusConstant.H000_GET_DATA_EXPORT)Enum.Parse(typeof(ServiceStatusConstant.H000_GET_DATA_EXPORT) ,result) == ServiceStatusConstant.H000_GET_DATA_EXPORT.ERR_EXCEPTION)
            {
                return null;
            }
            else
            {
                // データ取得してリザルト情報を返す
                using (var stream = ServiceUtility.GetResponseStream(response))
                {
                    // The binder is set before Deserialize so that every type named in the stream
                    // is resolved through ExportDataBinder.BindToType. A rejected type stops
                    // deserialization with a SerializationException.
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Binder = new ExportDataBinder();
                    // The as cast returns null when the root object is some other allowed type, so
                    // callers get null both here and from the ERR_EXCEPTION branch.
                    var ret = formatter.Deserialize(stream) as WsDatateikyoRet;
                    return ret;
                }
            }
        }

        /// <summary>
        /// 物件設定画面で保存した情報を取得処理します。
        /// </summary>
        /// <returns></returns>
        public async Task<VmBukenSetei> getBukenSetei()
        {
            // WebService通信処理
            var httpClient = EsHttpClient.Instance;
            // BUKEN_NO.Value throws InvalidOperationException when the property number is null,
            // before any request is sent.
            var response = await httpClient.SendRequestAsync(this, "C120_BukenSetei.svc/GetBukenSetei", this.DataExportInf.ProjectBukenInf.BUKEN_NO.Value);
            // レスポンスからリザルトを取り出す
            var result = ServiceUtility.GetStatus(response);
            VmBukenSetei ret;
            // As in getExportDataAsync, only ERR_EXCEPTION returns null; any other status
            // deserializes the body, which may itself be null.
            if ((ServiceStatusConstant.C120_GET_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.C120_GET_BUKEN_SETEI), result) == ServiceStatusConstant.C120_GET_BUKEN_SETEI.ERR_EXCEPTION)
            {
                return null;
            }
            else
            {
                ret = ServiceUtility.GetResponseObject<VmBukenSetei>(response);
            }
            return ret;
        }

        /// <summary>
        /// 物件情報を取得処理します。
        /// </summary>
        /// <returns></returns>
        public async Task<WsMitsumoriPrintSeteiData> getMitsumoriPrintInfoAsync()
        {
            // WebService通信処理
            var httpClient = EsHttpClient.Instance;
            // The int? type argument sets the request payload type, while the value comes from
            // BUKEN_NO.Value, which must not be null.
            var response = await httpClient.SendRequestAsync<int?>(this, "G010_MitsumoriShoshiki.svc/GetPrintSeteiData", this.DataExportInf.ProjectBukenInf.BUKEN_NO.Value);
            // レスポンスからリザルトを取り出す
            var result = ServiceUtility.GetStatus(response);
            WsMitsumoriPrintSeteiData ret;
            if ((ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA)Enum.Parse(typeof(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA), result) == ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.ERR_EXCEPTION)
            {
                return null;
            }
            else
            {
                ret = ServiceUtility.GetResponseObject<WsMitsumoriPrintSeteiData>(response);
            }
            return ret;
        }

        /// <summary>
        /// コンボボックスにバインドさせるデータを取得処理します。
        /// </summary>
        /// <returns></returns>
        public async void getBindingComboBoxAsync()
        {
            List<UdtHanyoNamePrm> prm = new List<UdtHanyoNamePrm>();
            prm.Add(new UdtHanyoNamePrm(2750));

            List<UdtHanyoNameRet> crankCommentList = null;

            // Only the number of returned rows is used below; the contents of the rows are never
            // read.
            crankCommentList = (await this.getHanyoNameAsync(prm))?.ToList();
            // The list is replaced rather than appended to, so repeated calls leave only the
            // latest set of settings.
            this.mstPrintIshikiSetei = new List<UdtMstPrintIshikiSetei>();
            // Creates one setting per row, with INJI_ISHIKI_SHIKIBETSU_KBN set to the zero-based
            // row index. For example, three rows give kinds 0, 1 and 2, all for this property and
            // none tied to a format number.
            for (int i = 0; i < crankCommentList.Count; i++)
            {
                UdtMstPrintIshikiSetei ishikiSetteiPrm = new UdtMstPrintIshikiSetei();
                ishikiSetteiPrm.BUKEN_NO = this.DataExportInf.ProjectBukenInf.BUKEN_NO;
                ishikiSetteiPrm.SHOSHIKI_NO = null;
                ishikiSetteiPrm.INJI_ISHIKI_SHIKIBETSU_KBN = i;
                ishikiSetteiPrm.ISHIKI_KONKYO_INJI_KBN = 3;
                this.mstPrintIshikiSetei.Add(ishikiSetteiPrm);
            }
        }

        #endregion

        /// <summary>
        /// 管理項目出力データの復元で許可する型のみを解決します。
        /// </summary>
        internal sealed class ExportDataBinder : SerializationBinder
        {
            /// <summary>
            /// Type.GetType with throwOnError set to false returns null for an unknown type. That
            /// case is reported exactly like a disallowed type, by a SerializationException
            /// carrying the type name.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                {
                    throw new SerializationException(typeName);
                }
                return type;
            }

            private static bool IsAllowed(Type type)
            {
                // Arrays are judged by their element type recursively, so int[][] passes while an
                // array of an outside type does not.
                if (type.IsArray) return IsAllowed(type.GetElementType());
                if (type.IsGenericType)
                {
                    Type def = type.GetGenericTypeDefinition();
                    // A generic definition passes only if it is Nullable<>, a
                    // System.Collections.Generic type from the assembly that holds List<>, or a
                    // type from one of the own assemblies. Every type argument must then pass as
                    // well. For example, List<Dictionary<string, object>> fails on object.
                    if (def != typeof(Nullable<>)
                        && !(def.Assembly == typeof(List<>).Assembly && def.Namespace == "System.Collections.Generic")
                        && !IsOwn(def)) return false;
                    foreach (Type arg in type.GetGenericArguments())
                    {
                        if (!IsAllowed(arg)) return false;
                    }
                    return true;
                }
                // A non-generic type passes when it belongs to an own assembly, is primitive, is
                // any enum (even one outside those assemblies), or is string or one of the listed
                // value types.
                return IsOwn(type) || type.IsPrimitive || type.IsEnum
                    || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
                    || type == typeof(TimeSpan) || type == typeof(Guid);
            }

            // 応答の型は K-ESCOMPASS_COMMON_LIB と SYMETEC_COMMON_LIB (UdtHanyoNameRet, KViewModelBase) にあります。
            private static bool IsOwn(Type type)
            {
                // Both assemblies are identified through a type known to live in each, not by
                // assembly name.
                return type.Assembly == typeof(WsDatateikyoRet).Assembly || type.Assembly == typeof(UdtHanyoNameRet).Assembly;
            }
        }

        #region プライベート メンバー変数
        #endregion
    }
}
