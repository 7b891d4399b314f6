/*
 * Request payloads for shoporder/station lookup, neighbouring stations, label info and QR codes.
 * GetAboutStationByStationId also exists in JSON.RET, so the namespace must be written out
 * wherever both namespaces are imported.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// 获取生产工单信息入参
    /// </summary>
    public class GetShoporderStationInfo
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SHOPORDER { get; set; }
        public string STATION { get; set; }
    }

    /// <summary>
    /// 获取前后站入参
    /// </summary>
    public class GetAboutStationByStationId
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string STATION_ID { get; set; }
    }

    /// <summary>
    /// 获取标签信息入参
    /// </summary>
    public class GetLabelInfo
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string LABEL_NAME { get; set; }
    }

    /// <summary>
    /// 二维码入参
    /// </summary>
    public class QrCode
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
        /// <summary>
        /// These are three fixed fields instead of a list, and any left null is left out of the
        /// sent JSON.
        /// </summary>
        public string QRCODE1 { get; set; }
        public string QRCODE2 { get; set; }
        public string QRCODE3 { get; set; }
    }
}
