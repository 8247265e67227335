/*
 * Data record for a skin: ids, names, program edition, and image content held both as raw byte
 * arrays (style file, three previews, image data) and as an image URL.
 */
using System;

namespace Shared
{
    [Serializable]
    public class Skin
    {
        public int SkinID { get; set; }
        public string SkinName { get; set; }
        public string ProgramName { get; set; }
        public byte[] SkinStyleFile { get; set; }
        public byte[] Preview1 { get; set; }
        public byte[] Preview2 { get; set; }
        public byte[] Preview3 { get; set; }
        public int ImageID { get; set; }
        public int ProgramEdition { get; set; }
        public string ImageUrl { get; set; }
        public byte[] ImageData { get; set; }

    }
}
