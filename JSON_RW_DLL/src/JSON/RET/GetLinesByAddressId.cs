/*
 * Declares three result holders built only from auto-properties, with nested classes for the
 * records they carry. The first holds a list of line records whose fields are all strings. The
 * second holds a list of records with one integer status. The third holds a list of station
 * records that can nest other stations, plus a route with its product and project, a module and a
 * container type. None of these types holds logic, so callers must parse the numbers and times
 * stored as strings and walk the nested stations themselves.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetLinesByAddressId
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        /// <summary>
        /// LINE starts null until it is filled, so callers must check it before looping.
        /// </summary>
        public List<LINEClass> LINE { get; set; }

        /// <summary>
        /// Each line record keeps its ids, coordinates such as photoX and photoY, and list-like
        /// values such as stopStationList and warningList as single strings; splitting or
        /// converting them is left to the reader.
        /// </summary>
        public class LINEClass
        {
            public string addressId { get; set; }
            public string addressPath { get; set; }
            public string createName { get; set; }
            public string createTime { get; set; }
            public string currentClientId { get; set; }
            public string currentProductId { get; set; }
            public string currentProjectId { get; set; }
            public string currentSchedulingId { get; set; }
            public string currentShoporder { get; set; }
            public string departmentId { get; set; }
            public string id { get; set; }
            public string line { get; set; }
            public string loadName { get; set; }
            public string manager { get; set; }
            public string mounterType { get; set; }
            public string orderNum { get; set; }
            public string photoX { get; set; }
            public string photoY { get; set; }
            public string remark { get; set; }
            public string section { get; set; }
            public string status { get; set; }
            public string statusRemark { get; set; }
            public string stopStationList { get; set; }
            public string stopType { get; set; }
            public string unBindingType { get; set; }
            public string updateName { get; set; }
            public string updateTime { get; set; }
            public string warningList { get; set; }
        }
    }

    /// <summary>
    /// Unlike the other result holders here, CODE is a list of records rather than a string, so a
    /// reader that expects a text code meets a different shape.
    /// </summary>
    public class Msdget
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public List<MSDSTORELIST> CODE { get; set; }

        /// <summary>
        /// In each record, status is the only int, so an unset status reads as 0, which is also one
        /// of the listed state values; every other field is a string.
        /// </summary>
        public class MSDSTORELIST
        {
            public string id { get; set; }
            public string did { get; set; }
            public string pn { get; set; }
            /// <summary>
            /// 状态值 拆封（0）还在干燥柜内（1）不在干燥柜内（2）超期处理中（3）潮湿处理中（4）超期（5）潮湿（6）车间干燥过2次和第二次干燥过后的时间超过24小时（7）上线
            /// </summary>
            public int status { get; set; }
            /// <summary>
            /// 拆封时间
            /// </summary>
            public string statusDate { get; set; }
            /// <summary>
            /// expiredDate and residualLife are strings, so comparing them as dates or numbers
            /// requires parsing first.
            /// </summary>
            public string expiredDate { get; set; }
            public string residualLife { get; set; }
            public string project { get; set; }
            public string product { get; set; }
            public string line { get; set; }
            public string shoporder { get; set; }
            public string taskNo { get; set; }
            public string station { get; set; }
            public string remark { get; set; }
            /// <summary>
            /// 上次除湿环境结束时间
            /// </summary>
            public string lastLifeDate { get; set; }
            /// <summary>
            /// 上次除湿环境寿命时间
            /// </summary>
            public string lastEnvtLife { get; set; }
            /// <summary>
            /// 烘烤时间
            /// </summary>
            public string baketimeDate { get; set; }
        }
    }

    public class GetOnLineStationListByShoporder
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        /// <summary>
        /// STATIONS starts null until assigned, and each entry may carry a deep graph of nested
        /// objects.
        /// </summary>
        public List<STATIONINFO> STATIONS { get; set; }

        /// <summary>
        /// A station links to its neighbours by id strings (previousId, nextIdPass, nextIdFail,
        /// nextIdPassSamping, nextIdTimeout), and four of these also have a nested STATIONINFO
        /// object, while nextIdTimeout has only the id. The ids and the objects are separate
        /// properties, so an id can be set while the matching object is null.
        /// </summary>
        public class STATIONINFO
        {
            public string id { get; set; }
            public string name { get; set; }
            public string repairInfo { get; set; }
            public string type { get; set; }
            public string isInput { get; set; }
            public string previousId { get; set; }
            /// <summary>
            /// The type refers to itself, so stations can nest to any depth; a walk along
            /// preStation or the next links ends where a link is null.
            /// </summary>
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
            /// nextStaionPassSamping keeps the spelling it has, and a name-based serializer matches
            /// that exact spelling.
            /// </summary>
            public STATIONINFO nextStaionPassSamping { get; set; }
            /// <summary>
            /// sampingRate is a string, so a caller must parse it before using it in arithmetic.
            /// </summary>
            public string sampingRate { get; set; }
            public string lineAllCheckNum { get; set; }
            public string subAllCheckNum { get; set; }
            public string maxQueuingNum { get; set; }
            /// <summary>
            /// The four start and complete max/min times are strings, so comparing them requires
            /// parsing first.
            /// </summary>
            public string startMaxTime { get; set; }
            public string startMinTime { get; set; }
            public string completeMaxTime { get; set; }
            public string completeMinTime { get; set; }
            public string horizontalAxis { get; set; }
            public string verticalAxis { get; set; }
            public string nextIdTimeout { get; set; }
            public string isGatherTestdata { get; set; }
            public string isFind { get; set; }
            public string isRepairCheck { get; set; }
            public string isRedoingCheck { get; set; }
            public string sectionType { get; set; }
            /// <summary>
            /// route, module and ctType are single nested objects, each null until set.
            /// </summary>
            public ROUTEINFO route { get; set; }
            public MODULEINFO module { get; set; }
            public CTTYPEINFO ctType { get; set; }

            /// <summary>
            /// ROUTEINFO refers to itself through preRoute and reaches PRODUCTINFO, which in turn
            /// reaches PROJECTINFO, giving the chain station, route, product, project; any link in
            /// it may be null.
            /// </summary>
            public class ROUTEINFO
            {
                public string id { get; set; }
                public string name { get; set; }
                public string projectId { get; set; }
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
                public PRODUCTINFO product { get; set; }

                /// <summary>
                /// PRODUCTINFO holds counts such as allowProductCount and allowShoporderCount as
                /// strings, and parentId is an id string, not a nested object.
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
                    public string parentId { get; set; }
                    public string section { get; set; }
                    public string side { get; set; }
                    public PROJECTINFO project { get; set; }

                    /// <summary>
                    /// PROJECTINFO is the innermost level and nests nothing further.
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
            /// MODULEINFO carries inMultiple and outMultiple as strings; the same pair appears in
            /// the module records of JSON.RET.GetModuleList.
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
            /// CTTYPEINFO keeps every size and weight field, such as length, packCapacity and the
            /// min/max weights, as a string; any range check, for example singleMinWeight against
            /// singleMaxWeight, is left to the reader.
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
                /// packLvevel keeps the spelling it has, and the key it maps to by name must have
                /// that same spelling.
                /// </summary>
                public string packLvevel { get; set; }
                public string state { get; set; }
                public string remark { get; set; }
                public string orderNum { get; set; }
                public string createName { get; set; }
                public string createTime { get; set; }
                public string updateName { get; set; }
                public string updateTime { get; set; }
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
