/*
 * Response of a login call: result, message, code and login ID, then the clients the user may act
 * for, the user's department and the account record. CLIENTS is a list, while the request argument
 * types carry a single CLIENT_ID, so the caller picks one id from this list for later requests.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.RET
{
    public class Login
    {
        public string RESULT { get; set; }//执行结果标志:PASS-成功，FAIL-失败;
        public string MESSAGE { get; set; }//消息
        public string CODE { get; set; }//RESULT不为PASS时对应的错误编码
        /// <summary>
        /// This matches the LOGIN_ID field that the request argument types carry.
        /// </summary>
        public string LOGIN_ID { get; set; }//登录人
        //客户端列表
        public List<CLIENTSLIST> CLIENTS { get; set; }
        //部门信息
        public DEPARTMENTINFO DEPARTMENT { get; set; }
        //账号信息
        public ACCOUNTINFO ACCOUNT { get; set; }
        #region 客户端列表表
        public class CLIENTSLIST
        {
            public string id { get; set; }//客户ID
            public string name { get; set; }//客户名称
            public string code { get; set; }//客户代码
            /// <summary>
            /// The status arrives as a string code, and an omitted value stays null rather than
            /// taking the default "0".
            /// </summary>
            public string state { get; set; }//状态(0,有效;1,无效),默认为0
            public string remark { get; set; }//备注
            public string orderNum { get; set; }//排序
            public string createName { get; set; }//创建人
            public string createTime { get; set; }//创建时间
            public string updateName { get; set; }//更新人
            public string updateTime { get; set; }//更新时间
        }
        #endregion 客户端列表表
        #region 部门信息表
        public class DEPARTMENTINFO
        {
            public string id { get; set; }//部门ID
            public string name { get; set; }//部门名称
            /// <summary>
            /// The parent department is referenced by ID rather than nested, so reaching it needs a
            /// separate lookup.
            /// </summary>
            public string managerId { get; set; }//直属上级部门ID
            public string remark { get; set; }//备注
            public string orderNum { get; set; }//排序
            public string createName { get; set; }//创建人
            public string createTime { get; set; }//创建时间
            public string updateName { get; set; }//更新人
            public string updateTime { get; set; }//更新时间
        }
        #endregion 部门信息表
        #region 账号信息表
        public class ACCOUNTINFO
        {
            public string id { get; set; }//账号ID
            public string login { get; set; }//账号
            public string password { get; set; }//密码
            public string name { get; set; }//姓名
            public string workNumber { get; set; }//工号
            public string departmentId { get; set; }//部门ID
            public string email { get; set; }//电子邮箱
            public string phone1 { get; set; }//手机号码
            public string phone2 { get; set; }//点话号码
            public string state { get; set; }//状态(0,有效;1,无效),默认为0
            /// <summary>
            /// Both bounds of the validity window are strings and must be parsed before they can be
            /// compared with a current time.
            /// </summary>
            public string beginTime { get; set; }//有效开始时间
            public string endTime { get; set; }//有效结束时间
            /// <summary>
            /// The restriction is kept as text, and any matching against an address is left to the
            /// caller.
            /// </summary>
            public string loginIp { get; set; }//限制登录Ip
            public string lastChangePassword { get; set; }//最后一次更改密码日期
            public string remark { get; set; }//备注
            public string orderNum { get; set; }//排序
            public string createName { get; set; }//创建人
            public string createTime { get; set; }//创建时间
            public string updateName { get; set; }//更新人
            public string updateTime { get; set; }//更新时间
            public string myProWarehouse { get; set; }//常用生产仓库
            public string newPassword { get; set; }//新密码
        }
        #endregion 账号信息表
    }
}
