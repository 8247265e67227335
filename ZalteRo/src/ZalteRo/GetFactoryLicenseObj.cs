namespace ZalteRo
{
    /// <summary>
    /// 向云申请网关出厂授权(如 TUYA)的请求：签名字段 + 网关 MAC、住宅 id、授权类型
    /// </summary>
    public class GetFactoryLicenseObj : DeviceCommon.UploadProjectInfoToClound.SignAutograph
    {
        public string mac { get; set; }
        public long homeId { get; set; }
        public string licenseType { get; set; }
    }
}
