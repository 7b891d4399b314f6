/*
 * Wraps container and quality operations of a remote service in static methods that each check
 * their required string arguments, copy the arguments into the matching ARG request object and
 * pass it to MesHttpInterface.Get with the URL and an operation name. Each method follows the same
 * path. A missing required value returns a result with RESULT "FAIL" and a fixed message, and no
 * request is built. Otherwise, whatever MesHttpInterface.Get returns is handed straight back, and
 * any exception it raises becomes a "FAIL" result carrying the exception's message. The class
 * keeps no fields or shared state, so each call stands alone and this code imposes no order on the
 * calls.
 */
using JSON_RW_DLL.JSON;
using ARG = JSON_RW_DLL.JSON.ARG;
using JSON_RW_DLL.JSON.RET;
using System;
using System.Collections.Generic;

namespace JSON_RW_DLL
{
    /// <summary>
    ///用于存放操作类
    /// </summary>
    public partial class JSON_RW_Class_New
    {
        #region 容器
        /// <summary>
        /// 动态属性设置接口
        /// </summary>
        /// <param name="strURL">URL地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strCtNo">容器编号</param>
        /// <param name="listKeys">属性列表</param>
        /// <returns></returns>
        public static SetContainerMultiKeys SetContainerMultiKeys(string strURL, string strLoginID, string strClientID, string strCtNo, List<ARG.SetContainerMultiKeys.KEYLIST> listKeys, string strShoporder, string strStation)
        {
            // A required value fails if it is null, empty or made only of whitespace. listKeys is
            // tested only for null, so an empty list passes and is placed in KEYS as it is.
            // strShoporder and strStation are not checked at all and reach the request object as
            // given, null included.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strCtNo) ||
                listKeys == null)
            {
                // The request is never built on this path, so the remote operation is not invoked.
                // Callers get the same RESULT value here as for a caught exception, and only
                // MESSAGE tells the two cases apart.
                return new SetContainerMultiKeys
                {
                    RESULT = "FAIL",
                    MESSAGE = "SetContainerMultiKeys接口中，URL地址、登录标识、客户ID、容器编号、属性列表为必输项"
                };
            }
            else
            {
                // Values are copied exactly as passed, with no trimming or case change. A login ID
                // of " abc " passes the check and is stored with its spaces. KEYS refers to the
                // caller's own list object, not a copy.
                ARG.SetContainerMultiKeys Arg = new ARG.SetContainerMultiKeys
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    CT_NO = strCtNo,
                    KEYS = listKeys,
                    SHOPORDER = strShoporder,
                    STATION = strStation
                };

