/*
 * Defines the JSON request and response shapes, nested in the partial class
 * UploadProjectInfoToClound, for cloud calls about hotel credentials, third-party device checks,
 * common Modbus driver templates, the firmware library, driver versions and purchase checks. Most
 * request shapes derive from SignAutograph, while response shapes and inner list items are plain
 * classes. The classes are meant to be serialized with Newtonsoft.Json. Read-only display
 * properties marked JsonIgnore are never sent or read; they only build text from fields that were
 * already deserialized. Two of them pick Chinese or English text from
 * ControlCommonCscont.LanguageID.
 */
using CommonUserControl;
using LogServiceSdk;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;
using static DeviceCommon.UploadProjectInfoToClound;

namespace DeviceCommon
{
    /// 常见的字段，网关单个绑定时为uniqueCode ， 网关批量绑定时，为list ，

    public partial class UploadProjectInfoToClound
    {
        /// <summary>
        /// An entry in HotelCredentialsObj.uniqueCodes. bindStatus is a plain string, so any status
        /// text the server returns deserializes without a mapping step, and comparisons against the
        /// listed codes must match them exactly.
        /// </summary>
        [Serializable]
        public class UniqueCodesObj
        {
            //全球唯一ID
            public string uniqueCode { get; set; }
            //是否生产屏网关
            public bool isScreen { get; set; }
            //绑定状态 UNBIND///未绑定   NO_PROJECT//工程里面没有的   UNCONFIRMED//未确认   DOWNLOADED//已下载   BOUND//已绑定
            public string bindStatus { get; set; }
        }

        /// <summary>
        /// Request that pairs one credential type code with a community code. The accepted codes
        /// are the ones listed beside credentialsType.
        /// </summary>
        [Serializable]
        public class HotelCredentialsGetInfo : SignAutograph       //带签名
        {
            public string credentialsType { get; set; }    // 凭证类型，凭证类型，请参考：【UID凭证类型】XF=新风,ELE=电工具,LOCK=酒店门锁,ACCESS=门禁,PARK=车行道,CONDO_GATE=社区大门 CONDO_DEVICE=社区设备
            public string communityCode { get; set; }   // 社区编号
        }


        /// <summary>
        /// Batch form of a credential request. Each HotelCredentialsObj in list carries its own
        /// credentialsType and homeId, so a type is sent both at the outer level and for every
        /// entry.
        /// </summary>
        [Serializable]
        public class HotelCredentialsSnBindInfo : SignAutograph       //带签名
        {
            public string credentialsType { get; set; }    // 凭证类型，凭证类型，请参考：【UID凭证类型】XF=新风,ELE=电工具,LOCK=酒店门锁,ACCESS=门禁,PARK=车行道,CONDO_GATE=社区大门 CONDO_DEVICE=社区设备
            public List<HotelCredentialsObj> list { get; set; }
        }


        //读取数据库里的数据    品牌类型id  后的 数据库中的字段是 “设备名:.

        public class CheckThirdPartSupplierAndDeviceType
        {
            /// <summary>
            /// Unlike its neighbours, this class neither derives from SignAutograph nor is marked
            /// Serializable. All three fields are strings, so an unset hardwareTypeId stays null
            /// rather than taking a default value.
            /// </summary>
            public string thirdDeviceModel { get; set; }              // sql 查询 是  gatewayId  //必传 .比如 213系列 商城需要
            public string hardwareTypeId { get; set; }                //非必传.控制器硬件型号ID 比如 1042  .非必传  但是传了后台才会判断 不传也代表是程序问题  .所以此值大部分情况下 都不需要传 
            public string supplier { get; set; }                // 供应商编码   必须 
        }

        [Serializable]
        public class CheckThirdPartDeviceByMacStruct : SignAutograph //一次性获得 需要签名和token
        {
            /// <summary>
            /// Which MAC to send depends on the product kind noted here: the controlled device's
            /// MAC for guest products, and the gateway's MAC otherwise.
            /// </summary>
            public string mac { get; set; }              // 设备mac            网关的mac 还是被控制器的mac。 guest 产品传 被控制器的mac。 房控和其他类型就传网关的mac
            public string supplier { get; set; }                // 供应商编码
        }

