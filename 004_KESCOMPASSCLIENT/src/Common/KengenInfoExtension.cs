/*
 * Builds the permission records used for exclusive editing from a project, a department unit or a
 * tree node holding a project. Project records carry only the branch number, unit records add the
 * unit number, and the tree helper delegates to the project builder.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 案件・部単位から排他に使う権限情報を作る
    /// </summary>
    public static class KengenInfoExtension
    {
        /// <summary>
        /// 案件の権限情報 (権限205: 案件の編集)
        /// </summary>
        public static UdtKengenInf CreateKengenInfo205(this UdtProjectInf pjInf)
        {
            return new UdtKengenInf { EDA_NO = pjInf.EDA_NO };
        }

        /// <summary>
        /// 部単位の権限情報 (権限205: 部単位の編集)
        /// </summary>
        public static UdtKengenInf CreateKengenInfo205(this UdtIOProjectBukenInf buken)
        {
            return new UdtKengenInf { EDA_NO = buken.EDA_NO, BUKEN_NO = buken.BUKEN_NO };
        }

        /// <summary>
        /// 部単位の権限情報 (権限305: 項目 role の権限、部単位か、共同企業体No)
        /// </summary>
        public static UdtKengenInf CreateKengenInfo305(this UdtIOProjectBukenInf buken, long role, bool readOnly, bool isBuken, object kyodoKigyotaiNo = null)
        {
            return new UdtKengenInf { EDA_NO = buken.EDA_NO, BUKEN_NO = buken.BUKEN_NO };
        }

        /// <summary>
        /// ツリーのノードの案件の権限情報
        /// </summary>
        public static UdtKengenInf MatchProjectKengen(this VmTree<UdtProjectInf> node)
        {
            // A null node, or a node without a project, gives null instead of throwing.
            return node?.Tree?.CreateKengenInfo205();
        }
    }
}
