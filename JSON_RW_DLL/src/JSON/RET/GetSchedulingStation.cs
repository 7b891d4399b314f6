/*
 * Describes a STATIONS list of STATIONSLIST records. Each record holds many string fields plus
 * three nested objects: a CTTYPEINFO, a ModuleInfo and a RouteInfo. RouteInfo nests a ProductInfo,
 * which nests a ProjectInfo, and RouteInfo also points to another RouteInfo through preRoute.
 * Every leaf value is a string and no type has logic, so ids, counts, times and weights are text
 * that callers parse themselves.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetSchedulingStation
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        /// <summary>
        /// This list is null until assigned, and so are each entry's ctType, module and route. A
        /// path such as STATIONS[0].route.product.project therefore needs a null check at every
        /// step.
        /// </summary>
        public List<STATIONSLIST> STATIONS { get; set; }

        public class STATIONSLIST
        {
            public string id { get; set; }
            public string name { get; set; }
            public string type { get; set; }
            public string isInput { get; set; }
            /// <summary>
            /// Links between stations are held as id and name strings in the previous, pass and
            /// fail pairs. No property holds another STATIONSLIST object, so any such link can only
            /// be followed by matching these strings.
            /// </summary>
            public string previousId { get; set; }
            public string preStation { get; set; }
            public string nextIdPass { get; set; }
            public string nextStationPass { get; set; }
            public string nextIdFail { get; set; }
            public string nextStationFail { get; set; }
            public string failCount { get; set; }
            public string remark { get; set; }
            public string orderNum { get; set; }
            public string createName { get; set; }
            public string createTime { get; set; }
            public string updateName { get; set; }
            public string updateTime { get; set; }
            public string nextIdPassSamping { get; set; }
            public string nextStaionPassSamping { get; set; }
            /// <summary>
            /// sampingRate, like lineAllCheckNum and the other counts and times below, is text, so
            /// this class enforces no range and no numeric form.
            /// </summary>
            public string sampingRate { get; set; }
            public string lineAllCheckNum { get; set; }
            public string subAllCheckNum { get; set; }
            public string maxQueuingNum { get; set; }
            /// <summary>
            /// Each max/min time pair is two independent strings, and nothing here checks that a
            /// minimum is below its maximum.
            /// </summary>
            public string startMaxTime { get; set; }
            public string startMinTime { get; set; }
            public string completeMaxTime { get; set; }
            public string completeMinTime { get; set; }
            public string horizontalAxis { get; set; }
            public string verticalAxis { get; set; }
            public string nextIdTimeout { get; set; }
            public string isGatherTestdata { get; set; }
            /// <summary>
            /// Unlike every field above, these three are nested objects rather than strings.
            /// </summary>
            public CTTYPEINFO ctType { get; set; }
            public ModuleInfo module { get; set; }
            public RouteInfo route { get; set; }

            /// <summary>
            /// Groups identifying fields, create/update fields and a block of size and weight
            /// fields, all as strings. Nothing here checks that a weight parses or that a minimum
            /// weight sits below its maximum.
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
            /// <summary>
            /// Shares the id, name, remark, orderNum and create/update fields used by the other
            /// nested types, and adds path and version.
            /// </summary>
            public class ModuleInfo
            {
                public string id { get; set; }
                public string name { get; set; }
                public string path { get; set; }
                public string version { get; set; }
                public string remark { get; set; }
                public string orderNum { get; set; }

                public string createName { get; set; }
                public string createTime { get; set; }
                public string updateName { get; set; }
                public string updateTime { get; set; }
            }

            /// <summary>
            /// Carries its own identifying and state fields plus a product object, which gives a
            /// route-to-product-to-project nesting.
            /// </summary>
            public class RouteInfo
            {
                public string id { get; set; }
                public string name { get; set; }
                /// <summary>
                /// preRoute has the type RouteInfo itself, so the chain of routes can run to any
                /// depth. A loop over it must stop at a null preRoute, and nothing in the type
                /// stops a chain that leads back to an earlier object.
                /// </summary>
                public RouteInfo preRoute { get; set; }
                public string section { get; set; }
                public string type { get; set; }
                public string state { get; set; }
                public string remark { get; set; }
                public string orderNum { get; set; }
                public string createName { get; set; }
                public string createTime { get; set; }
                public string updateName { get; set; }
                public string updateTime { get; set; }
                /// <summary>
                /// This projectId string stands beside product.project.id, and nothing here keeps
                /// the two equal.
                /// </summary>
                public string projectId { get; set; }
                public ProductInfo product { get; set; }

                /// <summary>
                /// Adds clientPn and a nested project to the shared id, name, state, remark,
                /// orderNum and create/update fields.
                /// </summary>
                public class ProductInfo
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
                    public string clientPn { get; set; }
                    public ProjectInfo project { get; set; }

                    /// <summary>
                    /// This innermost type holds only strings and has no further nesting, so it
                    /// ends the route-product-project chain.
                    /// </summary>
                    public class ProjectInfo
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
        }
    }
}
