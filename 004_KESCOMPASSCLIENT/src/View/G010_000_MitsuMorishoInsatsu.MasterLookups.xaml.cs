/*
 * Partial-class members that fetch master data and estimate data for the print window from web
 * services, all through the shared EsHttpClient instance. Each call passes the window itself as
 * the first argument of SendRequestAsync. Each reader follows the same path: send the request,
 * read the status string with ServiceUtility.GetStatus, parse it into that service's status enum,
 * then deserialize the body with ServiceUtility.GetResponseObject. Each reader reports failure to
 * its caller as null. The master-list readers also show an error dialog, and the unit reader
 * closes the window as well.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{

	/// <summary>
	/// G010_000_MitsuMorishoInsatsu.xaml の相互作用ロジック
	/// </summary>
	public partial class G010_000_MitsuMorishoInsatsu : IG_CLIENT_CUSTOM.KXamRibbonWindow
	{
        #region { Server Control }

        /// <summary>
        /// Posts the project/property info to the C031 service and returns null, without a dialog,
        /// only on NG_EXCEPTION. Any other status goes on to deserialize the body.
        /// </summary>
        private async Task<WsKagamiYokosho> GetKagamiYokoshoAsync( UdtIOProjectBukenInf ioPbInf )
        {
            var client = EsHttpClient.Instance;

            HttpResponseMessage response = await client.SendRequestAsync(
                this,
                "C031_KagamiYokosho.svc/GetKagamiYokosho",
                ioPbInf );

            string result = ServiceUtility.GetStatus( response );
            // Enum.Parse throws ArgumentException when the status string names no member of the
            // enum, so an unexpected status reaches the caller as an exception, not as null.
            if ( ( ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO )Enum.Parse( typeof( ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO ), result ) == ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO.NG_EXCEPTION )
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<WsKagamiYokosho>( response );
        }

        /// <summary>
        /// Fetches the generation list for the given master category. It returns null silently on
        /// NG_EXCEPTION or when the body deserializes to null, so callers must test for null
        /// themselves.
        /// </summary>
        private async Task<IEnumerable<UdtSedaiRet>> GetSedaiAsync( int mstKbn )
        {
            var client = EsHttpClient.Instance;

            //「世代情報」レスポンス
            HttpResponseMessage response = await client.SendRequestAsync<int?>(
                this,
                "Z010_Sedai.svc/GetSedaiList",
                mstKbn );

            string result = ServiceUtility.GetStatus( response );

            // The body is deserialized once here for the null test and again at the return below,
            // so both calls read the same response.
            if ( ( ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST )
                Enum.Parse( typeof( ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST ), result )
                == ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST.NG_EXCEPTION
                || ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>( response ) == null )
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>( response );
        }

     	/// <summary>
     	/// Requests the type master list for one generation. The key carries a single
     	/// default-constructed parameter object, and a null sedaiNo is passed through unchanged as
     	/// SEDAI_NO.
     	/// </summary>
     	private async Task<IEnumerable<UdtMstShumoku>> GetMstShumokuListAsync( int? sedaiNo )
        {
            var client = EsHttpClient.Instance;

            WsMstShumokuKamokuSaimokuKey inShumokuKamokuSaimokuKey = new WsMstShumokuKamokuSaimokuKey();

            inShumokuKamokuSaimokuKey.SEDAI_NO = sedaiNo;

            UdtShumokuKamokuSaimokuPrm udtShumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm();
            // 編集あり情報を含まない。
            inShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm[]
                        {
                            udtShumokuKamokuSaimokuPrm
                        };

            // This is the same K0E0 endpoint family as the category and detail-item lists below.
            // Those build an identical key and differ only in the operation path and the result
            // type.
            HttpResponseMessage response = await client.SendRequestAsync( this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstShumokuList", inShumokuKamokuSaimokuKey );

            if ( ( ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST )Enum.Parse( typeof( ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST ), ServiceUtility.GetStatus( response ) )
                                == ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST.NG_EXCEPTION
                                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>( response ) == null )
            {
                // MessageBox.Show is modal, so the null return waits until the user dismisses the
                // dialog. The window stays open here, unlike in the unit fetch.
                MessageBox.Show( Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand );

                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>( response );
        }

     	/// <summary>
     	/// Uses the same request shape as the type list. On failure it shows the same master-error
     	/// dialog and returns null.
     	/// </summary>
     	private async Task<IEnumerable<UdtMstKamoku>> GetMstKamokuListAsync( int? sedaiNo )
        {
            var client = EsHttpClient.Instance;

            WsMstShumokuKamokuSaimokuKey inShumokuKamokuSaimokuKey = new WsMstShumokuKamokuSaimokuKey();

            inShumokuKamokuSaimokuKey.SEDAI_NO = sedaiNo;

            UdtShumokuKamokuSaimokuPrm udtShumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm();
            // 編集あり情報を含まない。
            inShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm[]
                        {
                            udtShumokuKamokuSaimokuPrm
                        };

            HttpResponseMessage response = await client.SendRequestAsync( this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstKamokuList", inShumokuKamokuSaimokuKey );

            if ( ( ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST )Enum.Parse( typeof( ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST ), ServiceUtility.GetStatus( response ) )
                                == ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST.NG_EXCEPTION
                                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>( response ) == null )
            {
                MessageBox.Show( Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand );

                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>( response );
        }

     	/// <summary>
     	/// Uses the same request shape as the two lists above. A caller that loads all three with
     	/// one generation number sees a separate dialog for each list that fails.
     	/// </summary>
     	private async Task<IEnumerable<UdtMstSaimoku>> GetMstSaimokuListAsync( int? sedaiNo )
        {
            var client = EsHttpClient.Instance;

            WsMstShumokuKamokuSaimokuKey inShumokuKamokuSaimokuKey = new WsMstShumokuKamokuSaimokuKey();

            inShumokuKamokuSaimokuKey.SEDAI_NO = sedaiNo;

            UdtShumokuKamokuSaimokuPrm udtShumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm();
            // 編集あり情報を含まない。
            inShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm[]
                        {
                            udtShumokuKamokuSaimokuPrm
                        };

            HttpResponseMessage response = await client.SendRequestAsync( this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstSaimokuList", inShumokuKamokuSaimokuKey );

            if ( ( ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST )Enum.Parse( typeof( ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST ), ServiceUtility.GetStatus( response ) )
                                == ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST.NG_EXCEPTION
                                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimoku>>( response ) == null )
            {
                MessageBox.Show( Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand );

                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimoku>>( response );
        }

        /// <summary>
        /// Fetches the unit list for a property number through the K0A0 constant endpoint. Its
        /// failure path is the only one in these members that also closes the window.
        /// </summary>
        private async Task<IEnumerable<UdtMstTani>> GetTaniAsync( int? bukenNo )
        {
            var client = EsHttpClient.Instance;

            HttpResponseMessage response = await client.SendRequestAsync(
                this,
                K_ESCOMPASS_CLIENT_LIB.Constant.ServiceConstant.K0A0_BUKEN_TANI_GET_TANI_LIST,
                bukenNo );

            string result = ServiceUtility.GetStatus( response );

            if ( ( ServiceStatusConstant.K0A0_BUKEN_TANI )Enum.Parse( typeof( ServiceStatusConstant.K0A0_BUKEN_TANI ), result )
                == ServiceStatusConstant.K0A0_BUKEN_TANI.NG_EXCEPTION
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstTani>>( response ) == null )
            {
                MessageBox.Show( Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand );
                // Close runs before the null return, so a caller that awaited this and receives
                // null must not assume the window is still usable.
                this.Close();
                return null;
            }

            // The cast repeats the declared return type and leaves the value as it is.
            return ( IEnumerable<UdtMstTani> )ServiceUtility.GetResponseObject<IEnumerable<UdtMstTani>>( response );
        }

        /// <summary>
        /// Sends the Dtl member to the B050 insert endpoint. True means only that the send
        /// completed without an exception, because the response status is not read.
        /// </summary>
        private async Task<bool> InsertExecuteAsync()
        {
            try
            {
                var client = EsHttpClient.Instance;

                HttpResponseMessage response = await client.SendRequestAsync(
                    this,
                    K_ESCOMPASS_CLIENT_LIB.Constant.ServiceConstant.B050_INSERT_DTL,
                    Dtl );

                return true;
            }
            catch ( Exception ex )
            {
                // Exceptions reach the caller through this rethrow. There is no path that returns
                // false.
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the amount rows from the B050 work data with no request payload. NG_EXCEPTION,
        /// or a body that deserializes to null, gives null without a dialog.
        /// </summary>
        private async Task<IEnumerable<UdtKagamiKingakuRet>> GetWrkDotKagamiKingakuAsync()
        {
            try
            {
                var client = EsHttpClient.Instance;

                HttpResponseMessage response = await client.SendRequestAsync(
                    this,
                    K_ESCOMPASS_CLIENT_LIB.Constant.ServiceConstant.B050_GET_KAGAMI_KINGAKU );

                string result = ServiceUtility.GetStatus( response );

                // A status string outside the enum makes Enum.Parse throw inside the try, and the
                // catch below passes that exception on to the caller.
                if ( ( ServiceStatusConstant.B050_GET_WRK_DOT_KAGAMI_KINGAKU )Enum.Parse( typeof( ServiceStatusConstant.B050_GET_WRK_DOT_KAGAMI_KINGAKU ), result )
                    == ServiceStatusConstant.B050_GET_WRK_DOT_KAGAMI_KINGAKU.NG_EXCEPTION
                    || ServiceUtility.GetResponseObject<IEnumerable<UdtKagamiKingakuRet>>( response ) == null )
                {
                    return null;
                }

                return ( IEnumerable<UdtKagamiKingakuRet> )ServiceUtility.GetResponseObject<IEnumerable<UdtKagamiKingakuRet>>( response );
            }
            catch ( Exception ex )
            {
                throw ex;
            }
        }
        #endregion
	}
}