                // An exception of any type raised inside this block is turned into a failure
                // result instead of reaching the caller, so callers check RESULT and MESSAGE
                // rather than catching exceptions.
                try
                {
                    // The first type argument is the request type and the second is the response
                    // type. The response is returned without this method looking at its RESULT.
                    return MesHttpInterface.Get<ARG.SetContainerMultiKeys, SetContainerMultiKeys>(Arg, strURL, "SetContainerMultiKeys");
                }
                catch (Exception e)
                {
                    // Only e.Message is kept. The exception type, inner exceptions and stack trace
                    // are dropped, so the message text is all a caller has for diagnosing the
                    // failure.
                    return new SetContainerMultiKeys { RESULT = "FAIL", MESSAGE = e.Message };
                }
            }
        }
        /// <summary>
        /// 容器装箱接口
        /// </summary>
        /// <param name="strURL">URL地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strCtNo">容器编号</param>
        /// <param name="strSFC">SFC(物品编码)</param>
        /// <param name="strPlanID">计划Id</param>
        /// <returns></returns>
        public static ContainerPackingOne ContainerPacking(string strURL, string strLoginID, string strClientID, string strCtNo, string strSFC, string strPlanID)
        {
            // strPlanID is optional and may be null or blank. This overload is chosen when the
            // fifth argument is a string. A bare null in that position fits both ContainerPacking
            // overloads, so the compiler rejects the call as ambiguous unless the null is cast.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strCtNo) ||
                string.IsNullOrWhiteSpace(strSFC))
            {
                return new ContainerPackingOne
                {
                    RESULT = "FAIL",
                    MESSAGE = "ContainerPacking接口中，URL地址、登录标识、客户ID、容器编号、SFC(物品编码)为必输项"
                };
            }
            else
            {
                // This is the single-SFC request shape, where SFC is one string. The list overload
                // below uses ContainerPackingMany, whose SFC holds a list.
                ARG.ContainerPackingOne Arg = new ARG.ContainerPackingOne
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    CT_NO = strCtNo,
                    SFC = strSFC,
                    PLAN_ID = strPlanID
                };

                try
                {
                    // Both ContainerPacking overloads send the operation name "ContainerPacking".
                    // Only the request and response types tell them apart: this one returns
                    // ContainerPackingOne and the list form returns ContainerPackingMany.
                    return MesHttpInterface.Get<ARG.ContainerPackingOne, ContainerPackingOne>(Arg, strURL, "ContainerPacking");
                }
                catch (Exception e)
                {
                    // Only RESULT and MESSAGE are set. Every other member keeps whatever value a
                    // fresh ContainerPackingOne has.
                    return new ContainerPackingOne { RESULT = "FAIL", MESSAGE = e.Message };
                }
            }
        }
        /// <summary>
        /// 容器装箱接口
        /// </summary>
        /// <param name="strURL">URL地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strCtNo">容器编号</param>
        /// <param name="listSFC">SFC(物品编码)列表</param>
        /// <param name="strPlanID">计划Id</param>
        /// <returns></returns>
        public static ContainerPackingMany ContainerPacking(string strURL, string strLoginID, string strClientID, string strCtNo, List<string> listSFC, string strPlanID)
        {
            // An empty list is refused here as well as a null one, unlike the listKeys check in
            // SetContainerMultiKeys. Because || short-circuits, a null list never reaches Count.
            // The entries themselves are not inspected, so a list such as ["A", "", null] passes.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strCtNo) ||
                listSFC == null ||
                listSFC.Count == 0)
            {
                return new ContainerPackingMany
                {
                    RESULT = "FAIL",
                    MESSAGE = "ContainerPacking接口中，URL地址、登录标识、客户ID、容器编号、SFC(物品编码)列表为必输项"
                };
            }
            else
            {
                // SFC is assigned the caller's list itself, not a copy. Duplicate or blank entries
                // are not removed here.
                ARG.ContainerPackingMany Arg = new ARG.ContainerPackingMany
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    CT_NO = strCtNo,
                    SFC = listSFC,
                    PLAN_ID = strPlanID
                };
                try
                {
                    // The operation name matches the single-SFC overload, while the request and
                    // response types are the Many variants.
                    return MesHttpInterface.Get<ARG.ContainerPackingMany, ContainerPackingMany>(Arg, strURL, "ContainerPacking");
                }
                catch (Exception e)
                {
                    // The failure is typed ContainerPackingMany, so a list call yields the same
                    // result type whether it fails or not.
                    return new ContainerPackingMany { RESULT = "FAIL", MESSAGE = e.Message };
                }
            }
        }
        /// <summary>
        /// 根据容器编号查询该容器的在制产品信息接口
        /// </summary>
        /// <param name="strURL">URL地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strCtNo">容器编号</param>
        /// <returns></returns>
        public static GetContainerSfcs GetContainerSfcs(string strURL, string strLoginID, string strClientID, string strCtNo)
        {
            // Only the three common values and the container number are needed. No SFC or plan
            // value takes part in this query.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strCtNo))
            {
                return new GetContainerSfcs
                {
                    RESULT = "FAIL",
                    MESSAGE = "GetContainerSfcs接口中，URL地址、登录标识、客户ID、容器编号为必输项"
                };
            }
            else
            {
                // The request carries only login, client and container number.
                ARG.GetContainerSfcs Arg = new ARG.GetContainerSfcs
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    CT_NO = strCtNo
                };

                try
                {
                    // The returned object is passed back unexamined. This method adds no check on
                    // its content, so an empty answer from the service is not turned into a
                    // failure here.
                    return MesHttpInterface.Get<ARG.GetContainerSfcs, GetContainerSfcs>(Arg, strURL, "GetContainerSfcs");
                }
                catch (Exception e)
                {
                    return new GetContainerSfcs { RESULT = "FAIL", MESSAGE = e.Message };
                }
            }
        }
        /// <summary>
        /// 根据容器编号查询容器内的SFC数量接口
        /// </summary>
        /// <param name="strURL">URL地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strCtNo">容器编号</param>
        /// <returns></returns>
        public static GetSfcCountByCtNo GetSfcCountByCtNo(string strURL, string strLoginID, string strClientID, string strCtNo)
        {
            // The inputs and the shape of the request match GetContainerSfcs. Only the request
            // type, the response type and the operation name differ.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strCtNo))
            {
                return new GetSfcCountByCtNo
                {
                    RESULT = "FAIL",
                    MESSAGE = "GetSfcCountByCtNo接口中，URL地址、登录标识、客户ID、容器编号为必输项"
                };
            }
            else
            {
                // Any count comes from the service response. This method computes nothing from the
                // container number itself.
                ARG.GetSfcCountByCtNo Arg = new ARG.GetSfcCountByCtNo
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    CT_NO = strCtNo
                };

                try
                {
                    // The operation name "GetSfcCountByCtNo" is the only value besides the request
                    // that selects what the call does.
                    return MesHttpInterface.Get<ARG.GetSfcCountByCtNo, GetSfcCountByCtNo>(Arg, strURL, "GetSfcCountByCtNo");
                }
                catch (Exception e)
                {
                    return new GetSfcCountByCtNo { RESULT = "FAIL", MESSAGE = e.Message };
                }
            }
        }
        /// <summary>
        /// 根据SFC获取所装容器数量及容器编号接口
        /// </summary>
        /// <param name="strURL">URL地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSfc">SFC</param>
        /// <returns></returns>
        public static GetContainerBySfc GetContainerBySfc(string strURL, string strLoginID, string strClientID, string strSfc)
        {
            // The key here is an SFC rather than a container number, and no container argument
            // exists. The lookup therefore runs in the opposite direction to GetContainerSfcs.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strSfc))
            {
                return new GetContainerBySfc
                {
                    RESULT = "FAIL",
                    MESSAGE = "GetContainerBySfc接口中，URL地址、登录标识、客户ID、SFC为必输项"
                };
            }
            else
            {
                // The SFC is sent unchanged. A value with surrounding blanks passes the check
                // because only strings made entirely of whitespace are rejected: " S1 " is
                // accepted and "   " is not.
                ARG.GetContainerBySfc Arg = new ARG.GetContainerBySfc
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    SFC = strSfc
                };

                try
                {
                    return MesHttpInterface.Get<ARG.GetContainerBySfc, GetContainerBySfc>(Arg, strURL, "GetContainerBySfc");
                }
                catch (Exception e)
                {
                    // This keeps the same failure shape as every other method here: RESULT "FAIL"
                    // and the exception text.
                    return new GetContainerBySfc { RESULT = "FAIL", MESSAGE = e.Message };
                }
            }
        }
        /// <summary>
        /// 容器拆包接口（单个SFC）
        /// </summary>
        /// <param name="strURL">URL地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strCtNo">容器编号</param>
        /// <param name="strSFC">SFC(物品编码)</param>
        /// <param name="strRemark">备注</param>
        /// <param name="strPlanID">计划Id</param>
        /// <returns></returns>
        public static ContainerOut ContainerOut(string strURL, string strLoginID, string strClientID, string strCtNo, string strSFC, string strRemark, string strPlanID)
        {
            // The container and the SFC are required. strRemark and strPlanID are optional and are
            // forwarded even when null or blank.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strCtNo) ||
                string.IsNullOrWhiteSpace(strSFC))
            {
                // Both ContainerOut overloads share this return type, so the type of a result does
                // not show which form produced it.
                return new ContainerOut
                {
                    RESULT = "FAIL",
                    MESSAGE = "ContainerOut接口中，URL地址、登录标识、客户ID、容器编号、SFC(物品编码)为必输项"
                };
            }
            else
            {
                // The request type is ContainerOutOne, even though the method's result type is the
                // shared ContainerOut.
                ARG.ContainerOutOne Arg = new ARG.ContainerOutOne
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    CT_NO = strCtNo,
                    SFC = strSFC,
                    REMARK = strRemark,
                    PLAN_ID = strPlanID
                };

                try
                {
                    // This overload shares the operation name "ContainerOut" with the list
                    // overload that follows.
                    return MesHttpInterface.Get<ARG.ContainerOutOne, ContainerOut>(Arg, strURL, "ContainerOut");
                }
                catch (Exception e)
                {
                    return new ContainerOut { RESULT = "FAIL", MESSAGE = e.Message };
                }
            }
        }
        /// <summary>
        /// 容器拆包接口（多个SFC）
        /// </summary>
        /// <param name="strURL">URL地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strCtNo">容器编号</param>
        /// <param name="listSFC">SFC(物品编码)列表</param>
        /// <param name="strRemark">备注</param>
        /// <param name="strPlanID">计划Id</param>
        /// <returns></returns>
        public static ContainerOut ContainerOut(string strURL, string strLoginID, string strClientID, string strCtNo, List<string> listSFC, string strRemark, string strPlanID)
        {
            // An empty or null list fails, as in the list form of ContainerPacking, but a list
            // with blank entries does not. A bare null as the fifth argument fits both
            // ContainerOut overloads and needs a cast to compile.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strCtNo) ||
                listSFC == null ||
                listSFC.Count == 0)
            {
                return new ContainerOut
                {
                    RESULT = "FAIL",
                    MESSAGE = "ContainerOut接口中，URL地址、登录标识、客户ID、容器编号、SFC(物品编码)列表为必输项"
                };
            }
            else
            {
                // SFC takes the caller's list by reference. REMARK and PLAN_ID are the same
                // optional values as in the single form.
                ARG.ContainerOutMany Arg = new ARG.ContainerOutMany
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    CT_NO = strCtNo,
                    SFC = listSFC,
                    REMARK = strRemark,
                    PLAN_ID = strPlanID
                };
                try
                {
                    // The request type is ContainerOutMany, and the response type is the same
                    // ContainerOut the single overload uses.
                    return MesHttpInterface.Get<ARG.ContainerOutMany, ContainerOut>(Arg, strURL, "ContainerOut");
                }
                catch (Exception e)
                {
                    // A thrown exception and a validation failure produce the same result type,
                    // told apart only by MESSAGE.
                    return new ContainerOut { RESULT = "FAIL", MESSAGE = e.Message };
                }
            }
        }
        /// <summary>
        /// 容器清包接口
        /// </summary>
        /// <param name="strURL">URL地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strCtNo">容器编号</param>
        /// <returns></returns>
        public static ContainerClear ContainerClear(string strURL, string strLoginID, string strClientID, string strCtNo)
        {
            // Besides the three common values, only the container number is needed. No SFC is
            // given, so nothing here identifies individual items.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strCtNo))
            {
                return new ContainerClear
                {
                    RESULT = "FAIL",
                    MESSAGE = "ContainerClear接口中，URL地址、登录标识、客户ID、容器编号为必输项"
                };
            }
            else
            {
                // With just three fields set, this is the smallest request in the container group.
                ARG.ContainerClear Arg = new ARG.ContainerClear
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    CT_NO = strCtNo
                };

                try
                {
                    // The result is returned as MesHttpInterface produced it, with no further
                    // check in this method.
                    return MesHttpInterface.Get<ARG.ContainerClear, ContainerClear>(Arg, strURL, "ContainerClear");
                }
                catch (Exception e)
                {
                    return new ContainerClear { RESULT = "FAIL", MESSAGE = e.Message };
                }
            }
        }
        #endregion

        #region 质量
        /// <summary>
        /// 创建送检单
        /// </summary>
        /// <param name="strURL">URL地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSJStation">送检工站名称</param>
        /// <param name="strCJStation">抽检工站名称</param>
        /// <param name="strBatchNo">批次号</param>
        /// <param name="strProject">项目</param>
        /// <param name="strProduct">产品</param>
        /// <param name="strShoporder">工单</param>
        /// <param name="strLine">线别</param>
        /// <param name="strSchedulingID">作业ID</param>
        /// <param name="strType">抽检类型</param>
        /// <param name="strBatchQty">批量数量</param>
        /// <param name="strQualityQty">送检数量</param>
        /// <param name="strTestResult">测试结果</param>
        /// <param name="strRemarks">备注</param>
        /// <returns></returns>
        public static AddQuality AddQuality(string strURL, string strLoginID, string strClientID, string strSJStation, string strCJStation, string strBatchNo, string strProject,
                                            string strProduct, string strShoporder, string strLine, string strSchedulingID, string strType, string strBatchQty, string strQualityQty, string strTestResult, string strRemarks = null)
        {
            // Validation runs in two stages. This first stage needs the URL, login, client and
            // batch number. Every other parameter, including the quantities and the test result,
            // is optional here and may arrive as null.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strBatchNo)
                )
            {
                // Because this returns early, a call that lacks both the batch number and both
                // station names reports only this message.
                return new AddQuality
                {
                    RESULT = "FAIL",
                    MESSAGE = "AddQuality接口中，URL地址、登录标识、客户ID、批次号为必输项"
                };
            }

            // In the second stage, at least one of the two station names must be non-blank. For
            // example, SJ = null with CJ = "  " fails. SJ = " " with CJ = "ST2" passes, and the
            // blank SJ value is still sent as " ".
            if (string.IsNullOrWhiteSpace(strSJStation) && string.IsNullOrWhiteSpace(strCJStation))
            {
                return new AddQuality
                {
                    RESULT = "FAIL",
                    MESSAGE = "AddQuality接口中，送检工站名称和抽检工站名称至少输入一个"
                };
            }

            // There is no else branch, because the two early returns ensure this point is reached
            // only after both checks pass. BATCH_QTY and QUALITY_QTY are strings passed through as
            // given, so no numeric parsing or range check happens: "-5" or "abc" would be
            // forwarded.
            ARG.AddQuality Arg = new ARG.AddQuality
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SJ_STATION = strSJStation,
                CJ_STATION = strCJStation,
                BATCH_NO = strBatchNo,
                PROJECT = strProject,
                PRODUCT = strProduct,
                SHOPORDER = strShoporder,
                LINE = strLine,
                SCHEDULING_ID = strSchedulingID,
                TYPE = strType,
                BATCH_QTY = strBatchQty,
                QUALITY_QTY = strQualityQty,
                TEST_RESULT = strTestResult,
                REMARKS = strRemarks
            };

            try
            {
                // strRemarks defaults to null, so callers who leave it out send a null REMARKS.
                return MesHttpInterface.Get<ARG.AddQuality, AddQuality>(Arg, strURL, "AddQuality");
            }
            catch (Exception e)
            {
                // The exception text becomes MESSAGE. Nothing about how far the remote call got is
                // reported.
                return new AddQuality { RESULT = "FAIL", MESSAGE = e.Message };
            }
        }
        /// <summary>
        /// 送检单查询接口
        /// <param name="strURL">URL地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        ///<param name="strBatchNo">批次号</param>
        /// <returns></returns>
        public static GetQualityInfo GetQualityInfo(string strURL, string strLoginID, string strClientID, string strBatchNo)
        {
            // The lookup is keyed by batch number. It applies the same four-field rule as the
            // first stage of AddQuality, without the station check.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strBatchNo))
            {
                return new GetQualityInfo
                {
                    RESULT = "FAIL",
                    MESSAGE = "GetQualityInfo接口中，URL地址、登录标识、客户ID、批次号为必输项"
                };
            }
            else
            {
                // Only the batch number identifies the record. No station, line or work order
                // narrows the query.
                ARG.GetQualityInfo Arg = new ARG.GetQualityInfo
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    BATCH_NO = strBatchNo
                };

                try
                {
                    // The response is returned as received.
                    return MesHttpInterface.Get<ARG.GetQualityInfo, GetQualityInfo>(Arg, strURL, "GetQualityInfo");
                }
                catch (Exception e)
                {
                    return new GetQualityInfo { RESULT = "FAIL", MESSAGE = e.Message };
                }
            }
        }

        /// <summary>
        /// 送检批次获取接口
        /// </summary>
        /// <param name="strURL">URL地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strShoporder">工单</param>
        /// <param name="strLine">线别</param>
        /// <param name="strStationID">工站ID</param>
        /// <returns></returns>
        public static GetQualityBatch GetQualityBatch(string strURL, string strLoginID, string strClientID, string strShoporder, string strLine, string strStationID)
        {
            // All six inputs are required, including the line and the station ID. A blank in any
            // one of them fails, and the message lists the whole set rather than the field that
            // was missing.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strShoporder) ||
                string.IsNullOrWhiteSpace(strLine) ||
                string.IsNullOrWhiteSpace(strStationID))
            {
                return new GetQualityBatch
                {
                    RESULT = "FAIL",
                    MESSAGE = "GetQualityBatch接口中，URL地址、登录标识、客户ID、工单、线别、工站ID为必输项"
                };
            }
            else
            {
                // STATION_ID holds an identifier, separate from the station-name fields SJ_STATION
                // and CJ_STATION used by AddQuality.
                ARG.GetQualityBatch Arg = new ARG.GetQualityBatch
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    SHOPORDER = strShoporder,
                    LINE = strLine,
                    STATION_ID = strStationID
                };

                try
                {
                    // The operation name and the two type arguments all read GetQualityBatch and
                    // have to stay in step if one changes.
                    return MesHttpInterface.Get<ARG.GetQualityBatch, GetQualityBatch>(Arg, strURL, "GetQualityBatch");
                }
                catch (Exception e)
                {
                    return new GetQualityBatch { RESULT = "FAIL", MESSAGE = e.Message };
                }
            }
        }

        /// <summary>
        /// 获取工站绑定抽检方案信息接口
        /// </summary>
        /// <param name="strURL">URL地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strStation">工站名称</param>
        /// <returns></returns>
        public static GetStationQualityScheme GetStationQualityScheme(string strURL, string strLoginID, string strClientID, string strStation)
        {
            // The key is a station name, not a station ID, which sets this method apart from
            // GetQualityBatch and GetSfcQualityBatch.
            if (string.IsNullOrWhiteSpace(strURL) ||
                        string.IsNullOrWhiteSpace(strLoginID) ||
                        string.IsNullOrWhiteSpace(strClientID) ||
                        string.IsNullOrWhiteSpace(strStation)
                        )
            {
                return new GetStationQualityScheme
                {
                    RESULT = "FAIL",
                    MESSAGE = "GetStationQualityScheme接口中，URL地址、登录标识、客户ID、工站为必输项"
                };
            }
            else
            {
                // STATION carries the name exactly as passed, including any surrounding spaces.
                ARG.GetStationQualityScheme Arg = new ARG.GetStationQualityScheme
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    STATION = strStation
                };

                try
                {
                    // The response comes back unchanged.
                    return MesHttpInterface.Get<ARG.GetStationQualityScheme, GetStationQualityScheme>(Arg, strURL, "GetStationQualityScheme");
                }
                catch (Exception e)
                {
                    return new GetStationQualityScheme { RESULT = "FAIL", MESSAGE = e.Message };
                }
            }
        }

        /// <summary>
        /// 指定SFC抽检信息获取接口
        /// </summary>
        /// <param name="strURL">URL地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSFC">SFC序列号</param>
        /// <param name="strLine">线别</param>
        /// <param name="strStationID">工站ID</param>
        /// <param name="strSchemeID">抽检方案ID</param>
        /// <returns></returns>
        public static GetSfcQualityBatch GetSfcQualityBatch(string strURL, string strLoginID, string strClientID, string strSFC, string strLine, string strStationID, string strSchemeID)
        {
            // Seven values are required. The checks run in a different order from the fields in
            // the message, but since all are joined by || and have no side effects, the order only
            // decides where evaluation stops, not the outcome.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strSchemeID) ||
                string.IsNullOrWhiteSpace(strSFC) ||
                string.IsNullOrWhiteSpace(strLine) ||
                string.IsNullOrWhiteSpace(strStationID))
            {
                return new GetSfcQualityBatch
                {
                    RESULT = "FAIL",
                    MESSAGE = "GetSfcQualityBatch接口中，URL地址、登录标识、客户ID、SFC、线别、工站ID、抽检方案ID为必输项"
                };
            }
            else
            {
                // This takes the same SFC, line and station ID as GetQualityBatchLog but adds
                // SCHEME_ID.
                ARG.GetSfcQualityBatch Arg = new ARG.GetSfcQualityBatch
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    SFC = strSFC,
                    LINE = strLine,
                    STATION_ID = strStationID,
                    SCHEME_ID = strSchemeID
                };

                try
                {
                    // Request and response types both match the method name, which is also the
                    // operation name sent.
                    return MesHttpInterface.Get<ARG.GetSfcQualityBatch, GetSfcQualityBatch>(Arg, strURL, "GetSfcQualityBatch");
                }
                catch (Exception e)
                {
                    return new GetSfcQualityBatch { RESULT = "FAIL", MESSAGE = e.Message };
                }
            }
        }

        /// <summary>
        /// 指定SFC抽检信息获取接口
        /// </summary>
        /// <param name="strURL">URL地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSFC">SFC序列号</param>
        /// <param name="strLine">线别</param>
        /// <param name="strStationID">工站ID</param>
        /// <returns></returns>
        public static GetQualityBatchLog GetQualityBatchLog(string strURL, string strLoginID, string strClientID, string strSFC, string strLine, string strStationID)
        {
            // The inputs are the same six as GetSfcQualityBatch, minus the scheme ID, and each is
            // required.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strSFC) ||
                string.IsNullOrWhiteSpace(strLine) ||
                string.IsNullOrWhiteSpace(strStationID))
            {
                return new GetQualityBatchLog
                {
                    RESULT = "FAIL",
                    MESSAGE = "GetQualityBatch接口中，URL地址、登录标识、客户ID、SFC、线别、工站ID为必输项"
                };
            }
            else
            {
                // The request carries the SFC, line and station ID, with no scheme, batch or
                // work-order field.
                ARG.GetQualityBatchLog Arg = new ARG.GetQualityBatchLog
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    SFC = strSFC,
                    LINE = strLine,
                    STATION_ID = strStationID
                };

                try
                {
                    // The operation name sent is "GetQualityBatchLog". The failure message above
                    // is returned exactly as written.
                    return MesHttpInterface.Get<ARG.GetQualityBatchLog, GetQualityBatchLog>(Arg, strURL, "GetQualityBatchLog");
                }
                catch (Exception e)
                {
                    return new GetQualityBatchLog { RESULT = "FAIL", MESSAGE = e.Message };
                }
            }
        }

        /// <summary>
        /// 不合格记录更新接口
        /// </summary>
        /// <param name="strURL">URL地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSFC">SFC</param>
        /// <param name="strSJStation">送检工站</param>
        /// <param name="strCJStation">抽样工站</param>
        /// <param name="strProject">项目</param>
        /// <param name="strProduct">产品</param>
        /// <param name="strShoporder">工单</param>
        /// <param name="strLine">线别</param>
        /// <param name="strSchedulingID">作业ID</param>
        /// <param name="strType">类型</param>
        /// <param name="strBoxNo">盒子编号</param>
        /// <param name="strTestResult">测试结果</param>
        /// <param name="strNcCode">不合格代码</param>
        /// <param name="strNcDesc">不合格描述</param>
        /// <param name="strSeverity">缺陷等级</param>
        /// <param name="strRemark">备注</param>
        /// <param name="strBatchNo">批次号</param>
        /// <returns></returns>
        public static UpdateQualityLog UpdateQualityLog(string strURL, string strLoginID, string strClientID, string strSFC, string strSJStation, string strCJStation, string strProject,
                                           string strProduct, string strShoporder, string strLine, string strSchedulingID, string strType, string strBoxNo, string strTestResult,
                                           string strNcCode, string strNcDesc, string strSeverity, string strRemark, string strBatchNo)
        {
            // Only the SFC is required beyond the three common values. The batch number, NC code,
            // severity and the other fields are optional. This follows the same two-stage pattern
            // as AddQuality, with the station rule checked second.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strSFC)
                )
            {
                return new UpdateQualityLog
                {
                    RESULT = "FAIL",
                    MESSAGE = "UpdateQualityLog接口中，URL地址、登录标识、客户ID、SFC为必输项"
                };
            }

            // Because the first check returns early, a call missing both the SFC and both stations
            // reports only the first message.
            if (string.IsNullOrWhiteSpace(strSJStation) && string.IsNullOrWhiteSpace(strCJStation))
            {
                return new UpdateQualityLog
                {
                    RESULT = "FAIL",
                    MESSAGE = "UpdateQualityLog接口中，送检工站名称和抽检工站名称至少输入一个"
                };
            }

            // strNcDesc maps to NC_DES. The field list is identical to the one in AddQualityLog,
            // and only the request type differs.
            ARG.UpdateQualityLog Arg = new ARG.UpdateQualityLog
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC,
                SJ_STATION = strSJStation,
                CJ_STATION = strCJStation,
                PROJECT = strProject,
                PRODUCT = strProduct,
                SHOPORDER = strShoporder,
                LINE = strLine,
                SCHEDULING_ID = strSchedulingID,
                TYPE = strType,
                BOX_NO = strBoxNo,
                TEST_RESULT = strTestResult,
                NC_CODE = strNcCode,
                NC_DES = strNcDesc,
                SEVERITY = strSeverity,
                REMARK = strRemark,
                BATCH_NO = strBatchNo
            };

            try
            {
                // The operation name "UpdateQualityLog" is what separates this call from
                // AddQualityLog, which takes identical arguments.
                return MesHttpInterface.Get<ARG.UpdateQualityLog, UpdateQualityLog>(Arg, strURL, "UpdateQualityLog");
            }
            catch (Exception e)
            {
                return new UpdateQualityLog { RESULT = "FAIL", MESSAGE = e.Message };
            }
        }

        /// <summary>
        /// 不合格记录添加接口
        /// </summary>
        /// <param name="strURL">URL地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSFC">SFC</param>
        /// <param name="strSJStation">送检工站</param>
        /// <param name="strCJStation">抽样工站</param>
        /// <param name="strProject">项目</param>
        /// <param name="strProduct">产品</param>
        /// <param name="strShoporder">工单</param>
        /// <param name="strLine">线别</param>
        /// <param name="strSchedulingID">作业ID</param>
        /// <param name="strType">类型</param>
        /// <param name="strBoxNo">盒子编号</param>
        /// <param name="strTestResult">测试结果</param>
        /// <param name="strNcCode">不合格代码</param>
        /// <param name="strNcDesc">不合格描述</param>
        /// <param name="strSeverity">缺陷等级</param>
        /// <param name="strRemark">备注</param>
        /// <param name="strBatchNo">批次号</param>
        /// <returns></returns>
        public static AddQualityLog AddQualityLog(string strURL, string strLoginID, string strClientID, string strSFC, string strSJStation, string strCJStation, string strProject,
                                   string strProduct, string strShoporder, string strLine, string strSchedulingID, string strType, string strBoxNo, string strTestResult,
                                   string strNcCode, string strNcDesc, string strSeverity, string strRemark, string strBatchNo)
        {
            // The argument list and both validation stages mirror UpdateQualityLog. The two
            // methods differ only in request type, response type and operation name.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strSFC)
                )
            {
                return new AddQualityLog
                {
                    RESULT = "FAIL",
                    MESSAGE = "AddQualityLog接口中，URL地址、登录标识、客户ID、SFC为必输项"
                };
            }

            // Either station name alone is enough to pass. A whitespace-only value counts as
            // absent.
            if (string.IsNullOrWhiteSpace(strSJStation) && string.IsNullOrWhiteSpace(strCJStation))
            {
                return new AddQualityLog
                {
                    RESULT = "FAIL",
                    MESSAGE = "AddQualityLog接口中，送检工站名称和抽检工站名称至少输入一个"
                };
            }

            // BATCH_NO may be null here, because strBatchNo is not among the required values.
            ARG.AddQualityLog Arg = new ARG.AddQualityLog
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC,
                SJ_STATION = strSJStation,
                CJ_STATION = strCJStation,
                PROJECT = strProject,
                PRODUCT = strProduct,
                SHOPORDER = strShoporder,
                LINE = strLine,
                SCHEDULING_ID = strSchedulingID,
                TYPE = strType,
                BOX_NO = strBoxNo,
                TEST_RESULT = strTestResult,
                NC_CODE = strNcCode,
                NC_DES = strNcDesc,
                SEVERITY = strSeverity,
                REMARK = strRemark,
                BATCH_NO = strBatchNo
            };

            try
            {
                // The response is returned unchanged.
                return MesHttpInterface.Get<ARG.AddQualityLog, AddQualityLog>(Arg, strURL, "AddQualityLog");
            }
            catch (Exception e)
            {
                return new AddQualityLog { RESULT = "FAIL", MESSAGE = e.Message };
            }
        }

        /// <summary>
        /// 获取准备送检工单批次
        /// </summary>
        /// <param name="strURL">URL地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strShoporder">工单</param>
        /// <param name="strSjStation">送检工站</param>
        /// <param name="strCjStation">抽检工站</param>
        /// <param name="strLine">线别</param>
        /// <param name="strType">类型</param>
        /// <returns></returns>
        public static GetReadyQualityBatchNo GetReadyQualityBatchNo(string strURL, string strLoginID, string strClientID, string strShoporder, string strSjStation, string strCjStation, string strLine, string strType)
        {
            // Here strSjStation alone is required among the stations. strCjStation may be blank
            // and is forwarded as given, unlike AddQuality, where either station suffices. strType
            // is also required here.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strShoporder) ||
                string.IsNullOrWhiteSpace(strSjStation) ||
                string.IsNullOrWhiteSpace(strLine) ||
                string.IsNullOrWhiteSpace(strType))
            {
                return new GetReadyQualityBatchNo
                {
                    RESULT = "FAIL",
                    MESSAGE = "GetReadyQualityBatchNo接口中，URL地址、登录标识、客户ID、工单、送检工站、线别、抽检类型为必输项"
                };
            }
            else
            {
                // CJ_STATION is copied even when blank, so the request always has the field set to
                // whatever the caller passed.
                ARG.GetReadyQualityBatchNo Arg = new ARG.GetReadyQualityBatchNo
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    SHOPORDER = strShoporder,
                    SJ_STATION = strSjStation,
                    CJ_STATION = strCjStation,
                    LINE = strLine,
                    TYPE = strType
                };

                try
                {
                    // The result is returned unexamined.
                    return MesHttpInterface.Get<ARG.GetReadyQualityBatchNo, GetReadyQualityBatchNo>(Arg, strURL, "GetReadyQualityBatchNo");
                }
                catch (Exception e)
                {
                    return new GetReadyQualityBatchNo { RESULT = "FAIL", MESSAGE = e.Message };
                }
            }
        }

        /// <summary>
        /// 送检批次添加产品接口
        /// </summary>
        /// <param name="strURL">URL地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strBatchNo">批次号</param>
        /// <param name="strSfc">SFC</param>
        /// <returns></returns>
        public static AddQualitySfc AddQualitySfc(string strURL, string strLoginID, string strClientID, string strBatchNo, string strSfc)
        {
            // One SFC is added per call. There is no list overload, so adding several SFCs takes
            // several calls.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strBatchNo) ||
                string.IsNullOrWhiteSpace(strSfc))
            {
                return new AddQualitySfc
                {
                    RESULT = "FAIL",
                    MESSAGE = "AddQualitySfc接口中，URL地址、登录标识、客户ID、批次号、SFC为必输项"
                };
            }
            else
            {
                // The batch number and the SFC are the only values besides the common pair.
                ARG.AddQualitySfc Arg = new ARG.AddQualitySfc
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    BATCH_NO = strBatchNo,
                    SFC = strSfc
                };

                try
                {
                    // The response comes back as MesHttpInterface produced it.
                    return MesHttpInterface.Get<ARG.AddQualitySfc, AddQualitySfc>(Arg, strURL, "AddQualitySfc");
                }
                catch (Exception e)
                {
                    return new AddQualitySfc { RESULT = "FAIL", MESSAGE = e.Message };
                }
            }
        }

        /// <summary>
        /// 关闭送检批次状态
        /// </summary>
        /// <param name="strURL">URL地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strBatchNo">批次号</param>
        /// <returns></returns>
        public static CloseQualityBatch CloseQualityBatch(string strURL, string strLoginID, string strClientID, string strBatchNo)
        {
            // Only the batch number identifies what is closed.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strBatchNo))
            {
                return new CloseQualityBatch
                {
                    RESULT = "FAIL",
                    MESSAGE = "CloseQualityBatch接口中，URL地址、登录标识、客户ID、批次号、SFC为必输项"
                };
            }
            else
            {
                // A single batch number is the whole payload beyond the common pair. The trailing
                // comma in the initializer is valid C#.
                ARG.CloseQualityBatch Arg = new ARG.CloseQualityBatch
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    BATCH_NO = strBatchNo,
                };

                try
                {
                    // Both type arguments and the operation name are CloseQualityBatch.
                    return MesHttpInterface.Get<ARG.CloseQualityBatch, CloseQualityBatch>(Arg, strURL, "CloseQualityBatch");
                }
                catch (Exception e)
                {
                    return new CloseQualityBatch { RESULT = "FAIL", MESSAGE = e.Message };
                }
            }
        }

        #endregion

    }



}