        //新增通用modbus驱动
        [Serializable]
        public class AddModbusCommonDriverStruct : SignAutograph //一次性获得 需要签名和token
        {
            public string acDriveTemplateName { get; set; }              // 模板名称
            /// <summary>
            /// The class itself checks no length, so the 2048-character limit here and the
            /// 4096-character limit on applicableModel must be kept before the request is built.
            /// </summary>
            public string applicableBrand { get; set; }                // 适用品牌，可能同时存在多个品牌，文件最大支持2048字符
            public string applicableModel { get; set; }              // 适用型号，可能同时存在多个型号，文件最大支持4096字符
            public string acDriveTemplateDesc { get; set; }                // 具体功能描述
            public string acDriveTemplateFileUrl { get; set; }              // 模板文件的地址
            /// <summary>
            /// Only the two values named in this comment, "tcp" and "comm", are described; the
            /// string is passed on as it is.
            /// </summary>
            public string modbusPattern { get; set; }              // "tcp" : 回调接口根据不同的驱动执行对应的设备回调接口/"comm" ：固定为：com端口设备回调接口
        }

        /// <summary>
        /// Carries only a template id, so the same shape serves any call that targets one existing
        /// Modbus driver template.
        /// </summary>
        [Serializable]
        public class ModbusCommonDriverTemplateId : SignAutograph //一次性获得 需要签名和token
        {
            public long acDriveTemplateId { get; set; }              // 模板id
        }

        //获取modbus通用驱动列表
        [Serializable]
        public class GetModbusCommonDriverTemplateListRespone
        {
            public long totalPage { get; set; }                // 总页数
            /// <summary>
            /// A public field rather than a property. It starts as an empty list, so a response
            /// that has no list key leaves it empty instead of null.
            /// </summary>
            public List<GateWayCommon.ModbusCommonDriver> list = new List<GateWayCommon.ModbusCommonDriver>();
        }

        //固件库 ----------------------------------------------------
        [Serializable]
        public class GetFireWareTypeListStruct : SignAutograph //一次性获得 需要签名和token
        {
            /// <summary>
            /// All three filters are optional strings; a null filter stays null in the request.
            /// </summary>
            public string hardwareModel { get; set; }         //非必传  布尔代数控制器  213/北向网关   213-p   B-Core/北向
            public string hardwareCpu { get; set; }         //非必传   ADI/  RSCT  
            public string protocolType { get; set; }         // 非必传   tcp /  uart  
        }
        /// <summary>
        /// A name/value pair holding one firmware type option, presumably for display and
        /// selection.
        /// </summary>
        [Serializable]
        public class GetFireWareTypeListRespone
        {
            public string name { get; set; }                //自用变量 
            public string value { get; set; }                //自用变量
        }

        [Serializable]
        public class GetFireWareListStruct : SignAutograph //一次性获得 需要签名和token
        {
            public string hardwareModel { get; set; }         //非必传  布尔代数控制器  213/北向网关   213-p   B-Core/北向
            public string hardwareCpu { get; set; }         //非必传   ADI/  RSCT  
            public string protocolType { get; set; }         // 非必传   tcp /  uart  
            /// <summary>
            /// Firmware type filter; the two kinds named are generic firmware and specific
            /// firmware.
            /// </summary>
            public string firmwareType { get; set; }         //非必传   通用型固件/特定型固件
        }
        [Serializable]
        public class GetFireWareListRespone
        {
            public long firmwareId { get; set; }                // 固件id
            public string firmwareName { get; set; }                // 固件名称
            public string hardwareCpu { get; set; }                // 芯片 RSCT 或 ADI
            public string firmwareNo { get; set; }                // 固件编号
            public string feeMode { get; set; }              //收费模式  FREE作废--FREE、 免费 CHARGEABLE、 全功能收费 PARTIALLY_CHARGEABLE 部分功能收费
            public string feeModeName { get; set; }              //收费模式名字  
            public string buyUrl { get; set; }              // 购买地址 
            /// <summary>
            /// Raw list behind strThirDeviceList below; it may be null when the response leaves it
            /// out.
            /// </summary>
            public List<ThirdDeviceListStruct> thirdDeviceList { get; set; }  // 第三方设备列表
            /// <summary>
            /// JsonIgnore keeps this computed text out of the serialized request and response.
            /// </summary>
            [JsonIgnore]
            public string strThirDeviceList
            {
                get
                {
                    // Builds "first/second-brand-name-model" for each device. Example: entries
                    // with fields A, B, C, D, E and F, G, H, I, J give "A/B-C-D-E,F/G-H-I-J". A
                    // null field concatenates as an empty string, so a null categorySecondName
                    // gives "A/-C-D-E".
                    string str = "";
                    if (thirdDeviceList != null && thirdDeviceList.Count > 0)
                    {
                        for (int i = 0; i < thirdDeviceList.Count; i++)
                        {
                            var obj = thirdDeviceList[i];
                            str += obj.categoryFirstName + "/" + obj.categorySecondName + "-" + obj.thirdBrandName + "-" + obj.thirdDeviceName + "-" + obj.thirdDeviceModel;
                            // The comma is added after every entry except the last, so the result
                            // never ends with a separator.
                            if (i != thirdDeviceList.Count - 1)
                                str += ",";
                        }
                    }
                    // An empty string is returned when the list is null or has no entries.
                    return str;
                }
            }
        }

