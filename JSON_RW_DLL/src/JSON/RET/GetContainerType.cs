/*
 * Holds the RESULT, MESSAGE, CODE and CT_NO strings, one CTTYPEINFO under CT_TYPE, and a list of
 * CTTYPEMATERIALLIST rows under CT_TYPE_MATERIAL. Every leaf value is a string, including sizes,
 * weights and amounts, so the caller must parse them before any arithmetic or comparison. The
 * nested object and the list stay null until assigned.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetContainerType
    {
        public string RESULT { get; set; }

        public string MESSAGE { get; set; }

        public string CODE { get; set; }

        public string CT_NO { get; set; }

        /// <summary>
        /// A single nested record that is null until set, so readers must check it before touching
        /// its fields.
        /// </summary>
        public CTTYPEINFO CT_TYPE { get; set; }

        /// <summary>
        /// May be null or empty. Each row's ctTypeId is its own string, and nothing here ties it to
        /// CT_TYPE.id.
        /// </summary>
        public List<CTTYPEMATERIALLIST> CT_TYPE_MATERIAL { get; set; }


        /// <summary>
        /// Has the same property set as the CTTYPEINFO nested in
        /// GetStationInfoByStationId.STATIONINFO, but it is a distinct type, so values move across
        /// only by copying each field.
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
        /// maxAmount, minAmount, upTolerance and downTolerance are strings beside weight, and no
        /// bound between them is enforced here.
        /// </summary>
        public class CTTYPEMATERIALLIST
        {
            public string id { get; set; }
            public string ctTypeId { get; set; }
            public string maxAmount { get; set; }
            public string minAmount { get; set; }
            public string weight { get; set; }
            public string upTolerance { get; set; }
            public string downTolerance { get; set; }
            public string createName { get; set; }
            public string createTime { get; set; }
            public string updateName { get; set; }
            public string updateTime { get; set; }
        }
    }
}
