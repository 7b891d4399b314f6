/*
 * Holds RESULT, MESSAGE and CODE plus STATION, a STATIONINFO tree. A station can point to other
 * stations through preStation, nextStationPass, nextStationFail and nextStaionPassSamping, each
 * with an id string beside it. It also nests a ROUTEINFO, which holds an earlier ROUTEINFO and a
 * PRODUCTINFO with a PROJECTINFO below it, plus a MODULEINFO and a CTTYPEINFO. Every leaf value is
 * a string, and every nested object and self-reference stays null until assigned, so readers must
 * check each level. Because the types refer to themselves, station and route chains can run as
 * deep as the data makes them, and recursive walkers must set their own limit.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class GetStationInfoByStationId
    {
        public string RESULT { get; set; }

        public string MESSAGE { get; set; }

        public string CODE { get; set; }

        /// <summary>
        /// Null until assigned, and the whole station tree hangs from here.
        /// </summary>
        public STATIONINFO STATION { get; set; }

        /// <summary>
        /// Each station-valued property below is another STATIONINFO, so one object can hold a
        /// whole graph of stations.
        /// </summary>
        public class STATIONINFO
        {
            public string id { get; set; }
            public string name { get; set; }
            public string repairInfo { get; set; }
            public string type { get; set; }
            public string isInput { get; set; }
            /// <summary>
            /// previousId and the preStation object are separate, so either can be set without the
            /// other, and nothing keeps the id equal to preStation.id.
            /// </summary>
            public string previousId { get; set; }
            public STATIONINFO preStation { get; set; }
            /// <summary>
            /// Pass and fail each have an id string and a STATIONINFO object. Nothing ties the two
            /// together, so the object may be null while the id is set.
            /// </summary>
            public string nextIdPass { get; set; }
            public STATIONINFO nextStationPass { get; set; }
            public string nextIdFail { get; set; }
            public STATIONINFO nextStationFail { get; set; }
            /// <summary>
            /// failCount is a string, so counting with it or comparing it against a number needs a
            /// parse first.
            /// </summary>
            public string failCount { get; set; }
            public string remark { get; set; }
            public string orderNum { get; set; }
            public string createName { get; set; }
            public string createTime { get; set; }
            public string updateName { get; set; }
            public string updateTime { get; set; }
            /// <summary>
            /// Renaming nextStaionPassSamping or its neighbours changes the public property name,
            /// which breaks any code that refers to it by that name.
            /// </summary>
            public string nextIdPassSamping { get; set; }
            public STATIONINFO nextStaionPassSamping { get; set; }
            /// <summary>
            /// sampingRate and the check counts below it are strings, so using them as a rate or a
            /// count needs parsing.
            /// </summary>
            public string sampingRate { get; set; }
            public string lineAllCheckNum { get; set; }
            public string subAllCheckNum { get; set; }
            public string maxQueuingNum { get; set; }
            /// <summary>
            /// The four start and complete time limits are strings with no unit stated here, and
            /// they must be parsed before any comparison.
            /// </summary>
            public string startMaxTime { get; set; }
            public string startMinTime { get; set; }
            public string completeMaxTime { get; set; }
            public string completeMinTime { get; set; }
            public string horizontalAxis { get; set; }
            public string verticalAxis { get; set; }
            /// <summary>
            /// nextIdTimeout is the only next-station id that has no matching STATIONINFO object.
            /// </summary>
            public string nextIdTimeout { get; set; }
            /// <summary>
            /// The is* flags are strings, not bools, so tests must compare their text.
            /// </summary>
            public string isGatherTestdata { get; set; }
            public string isFind { get; set; }
            public string isRepairCheck { get; set; }
            public string isRedoingCheck { get; set; }
            public string sectionType { get; set; }
            /// <summary>
            /// route, module and ctType are nested objects that stay null until assigned.
            /// </summary>
            public ROUTEINFO route { get; set; }
            public MODULEINFO module { get; set; }
            public CTTYPEINFO ctType { get; set; }

            /// <summary>
            /// preRoute is itself a ROUTEINFO, so routes chain the same way stations do.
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
                /// Nested inside ROUTEINFO, so outside code names it
                /// STATIONINFO.ROUTEINFO.PRODUCTINFO. Its project property leads one level deeper,
                /// to PROJECTINFO.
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
                    /// <summary>
                    /// allowProductCount and allowShoporderCount are strings, so any limit check
                    /// needs them parsed first.
                    /// </summary>
                    public string allowProductCount { get; set; }
                    public string allowShoporderCount { get; set; }
                    public string parentId { get; set; }
                    public string section { get; set; }
                    public string side { get; set; }
                    public PROJECTINFO project { get; set; }

                    /// <summary>
                    /// The innermost type, holding only strings and no further objects.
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
            /// inMultiple, outMultiple and version are strings like the rest, so any numeric use
            /// needs a parse.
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
            /// Has the same property set as GetContainerType.CTTYPEINFO, yet it is a distinct type,
            /// so data moves between them only by copying each field.
            /// </summary>
            public class CTTYPEINFO
            {
                public string id { get; set; }
                public string name { get; set; }
                public string projectId { get; set; }
                public string productId { get; set; }
                public string libraryName { get; set; }
                public string subId { get; set; }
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
