/*
 * Exposes MES operations as static methods of the partial JSON_RW_Class_New. The operations are
 * completion with test-data collection (single and batch, good and nonconforming), moving an SFC
 * to a station or work order, serializing and unserializing, automatic work-order change, and
 * freezing. Every method takes the same path: it checks its required string arguments with
 * IsNullOrWhiteSpace and returns a FAIL result with a fixed message at the first missing group. It
 * then copies its arguments into the matching ARG request and hands that request, the URL and the
 * operation name to MesHttpInterface.Get. Any exception from that call comes back as a FAIL result
 * carrying ex.Message, so callers judge every outcome by RESULT and MESSAGE alone. No static state
 * is kept here between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JSON_RW_DLL.JSON;
using ARG = JSON_RW_DLL.JSON.ARG;
using RET = JSON_RW_DLL.JSON.RET;


namespace JSON_RW_DLL
{
    /// <summary>
    /// JSON_RW_Class_New 是 MES 接口新方法
    /// </summary>
    public partial class JSON_RW_Class_New
    {
        /// <summary>
        /// CompleteAndTestDataCollect
        /// MES SYSTEM API function
        /// 完工拖为，工站变更，且收集测试数据的方法
        /// </summary>
        public static RET.CompleteAndTestDataCollect CompleteAndTestDataCollect(
                                                            string strURL,                      // MES接口地址URL
                                                            string strLoginID,                  // 登陆标识
                                                            string strClientID,                 // 客户端标识
                                                            string strSFC,                      // SFC编号
                                                            string strSchedulingID,             // 工单编号
                                                            string strStationID,                // 工站标识
                                                            string strStationName,              // 工站名称
                                                            string strLogOperation,             // 操作类型
                                                            string strLogResource,              // 操作资源
                                                            string strTestTime,                 // 测试时间
                                                            string strWorkStation,              // 工作站
                                                            string strLogOperator,              // 操作员
                                                            string strOrderNo,                  // 原始订单编号
                                                            string strQualityBatchNum,          // 质量批次
                                                            string strBoardCount,               // 产品个数
                                                            string strRemark,                   // 其他标识
                                                            string strTestStation,              // 测试工站名称
                                                            string strProjectName,              // 项目名称
                                                            string strTdsName,                  // 数据采集库名称
                                                            string strSN,                       // 客户序列号
                                                            string strShoporder,                // 工单编号
                                                            string strProductName,              // 物料编码
                                                            string strLine,                     // 线体编号
                                                            string strFixtureNo,                // 测试治具编号
                                                            string strVersion,                  // 版本
                                                            string strStartTime,                // 开始测试时间
                                                            string strSwVersion,                // 测试软件版本
                                                            string strHwVersion,                // 测试硬件版本
                                                            string strTestResult,               // 测试结果
                                                            string strFailItem,                 // 不良项目
                                                            string strFailValue,                // 不良值
                                                            string strErrorCode,                // 错误代码
                                                            string strElapseTime,               // 测试耗时
                                                            string strTestCount,                // 测试-数据项数量
                                                            Dictionary<string, string> dictTestData)            // 测试数据项,名-值对
        {
            // Whitespace-only input counts as missing, so "  " fails the same way as null or "".
            // The groups of checks run in order and the first failing one returns at once, before
            // any request object is built and before MesHttpInterface.Get is reached. Station and
            // project fields are not in this list because each of them may be blank as long as its
            // partner is set, which the next two checks enforce.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strSFC) ||
                string.IsNullOrWhiteSpace(strSchedulingID) ||
                string.IsNullOrWhiteSpace(strTestStation))
            {
                // Validation failures are reported as ordinary result objects, not exceptions, so
                // a caller that only catches exceptions would miss them; RESULT must be checked.
                return new RET.CompleteAndTestDataCollect()
                {
                    RESULT = "FAIL",
                    MESSAGE = "CompleteAndTestDataCollect接口中，URL地址、登录标识、客户ID、SFC、排产ID、测试工站名称是必输项"
                };
            }

            // Station ID and station name are alternatives, and the call fails only when both are
            // blank. For example, ID "" with name "ST01" passes, and both values are still copied
            // into the request unchanged, the empty ID included.
            if (string.IsNullOrWhiteSpace(strStationID) && string.IsNullOrWhiteSpace(strStationName))
            {
                return new RET.CompleteAndTestDataCollect()
                {
                    RESULT = "FAIL",
                    MESSAGE = "CompleteAndTestDataCollect接口中，工站ID和工站名称至少需要一项"
                };
            }

            // The same either-or rule applies to project name and data-collection library name.
            // Passing only a TDS name with a null project name is accepted, and the null project
            // name is forwarded as it is.
            if (string.IsNullOrWhiteSpace(strProjectName) && string.IsNullOrWhiteSpace(strTdsName))
            {
                return new RET.CompleteAndTestDataCollect()
                {
                    RESULT = "FAIL",
                    MESSAGE = "CompleteAndTestDataCollect接口中，项目名称和数据采集库名称至少需要一项"
                };
            }

            // Each argument is assigned to its ARG property with no trimming or defaulting, so
            // optional fields travel as the caller passed them, null included. The URL is not part
            // of the request object; it goes to the Get call as a separate argument. dictTestData
            // is assigned by reference as TEST_DATA_LIST and its keys and values are not inspected
            // here, so TEST_COUNT is not compared with the number of entries.
            ARG.CompleteAndTestDataCollect arg = new ARG.CompleteAndTestDataCollect()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC,
                SCHEDULING_ID = strSchedulingID,
                STATION_ID = strStationID,
                STATION_NAME = strStationName,
                LOG_OPERATION = strLogOperation,
                LOG_RESOURCE = strLogResource,
                TEST_TIME = strTestTime,
                WORK_STATION = strWorkStation,
                LOG_OPERATOR = strLogOperator,
                ORDER_NO = strOrderNo,
                QUALITY_BATCH_NUM = strQualityBatchNum,
                BOARD_COUNT = strBoardCount,
                REMARK = strRemark,
                TEST_STATION = strTestStation,
                PROJECT_NAME = strProjectName,
                TDS_NAME = strTdsName,
                SN = strSN,
                SHOPORDER_NO = strShoporder,
                PRODUCT_NAME = strProductName,
                LINE_NO = strLine,
                FIXTURE_NO = strFixtureNo,
                VERSION = strVersion,
                STARTIME = strStartTime,
                SW_VERSION = strSwVersion,
                HW_VERSION = strHwVersion,
                TEST_RESULT = strTestResult,
                FAIL_ITEM = strFailItem,
                FAIL_VALUE = strFailValue,
                ERROR_CODE = strErrorCode,
                ELAPSE_TIME = strElapseTime,
                TEST_COUNT = strTestCount,
                TEST_DATA_LIST = dictTestData
            };

            // Only the remote call sits inside the try. The validation returns above never throw,
            // so every failure a caller sees, local or remote, arrives as a result whose RESULT is
            // "FAIL".
            try
            {
                // The two type arguments pair the request type with the result type that is
                // returned. The string argument names the operation and is kept identical to the
                // ARG/RET type names, so a copied method needs all three changed together.
                return MesHttpInterface.Get<ARG.CompleteAndTestDataCollect, RET.CompleteAndTestDataCollect>(
                                                        arg,
                                                        strURL,
                                                        "CompleteAndTestDataCollect");
            }
            catch (Exception ex)
            {
                // Catching Exception turns a failure of any type from the call into a result
                // object. Only the message text survives, so the exception type and stack trace
                // are not available to the caller.
                return new RET.CompleteAndTestDataCollect()
                {
                    RESULT = "FAIL",
                    MESSAGE = ex.Message
                };
            }
        }

        /// <summary>
        /// CompleteAndTestDataCollectBatch
        /// MES SYSTEM API function
        /// 批量完工拖为，工站变更，且收集测试数据的方法
        /// </summary>
        public static RET.CompleteAndTestDataCollectBatch CompleteAndTestDataCollectBatch(
                                                                        string strURL,                                  // MES接口地址URL
                                                                        string strLoginID,                              // 登陆标识
                                                                        string strClientID,                             // 客户端标识
                                                                        string strSchedulingID,                         // 工单编号
                                                                        string strStationID,                            // 工站标识
                                                                        string strStationName,                          // 工站名称
                                                                        string strLogOperation,                         // 操作类型
                                                                        string strLogResource,                          // 操作资源
                                                                        string strWorkStation,                          // 工作站
                                                                        string strLogOperator,                          // 操作员
                                                                        string strOrderNo,                              // 原始订单编号
                                                                        string strQualityBatchNum,                      // 质量批次
                                                                        string strBoardCount,                           // 产品个数
                                                                        string strTestStation,                          // 测试工站名称
                                                                        string strProjectName,                          // 项目名称
                                                                        string strTdsName,                              // 数据采集库名称
                                                                        string strShoporder,                            // 工单编号
                                                                        string strProductName,                          // 物料编码
                                                                        string strLine,                                 // 线体编号
                                                                        string strFixtureNo,                            // 测试治具编号
                                                                        string strVersion,                              // 版本
                                                                        string strSwVersion,                            // 测试软件版本
                                                                        string strHwVersion,                            // 测试硬件版本
                                                                        string strTestResult,                           // 测试结果
                                                                        List<ARG.CompleteAndTestDataCollectBatch.DATALIST> listData)    // 批量处理数据列表
        {
            // The batch form takes no SFC argument. SFCs live in the entries of listData and are
            // checked after the header fields, so a missing URL is reported before any problem in
            // the list.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strSchedulingID) ||
                string.IsNullOrWhiteSpace(strTestStation))
            {
                // The message names the same fields as the condition above it, so any change to
                // one needs the matching change to the other.
                return new RET.CompleteAndTestDataCollectBatch()
                {
                    RESULT = "FAIL",
                    MESSAGE = "CompleteAndTestDataCollectBatch接口中，URL地址、登录标识、客户ID、排产ID、测试工站名称是必输项"
                };
            }

            // Same station rule as the single call: the batch is rejected only when station ID and
            // station name are both blank.
            if (string.IsNullOrWhiteSpace(strStationID) && string.IsNullOrWhiteSpace(strStationName))
            {
                return new RET.CompleteAndTestDataCollectBatch()
                {
                    RESULT = "FAIL",
                    MESSAGE = "CompleteAndTestDataCollectBatch接口中，工站ID和工站名称至少需要一项"
                };
            }

            // Same project rule: project name or TDS name must be non-blank. This check comes
            // before the per-entry SFC check, so its message wins when both rules fail.
            if (string.IsNullOrWhiteSpace(strProjectName) && string.IsNullOrWhiteSpace(strTdsName))
            {
                return new RET.CompleteAndTestDataCollectBatch()
                {
                    RESULT = "FAIL",
                    MESSAGE = "CompleteAndTestDataCollectBatch接口中，项目名称和数据采集库名称至少需要一项"
                };
            }

            // Gathers every entry whose SFC is null, empty or whitespace. Example: three entries
            // with SFCs "A1", " " and "A3" produce a list of one, and the whole batch is rejected.
            // An empty listData produces no offenders, so an empty batch passes this check and is
            // sent.
            List<ARG.CompleteAndTestDataCollectBatch.DATALIST> tmpList = listData.Where(x => string.IsNullOrWhiteSpace(x.SFC)).ToList();
            // A single blank SFC rejects the whole batch, and the valid entries are not sent on
            // their own. The message does not say which entry failed, so callers that need that
            // detail must rerun the same test themselves.
            if (tmpList.Count > 0)
            {
                return new RET.CompleteAndTestDataCollectBatch()
                {
                    RESULT = "FAIL",
                    MESSAGE = "CompleteAndTestDataCollectBatch接口中，批量处理数据列表中的SFC都是必输项"
                };
            }

            // DATA receives the caller's list object itself, so the entries sent are the ones just
            // validated; changing the list before the call returns would change what is sent.
            // Unlike the single call, the header carries no SFC, SN, TEST_TIME, REMARK, STARTIME,
            // fail item, fail value, error code, elapse time or test count. Only SFC is read from
            // the entries here.
            ARG.CompleteAndTestDataCollectBatch arg = new ARG.CompleteAndTestDataCollectBatch()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SCHEDULING_ID = strSchedulingID,
                STATION_ID = strStationID,
                STATION_NAME = strStationName,
                LOG_OPERATION = strLogOperation,
                LOG_RESOURCE = strLogResource,
                WORK_STATION = strWorkStation,
                LOG_OPERATOR = strLogOperator,
                ORDER_NO = strOrderNo,
                QUALITY_BATCH_NUM = strQualityBatchNum,
                BOARD_COUNT = strBoardCount,
                TEST_STATION = strTestStation,
                PROJECT_NAME = strProjectName,
                TDS_NAME = strTdsName,
                SHOPORDER_NO = strShoporder,
                PRODUCT_NAME = strProductName,
                LINE_NO = strLine,
                FIXTURE_NO = strFixtureNo,
                VERSION = strVersion,
                SW_VERSION = strSwVersion,
                HW_VERSION = strHwVersion,
                TEST_RESULT = strTestResult,
                DATA = listData
            };

            // Same pattern as the single call: only the remote call can throw, and it is converted
            // to a FAIL result below.
            try
            {
                // The operation name "CompleteAndTestDataCollectBatch" matches the ARG/RET batch
                // types in the type arguments.
                return MesHttpInterface.Get<ARG.CompleteAndTestDataCollectBatch, RET.CompleteAndTestDataCollectBatch>(
                                                                    arg,
                                                                    strURL,
                                                                    "CompleteAndTestDataCollectBatch");
            }
            catch (Exception ex)
            {
                // The batch result carries only the exception message. The caller cannot tell from
                // it whether any entry was processed before the failure.
                return new RET.CompleteAndTestDataCollectBatch()
                {
                    RESULT = "FAIL",
                    MESSAGE = ex.Message
                };
            }
        }

        /// <summary>
        /// NcCompleteAndTestDataCollect
        /// 不良完工拖为，工站变更，且收集测试数据的方法
        /// MES SYSTEM API function
        /// </summary>
        public static RET.NcCompleteAndTestDataCollect NcCompleteAndTestDataCollect(
                                                            string strURL,                      // MES接口地址URL
                                                            string strLoginID,                  // 登陆标识
                                                            string strClientID,                 // 客户端标识
                                                            string strSFC,                      // SFC号
                                                            string strStationID,                // 工站标识
                                                            string strStationName,              // 工站名称
                                                            string strNcType,                   // 不良类型
                                                            string strNcCode,                   // 不良代码
                                                            string strNcContext,                // 不良描叙
                                                            string strSchedulingID,             // 工单编号
                                                            string strLogOperation,             // 操作类型
                                                            string strLogResource,              // 操作资源
                                                            string strTestTime,                 // 测试时间
                                                            string strFailItem,                 // 不良项目
                                                            string strFailValue,                // 不良值
                                                            string strWorkStation,              // 工作站
                                                            string strLogOperator,              // 操作员
                                                            string strOrderNo,                  // 原始订单编号
                                                            string strBoardCount,               // 产品个数
                                                            string strRemark,                   // 其他标识
                                                            string strTestStation,              // 测试工站名称
                                                            string strProjectName,              // 项目名称
                                                            string strTdsName,                  // 数据采集库名称
                                                            string strSN,                       // 客户序列号
                                                            string strShoporder,                // 工单编号
                                                            string strProductName,              // 物料编码
                                                            string strLine,                     // 线体编号
                                                            string strFixtureNo,                // 测试治具编号
                                                            string strVersion,                  // 版本
                                                            string strStartTime,                // 开始测试时间
                                                            string strSwVersion,                // 测试软件版本
                                                            string strHwVersion,                // 测试硬件版本
                                                            string strTestResult,               // 测试结果
                                                            string strErrorCode,                // 错误代码
                                                            string strElapseTime,               // 测试耗时
                                                            string strTestCount,                // 测试-数据项数量
                                                            Dictionary<string, string> dictTestData)            // 测试数据项,名-值对
        {
            // The nonconforming variant adds NC type, NC code and NC description to the required
            // list, and all three must be non-blank. Through this method a failed unit cannot be
            // reported without its reason code and text. The SFC is required here just as in the
            // good-unit call.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strSFC) ||
                string.IsNullOrWhiteSpace(strNcType) ||
                string.IsNullOrWhiteSpace(strNcCode) ||
                string.IsNullOrWhiteSpace(strNcContext) ||
                string.IsNullOrWhiteSpace(strSchedulingID) ||
                string.IsNullOrWhiteSpace(strTestStation))
            {
                // One combined message covers all nine required fields, so the caller cannot tell
                // from it which field was blank.
                return new RET.NcCompleteAndTestDataCollect()
                {
                    RESULT = "FAIL",
                    MESSAGE = "NcCompleteAndTestDataCollect接口中，URL地址、登录标识、客户ID、SFC、不良类型、不良代码、不良描述、排产ID、测试工站名称是必输项"
                };
            }

            // Station ID or station name must be given. Either one alone is enough, and both are
            // forwarded whatever they contain.
            if (string.IsNullOrWhiteSpace(strStationID) && string.IsNullOrWhiteSpace(strStationName))
            {
                return new RET.NcCompleteAndTestDataCollect()
                {
                    RESULT = "FAIL",
                    MESSAGE = "NcCompleteAndTestDataCollect接口中，工站ID和工站名称至少需要一项"
                };
            }
            
            // Project name or TDS name must be given. The check is the same as in the good-unit
            // methods, so a change to the rule belongs in all four test-data methods.
            if (string.IsNullOrWhiteSpace(strProjectName) && string.IsNullOrWhiteSpace(strTdsName))
            {
                return new RET.NcCompleteAndTestDataCollect()
                {
                    RESULT = "FAIL",
                    MESSAGE = "NcCompleteAndTestDataCollect接口中，项目名称和数据采集库名称至少需要一项"
                };
            }

            // Compared with CompleteAndTestDataCollect, this request adds NC_TYPE, NC_CODE and
            // NC_CONTEXT and has no QUALITY_BATCH_NUM. The other fields, including TEST_DATA_LIST
            // taken by reference from dictTestData, map the same way and are not validated.
            ARG.NcCompleteAndTestDataCollect arg = new ARG.NcCompleteAndTestDataCollect()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC,
                STATION_ID = strStationID,
                STATION_NAME = strStationName,
                NC_TYPE = strNcType,
                NC_CODE = strNcCode,
                NC_CONTEXT = strNcContext,
                SCHEDULING_ID = strSchedulingID,
                LOG_OPERATION = strLogOperation,
                LOG_RESOURCE = strLogResource,
                TEST_TIME = strTestTime,
                FAIL_ITEM = strFailItem,
                FAIL_VALUE = strFailValue,
                WORK_STATION = strWorkStation,
                LOG_OPERATOR = strLogOperator,
                ORDER_NO = strOrderNo,
                BOARD_COUNT = strBoardCount,
                REMARK = strRemark,
                TEST_STATION = strTestStation,
                PROJECT_NAME = strProjectName,
                TDS_NAME = strTdsName,
                SN = strSN,
                SHOPORDER_NO = strShoporder,
                PRODUCT_NAME = strProductName,
                LINE_NO = strLine,
                FIXTURE_NO = strFixtureNo,
                VERSION = strVersion,
                STARTIME = strStartTime,
                SW_VERSION = strSwVersion,
                HW_VERSION = strHwVersion,
                TEST_RESULT = strTestResult,
                ERROR_CODE = strErrorCode,
                ELAPSE_TIME = strElapseTime,
                TEST_COUNT = strTestCount,
                TEST_DATA_LIST = dictTestData
            };
            
            // The try again covers only the remote call. All argument problems were already
            // returned as FAIL results above.
            try
            {
                // The operation name "NcCompleteAndTestDataCollect" and the ARG/RET type pair name
                // the same operation.
                return MesHttpInterface.Get<ARG.NcCompleteAndTestDataCollect, RET.NcCompleteAndTestDataCollect>(
                                                        arg,
                                                        strURL,
                                                        "NcCompleteAndTestDataCollect");
            }
            catch (Exception ex)
            {
                // Any exception, including one raised while building or sending the request inside
                // Get, becomes a FAIL result with its message.
                return new RET.NcCompleteAndTestDataCollect()
                {
                    RESULT = "FAIL",
                    MESSAGE = ex.Message
                };
            }
        }

        /// <summary>
        /// NcCompleteAndTestDataCollectBatch
        /// MES SYSTEM API function
        /// 批量不良完工拖为，工站变更，且收集测试数据的方法
        /// </summary>
        public static RET.NcCompleteAndTestDataCollectBatch NcCompleteAndTestDataCollectBatch(
                                                                      string strURL,                                   // MES接口地址URL
                                                                      string strLoginID,                               // 登陆标识
                                                                      string strClientID,                              // 客户端标识
                                                                      string strSchedulingID,                          // 工单编号
                                                                      string strStationID,                             // 工站标识
                                                                      string strStationName,                           // 工站名称
                                                                      string strLogOperation,                          // 操作类型
                                                                      string strLogResource,                           // 操作资源
                                                                      string strWorkStation,                           // 工作站
                                                                      string strLogOperator,                           // 操作员
                                                                      string strOrderNo,                               // 原始订单编号
                                                                      string strBoardCount,                            // 产品个数
                                                                      string strTestStation,                           // 测试工站名称
                                                                      string strProjectName,                           // 项目名称
                                                                      string strTdsName,                               // 数据采集库名称
                                                                      string strShoporder,                             // 工单编号
                                                                      string strProductName,                           // 物料编码
                                                                      string strLine,                                  // 线体编号
                                                                      string strFixtureNo,                             // 测试治具编号
                                                                      string strVersion,                               // 版本
                                                                      string strSwVersion,                             // 测试软件版本
                                                                      string strHwVersion,                             // 测试硬件版本
                                                                      string strTestResult,                            // 测试结果
                                                                      List<ARG.NcCompleteAndTestDataCollectBatch.DATALIST> listData)    // 批量处理数据列表
        {
            // Only header fields are tested here. SFC and the NC values are per entry in listData
            // and are tested after the station and project rules.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strSchedulingID) ||
                string.IsNullOrWhiteSpace(strTestStation))
            {
                return new RET.NcCompleteAndTestDataCollectBatch()
                {
                    RESULT = "FAIL",
                    MESSAGE = "NcCompleteAndTestDataCollectBatch接口中，URL地址、登录标识、客户ID、SFC列表、不良类型列表、不良代码列表、不良描述列表、排产ID、测试工站名称是必输项"
                };
            }

            // Station rule for the nonconforming batch: fail only when both station ID and station
            // name are blank.
            if (string.IsNullOrWhiteSpace(strStationID) && string.IsNullOrWhiteSpace(strStationName))
            {
                return new RET.NcCompleteAndTestDataCollectBatch()
                {
                    RESULT = "FAIL",
                    MESSAGE = "NcCompleteAndTestDataCollectBatch接口中，工站ID和工站名称至少需要一项"
                };
            }

            // Project rule for the nonconforming batch: fail only when both project name and TDS
            // name are blank.
            if (string.IsNullOrWhiteSpace(strProjectName) && string.IsNullOrWhiteSpace(strTdsName))
            {
                return new RET.NcCompleteAndTestDataCollectBatch()
                {
                    RESULT = "FAIL",
                    MESSAGE = "NcCompleteAndTestDataCollectBatch接口中，项目名称和数据采集库名称至少需要一项"
                };
            }

            // Four separate scans, one per field, each build a full list of the entries with that
            // field blank, and only the counts are used afterwards. Each entry is therefore
            // visited four times, and an entry blank in several fields appears in several lists.
            List<ARG.NcCompleteAndTestDataCollectBatch.DATALIST> tmpList = listData.Where(x => string.IsNullOrWhiteSpace(x.SFC)).ToList();
            List<ARG.NcCompleteAndTestDataCollectBatch.DATALIST> tmpList1 = listData.Where(x => string.IsNullOrWhiteSpace(x.NC_TYPE)).ToList();
            List<ARG.NcCompleteAndTestDataCollectBatch.DATALIST> tmpList2 = listData.Where(x => string.IsNullOrWhiteSpace(x.NC_CODE)).ToList();
            List<ARG.NcCompleteAndTestDataCollectBatch.DATALIST> tmpList3 = listData.Where(x => string.IsNullOrWhiteSpace(x.NC_CONTEXT)).ToList();
            // Any blank SFC, NC_TYPE, NC_CODE or NC_CONTEXT in any entry rejects the whole batch.
            // Example: an entry with SFC "B7" but NC_CODE "" lands only in tmpList2, and that
            // alone fails. An empty listData leaves all four counts at zero, so it passes and is
            // sent.
            if (tmpList.Count > 0 || tmpList1.Count > 0 || tmpList2.Count> 0 ||tmpList3.Count> 0)
            {
                // The message does not say which entry or which of the four fields was blank; the
                // lists built above hold that detail but are discarded.
                return new RET.NcCompleteAndTestDataCollectBatch()
                {
                    RESULT = "FAIL",
                    MESSAGE = "NcCompleteAndTestDataCollectBatch接口中，批量处理数据列表中的SFC、不良类型、都是必输项"
                };
            }

            // As in the good-unit batch, DATA holds the caller's list object. This header has no
            // QUALITY_BATCH_NUM, which the good-unit batch sends; all other header fields match
            // and are forwarded unvalidated.
            ARG.NcCompleteAndTestDataCollectBatch arg = new ARG.NcCompleteAndTestDataCollectBatch()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SCHEDULING_ID = strSchedulingID,
                STATION_ID = strStationID,
                STATION_NAME = strStationName,
                LOG_OPERATION = strLogOperation,
                LOG_RESOURCE = strLogResource,
                WORK_STATION = strWorkStation,
                LOG_OPERATOR = strLogOperator,
                ORDER_NO = strOrderNo,
                BOARD_COUNT = strBoardCount,
                TEST_STATION = strTestStation,
                PROJECT_NAME = strProjectName,
                TDS_NAME = strTdsName,
                SHOPORDER_NO = strShoporder,
                PRODUCT_NAME = strProductName,
                LINE_NO = strLine,
                FIXTURE_NO = strFixtureNo,
                VERSION = strVersion,
                SW_VERSION = strSwVersion,
                HW_VERSION = strHwVersion,
                TEST_RESULT = strTestResult,
                DATA = listData
            };

            // Only the remote call can throw from here on, and its exception becomes the FAIL
            // result below.
            try
            {
                // The operation name "NcCompleteAndTestDataCollectBatch" matches the batch ARG/RET
                // types.
                return MesHttpInterface.Get<ARG.NcCompleteAndTestDataCollectBatch, RET.NcCompleteAndTestDataCollectBatch>(
                                                                    arg,
                                                                    strURL,
                                                                    "NcCompleteAndTestDataCollectBatch");
            }
            catch (Exception ex)
            {
                // The exception message is the only detail returned, so a partial result from the
                // remote side cannot be told apart from a complete failure.
                return new RET.NcCompleteAndTestDataCollectBatch()
                {
                    RESULT = "FAIL",
                    MESSAGE = ex.Message
                };
            }
        }

        /// <summary>
        /// CompleteToStation
        /// 变更到检验完工工站，即工序完工的method
        /// MES SYSTEM API function
        /// </summary>
        public static RET.CompleteToStation CompleteToStation(
                                        string strURL,                      // MES接口地址URL
                                        string strLoginID,                  // 登陆标识
                                        string strClientID,                 // 客户端标识
                                        string strSFC,                      // SFC号
                                        string strStationID,                // 工站标识
                                        string strSchedulingID,             // 工单编号
                                        string strRouteCheck,               // 非必输 路由检查:Y 检查，N 不检查
                                        string strState,                    // 非必输  SFC状态【MES中默认值为P】
                                        string strWorkStation)              // 非必输 工作站
        {
            // Station ID is required outright here; unlike the test-data methods, there is no
            // station-name alternative. Route check, state and work station are not validated, so
            // any value is forwarded, empty or null included.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strSFC) ||
                string.IsNullOrWhiteSpace(strStationID) ||
                string.IsNullOrWhiteSpace(strSchedulingID))
            {
                // The message lists exactly the six fields tested above.
                return new RET.CompleteToStation()
                {
                    RESULT = "FAIL",
                    MESSAGE = "CompleteToStation接口中，URL地址、登录标识、客户ID、SFC、工站ID、排产ID是必输项"
                };
            }

            // No test data or project fields exist in this request. It carries only the SFC, the
            // target station, the work order and the three optional flags.
            ARG.CompleteToStation arg = new ARG.CompleteToStation()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC,
                STATION_ID = strStationID,
                SCHEDULING_ID = strSchedulingID,
                ROUTE_CHECK = strRouteCheck,
                STATE = strState,
                WORK_STATION = strWorkStation
            };
            
            // Conversion of exceptions to FAIL results follows the same pattern as the other
            // methods.
            try
            {
                // The operation name "CompleteToStation" matches the ARG/RET types.
                return MesHttpInterface.Get<ARG.CompleteToStation, RET.CompleteToStation>(
                                                        arg,
                                                        strURL,
                                                        "CompleteToStation");
            }
            catch (Exception ex)
            {
                // Any exception from the call is returned as a FAIL result carrying ex.Message.
                return new RET.CompleteToStation()
                {
                    RESULT = "FAIL",
                    MESSAGE = ex.Message
                };
            }
        }

        /// <summary>
        /// ChangeSfcStation
        /// 变更工站的方法
        /// MES SYSTEM API function
        /// </summary>
        public static RET.ChangeSfcStation ChangeSfcStation(
                                        string strURL,                      // MES接口地址URL
                                        string strLoginID,                  // 登陆标识
                                        string strClientID,                 // 客户端标识
                                        string strSFC,                      // SFC号
                                        string strNewStationID,             // 新的工站ID
                                        string strTimeLimitLog)             // Default blank 是否批量并回写日志
        {
            // Only the SFC and its target station identify the move; no work order or current
            // station is asked for. The station must be given by ID, and no name alternative
            // exists.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strSFC) ||
                string.IsNullOrWhiteSpace(strNewStationID))
            {
                return new RET.ChangeSfcStation()
                {
                    RESULT = "FAIL",
                    MESSAGE = "ChangeSfcStation接口中，URL地址、登录标识、客户ID、SFC、新工站ID是必输项"
                };
            }
            
            // TIME_LIMIT_LOG is forwarded untouched, and blank or null is allowed.
            ARG.ChangeSfcStation arg = new ARG.ChangeSfcStation()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC,
                NEW_STATION_ID = strNewStationID,
                TIME_LIMIT_LOG = strTimeLimitLog
            };

            // Only the remote call is guarded; the required-field check above has already returned
            // if anything was missing.
            try
            {
                // The operation name "ChangeSfcStation" matches the ARG/RET types.
                return MesHttpInterface.Get<ARG.ChangeSfcStation, RET.ChangeSfcStation>(
                                                        arg,
                                                        strURL,
                                                        "ChangeSfcStation");
            }
            catch (Exception ex)
            {
                // The exception message becomes MESSAGE, and RESULT is set to "FAIL".
                return new RET.ChangeSfcStation()
                {
                    RESULT = "FAIL",
                    MESSAGE = ex.Message
                };
            }
        }

        /// <summary>
        /// ChangeSfcShoporder
        /// 变更工单的方法
        /// MES SYSTEM API function
        /// </summary>
        public static RET.ChangeSfcShoporder ChangeSfcShoporder(
                                        string strURL,                      // MES接口地址URL
                                        string strLoginID,                  // 登陆标识
                                        string strClientID,                 // 客户端标识
                                        string strSFC,                      // SFC号
                                        string strNewSchedulingID,          // 新的工单ID
                                        string strLogID,                    // Default blank logID
                                        string strBoth)                     // Default blank 任务和主任务是否单次更新
        {
            // Moving an SFC to another work order needs only the SFC and the new scheduling ID.
            // The current work order is not a parameter.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strSFC) ||
                string.IsNullOrWhiteSpace(strNewSchedulingID))
            {
                return new RET.ChangeSfcShoporder()
                {
                    RESULT = "FAIL",
                    MESSAGE = "ChangeSfcShoporder接口中，URL地址、登录标识、客户ID、SFC、新排产ID是必输项"
                };
            }
            
            // LOG_ID and BOTH are optional and forwarded exactly as given. No Y/N or other format
            // is enforced here.
            ARG.ChangeSfcShoporder arg = new ARG.ChangeSfcShoporder()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC,
                NEW_SCHEDULING_ID = strNewSchedulingID,
                LOG_ID = strLogID,
                BOTH = strBoth
            };

            // The same exception-to-result pattern as the methods above.
            try
            {
                // The operation name "ChangeSfcShoporder" matches the ARG/RET types.
                return MesHttpInterface.Get<ARG.ChangeSfcShoporder, RET.ChangeSfcShoporder>(
                                                        arg,
                                                        strURL,
                                                        "ChangeSfcShoporder");
            }
            catch (Exception ex)
            {
                // Any exception becomes a FAIL result holding only ex.Message.
                return new RET.ChangeSfcShoporder()
                {
                    RESULT = "FAIL",
                    MESSAGE = ex.Message
                };
            }
        }

        /// <summary>
        /// Serializable
        /// 产品序列化管理方法
        /// MES SYSTEM API function
        /// </summary>
        public static RET.Serializable Serializable(
                                    string strURL,                      // MES接口地址URL
                                    string strLoginID,                  // 登陆标识
                                    string strClientID,                 // 客户端标识
                                    string strSFC,                      // SFC号
                                    string strSchedulingID,             // 工单编号
                                    string strBoardCount,               // 产品个数
                                    string strStationID,                // 工站标识
                                    string strStationName,              // 工站名称
                                    List<String> listNewSfcs,           // 序列化后SFC列表【序列化时必须传入】。缺省则为空。
                                    List<String> listOldSfcs,           // 序列化前SFC列表【序列化时可选】。缺省则为空。
                                    string strNeedSfcExists,            // 是否检查SFC存在【序列化时必须传入】，默认Y。
                                    string strSfcState)                 // SFC状态 【序列化时必须传入】< Q:待序列化 X:已序列化>
                                                                        // 如果带入Q，则需要将SFC的状态从Q变成X，如果带入X，则需要将SFC状态从X变成Q
                                    
        {
            // Board count is required but stays a string. It is not parsed, so "0" or a
            // non-numeric value passes this check and is sent as it is.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strSFC) ||
                string.IsNullOrWhiteSpace(strSchedulingID) ||
                string.IsNullOrWhiteSpace(strBoardCount))
            {
                return new RET.Serializable()
                {
                    RESULT = "FAIL",
                    MESSAGE = "Serializable接口中，URL地址、登录标识、客户ID、SFC、排产ID、工单是必输项"
                };
            }

            // Station ID or station name must be given; either alone is enough.
            if (string.IsNullOrWhiteSpace(strStationID) && string.IsNullOrWhiteSpace(strStationName))
            {
                return new RET.Serializable()
                {
                    RESULT = "FAIL",
                    MESSAGE = "Serializable接口中，工站ID和工站名称至少需要一个"
                };
            }

            // The nested ifs without braces form one condition: the call fails only when both
            // lists are null or empty. Example: an empty listNewSfcs with a listOldSfcs of one SFC
            // passes, while two null lists fail. The inner braces belong to the inner if.
            if (listNewSfcs == null || listNewSfcs.Count == 0)
                if (listOldSfcs == null || listOldSfcs.Count == 0)
                {
                    return new RET.Serializable()
                    {
                        RESULT = "FAIL",
                        MESSAGE = "Serializable接口中，序列化后SFC列表和序列化前SFC列表至少需要一个"
                    };
                }

            // Both lists are assigned by reference, so a null or empty one is sent as null or
            // empty rather than being replaced. NEED_SFC_EXIST and SFC_STATE are forwarded as
            // plain strings without validation or defaulting.
            ARG.Serializable arg = new ARG.Serializable()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC,
                SCHEDULING_ID = strSchedulingID,
                BOARD_COUNT = strBoardCount,
                STATION_ID = strStationID,
                STATION_NAME = strStationName,
                NEW_SFC_LIST = listNewSfcs,
                OLD_SFC_LIST = listOldSfcs,
                NEED_SFC_EXIST = strNeedSfcExists,
                SFC_STATE = strSfcState
            };
            
            // From here on, only the remote call can fail, and its failure becomes a result.
            try
            {
                // The operation name "Serializable" matches the ARG/RET types.
                return MesHttpInterface.Get<ARG.Serializable, RET.Serializable>(
                                                        arg,
                                                        strURL,
                                                        "Serializable");
            }
            catch (Exception ex)
            {
                // The exception message is returned in MESSAGE with RESULT "FAIL".
                return new RET.Serializable()
                {
                    RESULT = "FAIL",
                    MESSAGE = ex.Message
                };
            }
        }

        /// <summary>
        /// UnSerializable()
        /// 产品反序列化管理方法
        /// MES SYSTEM API function
        /// </summary>
        public static RET.UnSerializable UnSerializable(
                                            string strURL,                      // MES接口地址URL
                                            string strLoginID,                  // 登陆标识
                                            string strClientID,                 // 客户端标识
                                            string strSFC)                      // SFC号
        {
            // The request needs only the SFC besides the URL and identity fields. There is no list
            // of units or station, so nothing beyond these four values is checked.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strSFC))
            {
                return new RET.UnSerializable()
                {
                    RESULT = "FAIL",
                    MESSAGE = "UnSerializable接口中，URL地址、登录标识、客户ID、SFC是必输项"
                };
            }

            // The request carries just the login identity, client and SFC.
            ARG.UnSerializable arg = new ARG.UnSerializable()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC
            };
            
            // Only the remote call is guarded, as in the other methods.
            try
            {
                // The operation name "UnSerializable" matches the ARG/RET types.
                return MesHttpInterface.Get<ARG.UnSerializable, RET.UnSerializable>(
                                                        arg,
                                                        strURL,
                                                        "UnSerializable");
            }
            catch (Exception ex)
            {
                // Any exception becomes a FAIL result carrying its message.
                return new RET.UnSerializable()
                {
                    RESULT = "FAIL",
                    MESSAGE = ex.Message
                };
            }
        }

        /// <summary>
        /// AutoChangeShoporder()
        /// 产品自动更换工单管理方法
        /// MES SYSTEM API function
        /// </summary>
        public static RET.AutoChangeShoporder AutoChangeShoporder(
                                    string strURL,                      // MES接口地址URL
                                    string strLoginID,                  // 登陆标识
                                    string strClientID,                 // 客户端标识
                                    string strSFC)                      // SFC号
        {
            // Only the SFC is supplied. The target work order is not a parameter, so which order
            // is chosen is not decided in this code.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strSFC))
            {
                return new RET.AutoChangeShoporder()
                {
                    RESULT = "FAIL",
                    MESSAGE = "AutoChangeShoporder接口中，URL地址、登录标识、客户ID、SFC是必输项"
                };
            }

            // The request holds only identity and SFC, with nothing optional to forward.
            ARG.AutoChangeShoporder arg = new ARG.AutoChangeShoporder()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC
            };
            
            // The same guard around the remote call as elsewhere.
            try
            {
                // The operation name "AutoChangeShoporder" matches the ARG/RET types.
                return MesHttpInterface.Get<ARG.AutoChangeShoporder, RET.AutoChangeShoporder>(
                                                        arg,
                                                        strURL,
                                                        "AutoChangeShoporder");
            }
            catch (Exception ex)
            {
                // Any exception is reported as a FAIL result with its message.
                return new RET.AutoChangeShoporder()
                {
                    RESULT = "FAIL",
                    MESSAGE = ex.Message
                };
            }
        }

        /// <summary>
        /// Freeze()
        /// 冻结、解冻产品
        /// MES SYSTEM API function
        /// </summary>
        public static RET.Freeze Freeze(
                                    string strURL,                      // MES接口地址URL
                                    string strLoginID,                  // 登陆标识
                                    string strClientID,                 // 客户端标识
                                    string strSFC,                      // SFC号
                                    string strEmailGroup,               // 发送邮件列表
                                    string strRemark)                   // 备注
        {
            // Email group and remark are optional and unchecked. The request has no field that
            // chooses between freezing and unfreezing, so this code cannot request one over the
            // other.
            if (string.IsNullOrWhiteSpace(strURL) ||
                string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strSFC))
            {
                return new RET.Freeze()
                {
                    RESULT = "FAIL",
                    MESSAGE = "Freeze接口中，URL地址、登录标识、客户ID、SFC为必输项"
                };
            }

            // EMAIL_GROUP and REMARK are forwarded exactly as passed, null allowed.
            ARG.Freeze arg = new ARG.Freeze()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC,
                EMAIL_GROUP = strEmailGroup,
                REMARK = strRemark
            };
            
            // Only the remote call is wrapped; validation failures above already returned.
            try
            {
                // The operation name "Freeze" matches the ARG/RET types.
                return MesHttpInterface.Get<ARG.Freeze, RET.Freeze>(
                                            arg,
                                            strURL,
                                            "Freeze");
            }
            catch (Exception ex)
            {
                // Any exception becomes a FAIL result, the same way as in every other method of
                // this class part.
                return new RET.Freeze()
                {
                    RESULT = "FAIL",
                    MESSAGE = ex.Message
                };
            }
        }
    }
}
