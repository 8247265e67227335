using System;
using System.Collections.Generic;

namespace ZalteRo
{
    [Serializable]
    public class MS04Key : RENVETOButton
    {
        public byte bytEnable;
        public byte bytReflag;

        // key type, low level, high level, avoid cut, delay etc.
        public byte InputOrOutputType;
        public byte InputOrOutputLevel;
        public byte MaxOutputLevel;
        public byte[] AvoidCut;
        /// <summary>
        /// Index 0 is the on delay and index 1 the off delay, matching isSaveDelay0 and
        /// isSaveDelay1.
        /// </summary>
        public int[] ONOFFDelay = new int[2];
        /// <summary>
        /// Stays null until a list is assigned, so check it before use.
        /// </summary>
        public List<UVCMD.ControlTargets> KeyOffTargets = null;

        public Boolean isSaveDelay0 = false;    // save on delay when user modify value,false:not save,ture:saved
        public Boolean isSaveDelay1 = false;    // save off delay when user modify value,false:not save,ture:saved

        //because of RCU2 logic mode, it need keep one key selected.
        //This field is to control which key is selected.
        public Boolean isSelectedForRCULogicMode = false;
    }
}