        /// <summary>
        /// Holds a device supported by a firmware or driver. Of the three brand name fields,
        /// firmware text reads thirdBrandName, while driver text picks thirdBrandNameCn or
        /// thirdBrandNameEn by language.
        /// </summary>
        [Serializable]
        public class ThirdDeviceListStruct
        {
            public long thirdBrandId { get; set; }                // 控制板品牌id
            public string thirdBrandName { get; set; }                // 品牌名
            public string thirdBrandNameCn { get; set; }                // 品牌名
            public string thirdBrandNameEn { get; set; }                // 品牌名
            public string categoryFirstCode { get; set; }                // 控制板类型 
            public string categoryFirstName { get; set; }                // 控制板类型名 控制板类型名
            public string categorySecondCode { get; set; }                // 控制板品牌编码
            public string categorySecondName { get; set; }                // 控制板品牌
            public string thirdDeviceName { get; set; }                // 支持设备名称    设备型号 暖通温控器    supplyUnit
            public string thirdDeviceModel { get; set; }                // 支持设备型号   gatewayId supplyUnit
        }


        [Serializable]
        public class GetFireWareVersionStruct : SignAutograph //一次性获得 需要签名和token
        {
            /// <summary>
            /// Same name and type as GetFireWareListRespone.firmwareId.
            /// </summary>
            public long firmwareId { get; set; }                // 固件id
        }
        [Serializable]
        public class FireWareVersionRespone
        {
            public long versionId { get; set; }                // 版本id
            public string versionFileName { get; set; }                // 版本名称
            public string version { get; set; }                // 版本号
            /// <summary>
            /// Kept as a string code, "1" or "2", and not an enum; versionTagName carries the
            /// display text.
            /// </summary>
            public string versionTag { get; set; }                // 固件类型 1/2  代表release0/beta1
            public string versionTagName { get; set; }                // 固件类型 名字 
            public long createTime { get; set; }                // 修改时间
            public string versionDesc { get; set; }                // 描述
        }

        /// <summary>
        /// A response type that still derives from SignAutograph. The md5 is carried next to
        /// encryptionFileUrl as returned, and this class computes nothing from it.
        /// </summary>
        public class GetFireWareDownloadAddressRespone : SignAutograph
        {
            public string encryptionFileUrl { get; set; }                // 加密固件下载地址
            public string md5 { get; set; }                // 固件md5 值 计算
        }

        [Serializable]
        public class UpdateFireWareDownloadTimes : SignAutograph //一次性获得 需要签名和token
        {
            /// <summary>
            /// Same name and type as FireWareVersionRespone.versionId.
            /// </summary>
            public long versionId { get; set; }                // 版本id
        }

        //版本号管理 ----------------------------------------
        [Serializable]
        public class GetDriverTypeListStruct : SignAutograph //一次性获得 需要签名和token
        {
            public string hardwareModel { get; set; }         //非必传  布尔代数控制器  213/北向网关   213-p   B-Core/北向
            public string osImageId { get; set; }         //   非必传   操作系统镜像ID  目前是 213/中控/北向   009310003000000a
            /// <summary>
            /// Optional string code; a null value leaves the filter unset.
            /// </summary>
            public string versionType { get; set; }         //非必传   1--正式版本  2--测试版本  1 代表release0/beta1
        }
        [Serializable]
        public class GetDriverTypeListRespone
        {
            /// <summary>
            /// Groups driverTypeList under a SYSTEM or DRIVER code, so one response can return
            /// several groups.
            /// </summary>
            public string driverVersionType { get; set; }                // 驱动/系统版本 code   SYSTEM/DRIVER
            public string driverVersionTypeName { get; set; }                // 驱动/系统版本 名字
            public List<DriverType> driverTypeList { get; set; }       //驱动类型列表
        }

