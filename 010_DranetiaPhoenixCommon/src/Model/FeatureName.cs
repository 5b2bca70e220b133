/*
 * Feature identifiers with no explicit values, so each one's underlying number follows declaration
 * order. Inserting a member anywhere shifts every later value, including UNKNOWN, which is
 * declared last.
 */
namespace Dranetia.Phoenix.Common.Model
{
    public enum FeatureName
    {
        E1_COR_SUP,
        E1_COR_SVR,
        E2_COR_SVR,
        E1_COR_SW,
        E2_COR_SW,
        E1_MGW_SUP,
        E1_MGW_SVR,
        E2_MGW_SVR,
        E1_MGW_SW,
        E2_MGW_SW,
        E1_NSM,
        E2_NSM,
        E1_OPS,
        E1_VSM,
        E2_VSM_SVR,
        E1_VXS_SVR,
        E2_VXS_SVR,
        E1_VXS_SW,
        E2_VXS_SW,
        E2_AGG_1C,
        E2_DSS_1UP,
        E2_1C_ADD,
        E2_1C_SUP3,
        E2_1C_SUP1,
        E2_AGG_1CP,
        E2_AGG_1P,
        E2_EVAL,
        E2_EVAL_EXT,
        E2_NSM_1UP,
        E2_SUP_EXT_1C1D,
        U1_AGG,
        U1_CMG,
        U1_COR_SUP,
        U1_COR_SVR,
        U1_COR_SW,
        U1_MGW_SUP,
        U1_MGW_SVR,
        U1_MGW_SW,
        U1_NSM,
        U1_OPS,
        U1_VSM,
        U1_VXS_SVR,
        U1_VXS_SW,
        VX_DEVICE_GRACE,
        VX_SITE_GRACE,
        A1_3DMOUSE,
        A1_ENH_DEC,
        A1_KBD,
        VX_SVR,
        VX_WKS,

        /// <summary>
        /// The P2 group sits after all earlier groups; new members placed before UNKNOWN keep it
        /// the final value.
        /// </summary>
        P2_1C,
        P2_1C_ADD,
        P2_1C_SUP1,
        P2_PRO_SVR,
        P2_PRO_SW,
        P2_EVAL,
        P2_LITE_EXTENSION,
        P2_LITE,
        P2_LITE_EXT,
        P2_1C_SUP3,
        P2_SUP_EXT_1C1D,

        UNKNOWN
    }
}
