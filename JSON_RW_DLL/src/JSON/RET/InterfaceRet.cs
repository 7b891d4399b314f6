/*
 * Response shapes for JSON replies, read for example through MesHttpInterface.Get<T, R>. Each
 * top-level class carries RESULT, MESSAGE and CODE as strings, plus its own payload: a list of
 * project equipment, a single config VALUE, a list of load-up records, or the previous and next
 * stations of a station. Nothing is parsed or validated here: numbers, flags and timestamps stay
 * text, and any key missing from the reply leaves its property null. GetLoadUpByParams and
 * GetAboutStationByStationId share names with request classes in JSON.ARG.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// 获取项目设备信息
    /// </summary>
    public class GetProjectEquipment
    {
        /// <summary>
        /// RESULT, MESSAGE and CODE are plain strings. Which values mean success is not fixed here,
        /// so callers compare the text themselves.
        /// </summary>
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        /// <summary>
        /// This is null when the reply has no DATA_LIST key, while an empty JSON array gives an
        /// empty list instead.
        /// </summary>
        public List<DATA> DATA_LIST { get; set; }

        /// <summary>
        /// One equipment row. Unlike the other fields, CREATE_TIME and UPDATE_TIME are nested TIME
        /// objects, not strings.
        /// </summary>
        public class DATA
        {
            /// <summary>
            /// ID
            /// </summary>
            public string ID { get; set; }
            /// <summary>
            /// 项目ID
            /// </summary>
            public string PROJECT_ID { get; set; }
            /// <summary>
            /// 项目名称
            /// </summary>
            public string PROJECT_NAME { get; set; }
            /// <summary>
            /// 设备类型ID
            /// </summary>
            public string EQ_TYPE_ID { get; set; }
            /// <summary>
            /// 设备类型名称
            /// </summary>
            public string EQ_TYPE_NAME { get; set; }
            /// <summary>
            /// 设备属性
            /// </summary>
            public string EQ_PROPERTY { get; set; }
            /// <summary>
            /// 创建人
            /// </summary>
            public string CREATE_NAME { get; set; }
            /// <summary>
            /// 创建时间
            /// </summary>
            public TIME CREATE_TIME { get; set; }
            /// <summary>
            /// 修改人
            /// </summary>
            public string UPDATE_NAME { get; set; }
            /// <summary>
            /// 修改时间
            /// </summary>
            public TIME UPDATE_TIME { get; set; }
            /// <summary>
            /// 工站名
            /// </summary>
            public string STATION_NAME { get; set; }
            /// <summary>
            /// 产品ID
            /// </summary>
            public string PRODUCT_ID { get; set; }
            /// <summary>
            /// 产品名
            /// </summary>
            public string PRODUCT_NAME { get; set; }
        }

        /// <summary>
        /// A timestamp broken into parts, each held as a string. Nothing here combines them, so a
        /// caller wanting a DateTime must build it from these fields.
        /// </summary>
        public class TIME
        {
            public string date { get; set; }
            public string day { get; set; }
            public string hours { get; set; }
            public string minutes { get; set; }
            public string month { get; set; }
            /// <summary>
            /// This is kept as a string too, so sub-second precision is whatever text the reply
            /// carried.
            /// </summary>
            public string nanos { get; set; }
            public string seconds { get; set; }
            public string time { get; set; }
            /// <summary>
            /// The offset is text as well, and no offset is applied by this class.
            /// </summary>
            public string timezoneOffset { get; set; }
            public string year { get; set; }
        }
    }

    /// <summary>
    /// 获取系统参数配置
    /// </summary>
    public class GetSystemConfigByName
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        /// <summary>
        /// The single configuration value, returned as text; it is null if the reply has no VALUE
        /// key.
        /// </summary>
        public string VALUE { get; set; }
    }

    /// <summary>
    /// 增加拼板数据返回
    /// </summary>
    public class AddQuality
    {
        /// <summary>
        /// Only the status trio is present, so the reply carries no payload beyond these three
        /// strings.
        /// </summary>
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }

    /// <summary>
    /// 获取上料信息通过条件返回
    /// </summary>
    public class GetLoadUpByParams
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        /// <summary>
        /// The JSON key must be LoadUps (case aside) to fill this list, and the list is null when
        /// the key is missing.
        /// </summary>
        public List<LOADUPLIST> LoadUps { get; set; }

        /// <summary>
        /// One load-up record with camelCase keys. Every field, including quantities, dates and
        /// check results, is a string, so qtyAll and qtyResidual must be parsed before any
        /// arithmetic.
        /// </summary>
        public class LOADUPLIST
        {
            public string id { get; set; }
            public string loadId { get; set; }
            public string location { get; set; }
            public string line { get; set; }
            public string shoporder { get; set; }
            public string bydpn { get; set; }
            public string did { get; set; }
            public string qtyAll { get; set; }
            public string qtyResidual { get; set; }
            public string supplierCode { get; set; }
            public string lotCode { get; set; }
            public string dateCode { get; set; }
            public string state { get; set; }
            public string upUser { get; set; }
            public string upDate { get; set; }
            /// <summary>
            /// check1Isok, check1Man and check1Date form one group that the check2 fields mirror,
            /// and all of them are text.
            /// </summary>
            public string check1Isok { get; set; }
            public string check1Man { get; set; }
            public string check1Date { get; set; }
            public string check2Isok { get; set; }
            public string check2Man { get; set; }
            public string check2Date { get; set; }
            public string operatorCode { get; set; }
            public string loadName { get; set; }
            public string code09 { get; set; }
            public string isDisabled { get; set; }
            public string changeCount { get; set; }
            public string isCheck { get; set; }
            public string overdueDate { get; set; }
            public string loadupType { get; set; }
            public string feederNo { get; set; }
        }
    }

    /// <summary>
    /// 修改PCB盘信息返回
    /// </summary>
    public class PcbMaterialUp
    {
        /// <summary>
        /// This has the same three fields as AddQuality, so the two types match in shape but are
        /// separate in name.
        /// </summary>
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }

    /// <summary>
    /// 获取前后站返回
    /// </summary>
    public class GetAboutStationByStationId
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        /// <summary>
        /// PREVIOUS, NEXTPASS and NEXTFAIL each hold one station. A null means the reply had no
        /// such key or sent null for it.
        /// </summary>
        public STATIONINFO PREVIOUS { get; set; }
        public STATIONINFO NEXTPASS { get; set; }
        public STATIONINFO NEXTFAIL { get; set; }

        /// <summary>
        /// A station record that nests other STATIONINFO objects, so one reply can hold a chain of
        /// stations as deep as the JSON goes. Newtonsoft fills each level it finds and leaves
        /// deeper ones null.
        /// </summary>
        public class STATIONINFO
        {
            public string id { get; set; }
            public string name { get; set; }
            public string repairInfo { get; set; }
            public string type { get; set; }
            public string isInput { get; set; }
            /// <summary>
            /// The id strings and the nested STATIONINFO objects (previousId/preStation,
            /// nextIdPass/nextStationPass, nextIdFail/nextStationFail) are filled independently
            /// from their own keys. This class does not link or compare them.
            /// </summary>
            public string previousId { get; set; }
            public STATIONINFO preStation { get; set; }
            public string nextIdPass { get; set; }
            public STATIONINFO nextStationPass { get; set; }
            public string nextIdFail { get; set; }
            public STATIONINFO nextStationFail { get; set; }
            public string failCount { get; set; }
            public string remark { get; set; }
            public string orderNum { get; set; }
            public string createName { get; set; }
            public string createTime { get; set; }
            public string updateName { get; set; }
            public string updateTime { get; set; }
            public string nextIdPassSamping { get; set; }
            /// <summary>
            /// This binds by its exact spelling (case aside), so renaming the property changes
            /// which JSON key fills it. The same holds for sampingRate.
            /// </summary>
            public STATIONINFO nextStaionPassSamping { get; set; }
            public string sampingRate { get; set; }
            /// <summary>
            /// The counts and limits from here through completeMinTime are strings, so compare them
            /// numerically only after parsing.
            /// </summary>
            public string lineAllCheckNum { get; set; }
            public string subAllCheckNum { get; set; }
            public string maxQueuingNum { get; set; }
            public string startMaxTime { get; set; }
            public string startMinTime { get; set; }
            public string completeMaxTime { get; set; }
            public string completeMinTime { get; set; }
            public string horizontalAxis { get; set; }
            public string verticalAxis { get; set; }
            public string nextIdTimeout { get; set; }
            /// <summary>
            /// The is* flags are strings too, so their truth values are whatever text the reply
            /// used.
            /// </summary>
            public string isGatherTestdata { get; set; }
            public string isFind { get; set; }
            public string isRepairCheck { get; set; }
            public string isRedoingCheck { get; set; }
            public string sectionType { get; set; }
            /// <summary>
            /// route, module and ctType nest three further types that are declared inside
            /// STATIONINFO.
            /// </summary>
            public ROUTEINFO route { get; set; }
            public MODULEINFO module { get; set; }
            public CTTYPEINFO ctType { get; set; }

            /// <summary>
            /// A route that can point to another route through preRoute and carries its product,
            /// which in turn carries its project.
            /// </summary>
            public class ROUTEINFO
            {
                public string id { get; set; }
                public string name { get; set; }
                public string projectId { get; set; }
                /// <summary>
                /// This is recursive like the station links, and each level is null once the JSON
                /// stops nesting.
                /// </summary>
                public ROUTEINFO preRoute { get; set; }
                public string section { get; set; }
                public string type { get; set; }
                public string state { get; set; }
                public string remark { get; set; }
                public string orderNum { get; set; }
                public string createName { get; set; }
                public string createTime { get; set; }
                public string updateName { get; set; }
                public string updateTime { get; set; }
                public string line { get; set; }
                public string space { get; set; }
                public string oldId { get; set; }
                public string editState { get; set; }
                /// <summary>
                /// From outside, the full type name is
                /// GetAboutStationByStationId.STATIONINFO.ROUTEINFO.PRODUCTINFO.
                /// </summary>
                public PRODUCTINFO product { get; set; }

                /// <summary>
                /// A product record with state, counts and parent id all as strings.
                /// allowProductCount and allowShoporderCount need parsing before they can be used
                /// as numbers.
                /// </summary>
                public class PRODUCTINFO
                {
                    public string id { get; set; }
                    public string name { get; set; }
                    public string state { get; set; }
                    public string faiFinish { get; set; }
                    public string remark { get; set; }
                    public string orderNum { get; set; }
                    public string createName { get; set; }
                    public string createTime { get; set; }
                    public string updateName { get; set; }
                    public string updateTime { get; set; }
                    public string clientPn { get; set; }
                    public string allowProductCount { get; set; }
                    public string allowShoporderCount { get; set; }
                    /// <summary>
                    /// parentId is only an id string, and no nested parent product is declared.
                    /// </summary>
                    public string parentId { get; set; }
                    public string section { get; set; }
                    public string side { get; set; }
                    /// <summary>
                    /// This is the innermost level of the route chain.
                    /// </summary>
                    public PROJECTINFO project { get; set; }

                    /// <summary>
                    /// A project record holding only identity, state and audit fields; it nests
                    /// nothing.
                    /// </summary>
                    public class PROJECTINFO
                    {
                        public string id { get; set; }
                        public string name { get; set; }
                        public string state { get; set; }
                        public string remark { get; set; }
                        public string orderNum { get; set; }
                        public string createName { get; set; }
                        public string createTime { get; set; }
                        public string updateName { get; set; }
                        public string updateTime { get; set; }
                    }
                }
            }
            /// <summary>
            /// A module record in which version, inMultiple and outMultiple are strings like every
            /// other field.
            /// </summary>
            public class MODULEINFO
            {
                public string id { get; set; }
                public string name { get; set; }
                public string type { get; set; }
                public string path { get; set; }
                public string version { get; set; }
                public string inMultiple { get; set; }
                public string outMultiple { get; set; }
                public string remark { get; set; }
                public string orderNum { get; set; }
                public string createName { get; set; }
                public string createTime { get; set; }
                public string updateName { get; set; }
                public string updateTime { get; set; }
            }
            /// <summary>
            /// A container type record with packing and weight limits, all held as text.
            /// </summary>
            public class CTTYPEINFO
            {
                public string id { get; set; }
                public string name { get; set; }
                public string projectId { get; set; }
                public string productId { get; set; }
                public string libraryName { get; set; }
                public string subId { get; set; }
                /// <summary>
                /// This binds to a JSON key spelled packLvevel (case aside), so renaming it would
                /// stop the value being read.
                /// </summary>
                public string packLvevel { get; set; }
                public string state { get; set; }
                public string remark { get; set; }
                public string orderNum { get; set; }
                public string createName { get; set; }
                public string createTime { get; set; }
                public string updateName { get; set; }
                public string updateTime { get; set; }
                /// <summary>
                /// The fields from weight through singleFillWeight are strings, so convert them
                /// before any weight or capacity check.
                /// </summary>
                public string weight { get; set; }
                public string length { get; set; }
                public string width { get; set; }
                public string height { get; set; }
                public string libraryModel { get; set; }
                public string packCapacity { get; set; }
                public string singleStandardWeight { get; set; }
                public string singleMaxWeight { get; set; }
                public string singleMinWeight { get; set; }
                public string pmWeight { get; set; }
                public string fullMaxWeight { get; set; }
                public string fullMinWeight { get; set; }
                public string singleFillWeight { get; set; }
            }
        }
    }
}