        [Serializable]
        public class DriverType
        {
            public long driverTypeId { get; set; }                // 驱动类型id
            public string driverTypeName { get; set; }                // 驱动类型名称  中
            public string driverTypeNameEn { get; set; }                // 驱动类型名称   英
        }

        [Serializable]
        public class GetDriverListStruct : SignAutograph //一次性获得 需要签名和token
        {
            public string hardwareModel { get; set; }         //非必传  布尔代数控制器  213/北向网关   213-p   B-Core/北向
            public string osImageId { get; set; }         //   非必传   操作系统镜像ID  目前是 213/中控/北向   009310003000000a
            /// <summary>
            /// A long and not nullable, so an unset value is sent as 0 rather than left out.
            /// </summary>
            public long driverTypeId { get; set; }         // 云小登驱动列表 传4   非必要
        }
        [Serializable]
        public class GetDriverListRespone
        {
            public long driverId { get; set; }                // 驱动id
            public string driverName { get; set; }                // 驱动名 中
            public string driverNameEn { get; set; }                // 驱动名 英
            [JsonIgnore]
            public string strCurrentDriverName
            {
                get
                {
                    var str = "";
                    // LanguageID 1 selects driverName; any other value selects driverNameEn. A
                    // null name gives "" rather than null. Example: LanguageID 2 with driverNameEn
                    // null returns "".
                    if (ControlCommonCscont.LanguageID == 1)
                    {
                        if (driverName != null)
                            str = driverName;
                    }
                    else
                    {
                        if (driverNameEn != null)
                            str = driverNameEn;
                    }
                    return str;
                }
            }// 驱动名
            public string driverCode { get; set; }                // 云小登代码
            public string feeMode { get; set; }              //收费模式  FREE作废--FREE、 免费 CHARGEABLE、 全功能收费 PARTIALLY_CHARGEABLE 部分功能收费
            public string feeModeName { get; set; }              //收费模式名字
            public string osImageId { get; set; }                //操作系统镜像ID 目前是 213/中控/北向  009310003000000a
            public string hardwareCpu { get; set; }                  //芯片类型  ADI  /   RSCT
            public string driverDescribeCn { get; set; }                  //驱动描述  中
            public string driverDescribeEn { get; set; }                  //驱动描述  英
            public List<ThirdDeviceListStruct> thirdDeviceList { get; set; }  // 驱动支持的第三方设备列表
            [JsonIgnore]
            public string strThirDeviceList
            {
                get
                {
                    string str = "";
                    if (thirdDeviceList != null && thirdDeviceList.Count > 0)
                    {
                        for (int i = 0; i < thirdDeviceList.Count; i++)
                        {
                            var obj = thirdDeviceList[i];
                            // Same format as the firmware list text, except that the brand is
                            // picked per language. LanguageID 1 uses thirdBrandNameCn; any other
                            // value uses thirdBrandNameEn.
                            str += obj.categoryFirstName + "/" + obj.categorySecondName + "-" +
                                (ControlCommonCscont.LanguageID == 1 ? obj.thirdBrandNameCn : obj.thirdBrandNameEn) +
                                "-" + obj.thirdDeviceName + "-" + obj.thirdDeviceModel;
                            if (i != thirdDeviceList.Count - 1)
                                str += ",";
                        }
                    }
                    return str;
                }
            }
        }

