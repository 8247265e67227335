/*
 * Holds the UI palette in one shared instance, Current, which is created with these defaults when
 * the type is first used. Each colour is a uint read as 0xAARRGGBB with alpha in the top byte, as
 * Black50Transparent and White20Transparent show.
 */
using System;

namespace Shared
{
    [Serializable]
	public class SkinStyle
	{
		public static SkinStyle Current;

		static SkinStyle()
		{
			// Current has no initializer, so this check always passes and Current starts as the
			// default palette.
			if (Current == null)
				Current = new SkinStyle();
		}

		/// <summary>
		/// A top byte of 0xCC is 204 of 255, about 80 percent opacity.
		/// </summary>
		public uint PanelSettingTargetNotInLocalColor = 0xCCF8E725U;
		/// <summary>
		/// 黑色半透明
		/// </summary>
		public uint Black50Transparent = 0x73000000;
		/// <summary>
		/// 白色半透明
		/// </summary>
		public uint White20Transparent = 0x35FFFFFF;
		/// <summary>
		/// 主色调
		/// </summary>
		public uint MainColor = 0xFF1F1F1F;
		public uint ViewColor = 0xFF3C3C3C;
		public uint ButtonColor = 0xFF787878;
		public uint TitileView = 0XFF0F0F0F;
		public uint SubtitleView = 0XFF505050;

		public uint PlaceholderTextColor = 0xFF505050;
		/// <summary>
		/// 用来显示选择状态
		/// </summary>
		public uint SelectedColor = 0xFFFE5E00;
		public uint TextColor = 0xFF1F1F1F;

		public uint TextColor1 = 0xFFFFFFFF;
		/// <summary>
		/// An alpha of 0x80 is about half opacity, the same as LostDeviceBG.
		/// </summary>
		public uint newDeviceBG = 0x801DB585;
		public uint LostDeviceBG = 0x80E26464;
		public uint DialogColor = 0xFFFFFFFF;
		public uint DialogTitle = 0xFF787878;
		public uint UserMenuItemButton = 0xFF000000;
		public uint LineColor = 0xFF0F0F0F;
		public uint DelColor = 0xFFFF0000;
		/// <summary>
		/// The alpha is 0x00, so this colour is fully transparent even though its colour channels
		/// are white.
		/// </summary>
		public uint Transparent = 0XFFFFFF;
		/// <summary>
		/// 淡一点的白色
		/// </summary>
		public uint LightDialogTextColor = 0xFFE6E6E6;
		public uint ThumbColor = 0xFFFFFFFF;
	}
}
