/*
 * Holds the pictures queued for upload and a flattened view of the page icons. UploadPictures
 * walks myPicInfo in order, writes each image at its own address through UploadRawDataFunction and
 * reports progress through OnProcess. IconsInPage rebuilds its list from myPageInfo on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// 彩屏面板的图片(背景、按键图标)和各页图标：图片窗体(FrmNewPicture)、风格窗体(FrrmEnviroStyle)用
    /// </summary>
    public partial class EnviroPanel : PanelBasic
    {
        /// <summary>
        /// 要上传的一张图片：面板风格、面板里的地址、转换好的图片数据
        /// </summary>
        public class PicInfo
        {
            public byte Type;
            public long picAddress;
            public byte[] arayPic;
        }

        /// <summary>
        /// 某页某位置的图标(页号、页内位置都从 1 起)
        /// </summary>
        public class IconInPage
        {
            public byte PageID;
            public byte Index;
            public int IconID;
        }

        /// <summary>
        /// 在线列表里的设备序号
        /// </summary>
        public int DIndex { get; set; }

        /// <summary>
        /// 待上传的图片
        /// </summary>
        public List<PicInfo> myPicInfo = new List<PicInfo>();

        /// <summary>
        /// 各页的图标(由 myPageInfo 的图标列表得出)
        /// </summary>
        public List<IconInPage> IconsInPage
        {
            get
            {
                // A new list is built on every get, so edits to it never reach myPageInfo; for
                // example, two pages of three icons give six entries, with Index 1..3 on each
                // page.
                List<IconInPage> icons = new List<IconInPage>();
                foreach (PageInfo page in myPageInfo)
                {
                    for (int i = 0; i < page.IConList.Count; i++)
                        icons.Add(new IconInPage { PageID = page.PageID, Index = (byte)(i + 1), IconID = page.IConList[i] });
                }
                return icons;
            }
        }

        /// <summary>
        /// 把 myPicInfo 里的图片逐张写进面板(各自的地址起，和 Raw 文件同样的写法)，有一包失败返回 false
        /// </summary>
        public bool UploadPictures()
        {
            for (int i = 0; i < myPicInfo.Count; i++)
            {
                // Entries without data are skipped and report no progress, but they still count in
                // the divisor below.
                if (myPicInfo[i].arayPic == null) continue;
                if (!UploadRawDataFunction((int)myPicInfo[i].picAddress, myPicInfo[i].arayPic)) return false;
                // For example, the second of four pictures reports 2 * 100 / 4 = 50; the loop
                // stops at the first failed picture, so no later progress is reported.
                OnProcess((i + 1) * 100 / myPicInfo.Count);
            }
            return true;
        }
    }
}
