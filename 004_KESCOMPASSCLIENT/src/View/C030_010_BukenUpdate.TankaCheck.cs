/*
 * Rereads the project and building records, in plain and DALRIVO form, by the numbers of the
 * records passed in, and copies only their TANKA_CHECK values onto the records the window holds.
 * The four snapshot fields hold the reread records, so they must be filled before LoadTankaData or
 * LoadTankaDataDALRIVO runs, or nothing is copied. The other helpers build the project and
 * building numbers for the update and for the operation log.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 物件情報編集画面の単価更新チェック (他のユーザーが単価情報を変えたかを読み直して比べる)
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        /// <summary>単価チェック時点の案件情報</summary>
        private UdtProjectInf ProjectPjInfo;

        /// <summary>単価チェック時点の案件情報 (DALRIVO)</summary>
        private UdtProjectDALRIVOInf ProjectDalrivoInfo;

        /// <summary>単価チェック時点の物件情報</summary>
        private UdtBukenInf BukenInf;

        /// <summary>単価チェック時点の物件情報 (DALRIVO)</summary>
        private UdtBukenDALRIVOInf BukenDALRIVOInf;

        /// <summary>更新する案件・物件の番号</summary>
        private UdtIOProjectBukenInf updateBukenPjInf;

        /// <summary>
        /// 参照のみで開いているか
        /// </summary>
        private Task<bool> IsReadOnly()
        {
            // Wraps readOnlyFlg in a task that is already complete, so awaiting it never waits.
            return Task.FromResult(readOnlyFlg);
        }

        private Task<UdtProjectInf> GetProjectInfAsync(UdtProjectInf info)
        {
            // Unlike the three wrappers below, a null fetch result is passed on as null here
            // rather than replaced with an empty object.
            return getProjectInfAsync(info?.PROJECT_NO);
        }

        private async Task<UdtProjectDALRIVOInf> GetProjectDALRIVOInfAsync(UdtProjectDALRIVOInf info)
        {
            // A null fetch result becomes a new empty object, so this wrapper never returns null.
            return await getProjectDALRIVOInfAsync(info?.PROJECT_NO) ?? new UdtProjectDALRIVOInf();
        }

        private async Task<UdtBukenInf> GetBukenInfAsync(UdtBukenInf info)
        {
            return await getBukenInfAsync(info?.BUKEN_NO) ?? new UdtBukenInf();
        }

        private async Task<UdtBukenDALRIVOInf> GetBukenDALRIVOInfAsync(UdtBukenDALRIVOInf info)
        {
            return await getBukenInfAsync_Brinetro(info?.BUKEN_NO) ?? new UdtBukenDALRIVOInf();
        }

        /// <summary>
        /// 更新する案件・物件の番号
        /// </summary>
        private UdtIOProjectBukenInf getUpdateBukenPjInf()
        {
            // PROJECT_NO falls back to the building record's number when projectInf or its
            // PROJECT_NO is null; BUKEN_NO stays null when bukenInf is null.
            return new UdtIOProjectBukenInf { PROJECT_NO = projectInf?.PROJECT_NO ?? bukenInf?.PROJECT_NO, BUKEN_NO = bukenInf?.BUKEN_NO };
        }

        /// <summary>
        /// 読み直した案件の単価情報を画面に移す
        /// </summary>
        private Task LoadTankaData()
        {
            // Only TANKA_CHECK is copied, and only when both records exist; otherwise the window's
            // value is left as it was.
            if (projectInf != null && ProjectPjInfo != null)
            {
                projectInf.TANKA_CHECK = ProjectPjInfo.TANKA_CHECK;
            }
            if (bukenInf != null && BukenInf != null)
            {
                bukenInf.TANKA_CHECK = BukenInf.TANKA_CHECK;
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// 読み直した案件の単価情報 (DALRIVO) を画面に移す
        /// </summary>
        private Task LoadTankaDataDALRIVO()
        {
            if (projectDALRIVOInf != null && ProjectDalrivoInfo != null)
            {
                projectDALRIVOInf.TANKA_CHECK = ProjectDalrivoInfo.TANKA_CHECK;
            }
            if (bukenDALRIVOInf != null && BukenDALRIVOInf != null)
            {
                bukenDALRIVOInf.TANKA_CHECK = BukenDALRIVOInf.TANKA_CHECK;
            }
            // Rebinds even when neither copy took place, which LoadTankaData does not do.
            brinetroControlBind();
            return Task.CompletedTask;
        }

        /// <summary>
        /// 操作ログに添える案件・物件の番号
        /// </summary>
        private Task<IDictionary<string, object>> CreateLogParam()
        {
            // A value is null when its record is null, but both keys are always present.
            IDictionary<string, object> param = new Dictionary<string, object>
            {
                { "PROJECT_NO", projectInf?.PROJECT_NO },
                { "BUKEN_NO", bukenInf?.BUKEN_NO },
            };
            return Task.FromResult(param);
        }
    }
}
