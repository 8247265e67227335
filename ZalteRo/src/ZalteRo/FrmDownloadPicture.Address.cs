namespace ZalteRo
{
    public partial class FrmDownloadPicture
    {
        /// <summary>
        /// 给各面板风格(S)、按键(B)、页(P)、状态(T)的图标地址 addressS..B..P..T.. 赋值(Load 时，读面板风格之前)。
        /// 具体数值哪里都不知道(FrmNewPicture 同名的字段也没有赋值的代码，见 FrmNewPicture.Address.cs)，
        /// 本窗体也没有读这些字段的代码：都留 0，即"没有地址"
        /// </summary>
        private void SetAddress()
        {
        }
    }
}
