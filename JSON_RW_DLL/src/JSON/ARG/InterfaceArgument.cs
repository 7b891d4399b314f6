/*
 * Two request payloads. GetScheduling shares its name with the response class in JSON.RET, so code
 * using both namespaces must qualify it.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// 获取生产工单信息入参
    /// </summary>
    public class GetScheduling
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string LINE { get; set; }
    }

    /// <summary>
    /// 通过地址获取线体入参
    /// </summary>
    public class GetLinesByAddressId
    {
        public string LOGIN_ID { get; set; }
    }
}
