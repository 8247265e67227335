/*
 * Groups, as classes nested inside CloundStruct, the request and response shapes exchanged with
 * the cloud service. These cover region lookup by account, login, the signed-in account's details,
 * the firmware list query and its entries, and a generic reply envelope. Request types derive from
 * UploadProjectInfoToClound.SignAutograph and add their own fields on top of whatever that base
 * carries. Apart from FireWareInfo.Clone, members are plain auto-properties with no checks, so any
 * field left unset stays null or zero.
 */
using System;

namespace DeviceCommon
{
    [Serializable]
    public class CloundStruct
    {
        /// <summary>
        /// Request that adds only an account name to the inherited fields.
        /// </summary>
        [Serializable]
        public class GetAccountRegion : UploadProjectInfoToClound.SignAutograph
        {
            public GetAccountRegion()
            {
            }

            public string account
            {
                get;
                set;
            }
        }
        /// <summary>
        /// Reply to GetAccountRegion, giving the region's id, name and URL as strings.
        /// </summary>
        public class GetAccountRegionRespon
        {
            public GetAccountRegionRespon()
            {
            }

            public string regionId
            {
                get;
                set;
            }

            public string regionName
            {
                get;
                set;
            }

            public string regionUrl
            {
                get;
                set;
            }
        }
        /// <summary>
        /// Holds every login field at once. Nothing here validates which ones are filled, so the
        /// caller must set the combination the server expects.
        /// </summary>
        [Serializable]
        public class LoginParam : UploadProjectInfoToClound.SignAutograph
        {
            public LoginParam()
            {
            }

            public string key { get; set; }
            public string code
            {
                get;
                set;
            }
            public string verifyCode
            {
                get;
                set;
            }
            public string grantType
            {
                get;
                set;
            }
            public string account
            {
                get;
                set;
            }
            public string loginPwd
            {
                get;
                set;
            }
            public string platform
            {
                get;
                set;
            }
            public string refreshToken
            {
                get;
                set;
            }
            public string sysCode
            {
                get;
                set;
            }
        }
        /// <summary>
        /// Shares every field of LoginParamRespone and adds HeadImage as raw bytes. The two are
        /// unrelated types, so copying between them must be done field by field.
        /// </summary>
        [Serializable]
        public class AccountInfoRespon
        {
            public AccountInfoRespon()
            {
            }

            public string accessToken
            {
                get;
                set;
            }
            public string account
            {
                get;
                set;
            }
            /// <summary>
            /// companyId and userId are long, so ids beyond the int range fit.
            /// </summary>
            public long companyId
            {
                get;
                set;
            }
            /// <summary>
            /// expiration and refreshExpiration are kept as strings, while expiresIn and
            /// refreshExpiresIn are numbers; nothing here converts between the two forms.
            /// </summary>
            public string expiration
            {
                get;
                set;
            }
            public long expiresIn
            {
                get;
                set;
            }
            public string headerPrefix
            {
                get;
                set;
            }
            public string name
            {
                get;
                set;
            }
            public string refreshExpiration
            {
                get;
                set;
            }
            public long refreshExpiresIn
            {
                get;
                set;
            }
            public string refreshToken
            {
                get;
                set;
            }
            public string role
            {
                get;
                set;
            }
            public string tenantId
            {
                get;
                set;
            }
            public string tokenType
            {
                get;
                set;
            }
            public string tokenUuid
            {
                get;
                set;
            }
            public long userId
            {
                get;
                set;
            }
            public string userPhone
            {
                get;
                set;
            }
            public string userType
            {
                get;
                set;
            }

            public byte[] HeadImage { get; set; }
        }
        /// <summary>
        /// Login reply carrying the tokens and user fields, without the head image.
        /// </summary>
        [Serializable]
        public class LoginParamRespone
        {
            public LoginParamRespone()
            {
            }

            public string accessToken
            {
                get;
                set;
            }
            public string account
            {
                get;
                set;
            }
            public long companyId
            {
                get;
                set;
            }
            public string expiration
            {
                get;
                set;
            }
            public long expiresIn
            {
                get;
                set;
            }
            public string headerPrefix
            {
                get;
                set;
            }
            public string name
            {
                get;
                set;
            }
            public string refreshExpiration
            {
                get;
                set;
            }
            public long refreshExpiresIn
            {
                get;
                set;
            }
            public string refreshToken
            {
                get;
                set;
            }
            /// <summary>
            /// role, tenantId, tokenType and userType arrive as strings and are not parsed or
            /// checked here.
            /// </summary>
            public string role
            {
                get;
                set;
            }
            public string tenantId
            {
                get;
                set;
            }
            public string tokenType
            {
                get;
                set;
            }
            public string tokenUuid
            {
                get;
                set;
            }
            public long userId
            {
                get;
                set;
            }
            public string userPhone
            {
                get;
                set;
            }
            public string userType
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Firmware list request that adds only protocolType to the signed base.
        /// </summary>
        [Serializable]
        public class GetFireWareListStruct : UploadProjectInfoToClound.SignAutograph
        {
            public string protocolType
            {
                get;
                set;
            }
        }

        [Serializable]
        public class FireWareInfo
        {
            /// <summary>
            /// MemberwiseClone gives an independent copy here because every member is a string or a
            /// long: strings are immutable and longs are copied by value.
            /// </summary>
            public FireWareInfo Clone()
            {
                return (FireWareInfo)this.MemberwiseClone();
            }    

            public string encryptionFileUrl
            {
                get;
                set;
            }
            /// <summary>
            /// md5 and encryptionMd5 are stored as given; nothing in this class computes or
            /// compares them.
            /// </summary>
            public string encryptionMd5
            {
                get;
                set;
            }
            public string firmwareNameCn
            {
                get;
                set;
            }
            public string firmwareNameEn
            {
                get;
                set;
            }
            public string firmwareTag
            {
                get;
                set;
            }
            public string firmwareVersionCode
            {
                get;
                set;
            }
            public string firmwareVersionDesc
            {
                get;
                set;
            }
            public long firmwareVersionId
            {
                get;
                set;
            }
            public string firmwareVersionType
            {
                get;
                set;
            }
            public string hardwareCpu
            {
                get;
                set;
            }
            public string hardwareModel
            {
                get;
                set;
            }
            public string md5
            {
                get;
                set;
            }
            public long modifyTime
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Generic reply envelope. code and message are plain fields, while data is typed object,
        /// so callers must cast or convert it to the shape they expect for that particular call.
        /// </summary>
        [Serializable]
        public class CloundReceiveDataNew
        {
            public int code
            {
                get;
                set;
            }
            public object data
            {
                get;
                set;
            }
            public string message
            {
                get;
                set;
            }
        }
    }


}