        [Serializable]
        public class GetDriverVersionListStruct : SignAutograph //一次性获得 需要签名和token
        {
            public long driverId { get; set; }         // 驱动id
        }
        [Serializable]
        public class GetDriverVersionListRespone
        {
            public string driverFileUrl { get; set; }                // 驱动文件地址
            /// <summary>
            /// The status is a string code from "0" to "4"; driverStatusDesc holds the text to
            /// show.
            /// </summary>
            public string driverStatus { get; set; }                // 驱动状态   0-开发期  1-测试期  2- 网关APP测试期  3-网关APP测试中  4-已上架
            public string driverStatusDesc { get; set; }                // 驱动状态描述  0-开发期  1-测试期  2- 网关APP测试期  3-网关APP测试中  4-已上架
            public string driverTag { get; set; }                // 固件类型 1/2  代表release0/beta1
            public string driverTagDesc { get; set; }                // 固件类型名称
            public string driverVersion { get; set; }                // 驱动版本号
            /// <summary>
            /// Use this code, not driverVersion or driverVersionId, where an interface call needs
            /// the version code.
            /// </summary>
            public string driverVersionCode { get; set; }                // <!--版本代码，用于调用接口-->
            public string driverVersionDesc { get; set; }                // 驱动版本描述
            public long driverVersionId { get; set; }                // 驱动版本id
            public long modifyTime { get; set; }                // 跟新时间时间 毫秒
        }

        //对外购买地址
        [Serializable]
        public class GetBuyAddressStruct : SignAutograph //一次性获得 需要签名和token
        {
            public string productType { get; set; }         //非必须  固件编号/驱动代码---目前报文结构只传这两个类型。若产品为固件  传固件编号；若产品为驱动，传云小登驱动代码
            /// <summary>
            /// A long, so when no product is meant it is still sent, as 0.
            /// </summary>
            public long productId { get; set; }         //2个都不是必须  // 固件库和驱动列表的传固件id 和 驱动的id 。c#   一起传
            public string refreshToken { get; set; }         // 非必须
        }

        /// <summary>
        /// Purchase check tied to a gateway by uid. The type field holds one of the product type
        /// codes listed beside it.
        /// </summary>
        public class CheckIsBuyStruct : SignAutograph //检查是否购买
        {
            public long productId { get; set; }        // 产品 ID
            public string type { get; set; }        // 购买产品类型，FTW-固件，DRV-5.0驱动，DRV_1.0-3.0驱动，S3DRV_1.0-3.0驱动 3.0 3.1  233 2033  4023/5023驱动
            public string deviceMac { get; set; }        // 触发固件/驱动的设备信息
            public string uid { get; set; }              // 网关的唯一识别码

        }

        /// <summary>
        /// Same purchase check as CheckIsBuyStruct, but it names a project by homeId instead of a
        /// gateway uid. Sending 0 means no project is specified.
        /// </summary>
        public class CheckIsBuyStructForDriver : SignAutograph //检查是否购买
        {
            public long productId { get; set; }        // 产品 ID
            public string type { get; set; }        // 购买产品类型，FTW-固件，DRV-5.0驱动，DRV_1.0-3.0驱动，S3DRV_1.0-3.0驱动 3.0 3.1  233 2033  4023/5023驱动
            public string deviceMac { get; set; }        // 触发固件/驱动的设备信息
            public long homeId { get; set; }              // 指定的项目ID,如果需要指定项目则传输，不指定则传0

        }

        /// <summary>
        /// Every field except houseId is a string, so unset values stay null. houseId is a long and
        /// is sent as 0 when unset.
        /// </summary>
        public class FirmwareActive : SignAutograph //保存激活固件的设备信息
        {
            public string hardwareCpu { get; set; }
            public string hardwareModel { get; set; }
            public string firmwareNo { get; set; }
            public string uid { get; set; }              // 网关的唯一识别码
            public string protocolType { get; set; }
            public string deviceMac { get; set; }
            public long houseId { get; set; }

        }



        public enum AlteVoLogicauth_type
        {
            /// <summary>
            /// The explicit values fix the numbers 0, 1 and 2, so reordering the members does not
            /// change the value an enum stores or serializes as a number.
            /// </summary>
            pwd = 0, sms = 1, uuid = 2
        }
        /// <summary>
        /// One credential entry in HotelCredentialsSnBindInfo.list, grouping unique codes under a
        /// credential type and a homeId.
        /// </summary>
        [Serializable]
        public class HotelCredentialsObj
        {
            public string credentialsType { get; set; }
            public long homeId { get; set; }
            /// <summary>
            /// Starts as an empty list, so entries can be added right after construction without a
            /// null check.
            /// </summary>
            public List<UniqueCodesObj> uniqueCodes { get; set; } = new List<UniqueCodesObj>();
        }
}  //end cs file class

}   //end dll
