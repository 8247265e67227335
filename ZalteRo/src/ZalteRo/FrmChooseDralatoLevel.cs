/*
 * A dialog that asks the user for a range and a level, then returns the choice through the shared
 * static fields CsConst.bytParam1 and CsConst.bytParam2 with DialogResult OK. On load, range names
 * are read from the default INI file, the first range is selected and the level list is rebuilt.
 * With the bool flag set, three ranges and three fixed levels are offered. Otherwise five ranges
 * are offered, and the levels come from the sensor passed to the constructor.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
  public partial class FrmChooseDralatoLevel : System.Windows.Forms.Form
  {
    #region variant defind

    private DralaToSensor oDralatoRange;

    #endregion

    public FrmChooseDralatoLevel()
    {
      InitializeComponent();
    }

    public FrmChooseDralatoLevel(DralaToSensor temp)
    {
      InitializeComponent();
      oDralatoRange = temp;
    }

    public FrmChooseDralatoLevel(bool issh5106bg)
    {
      InitializeComponent();
      isSH5106BG = issh5106bg;
    }

    private void btnSaveKey_Click(object sender, EventArgs e)
    {
      if (cbLevel.SelectedIndex < 0) return;
      if (cbRange.SelectedIndex < 0) return;

      // Level text has the form "<label> <n>-<remark>". The part before the first '-' is split on
      // spaces and word 1 is parsed, so "L 3-Door" gives "L 3", then "3", then byte 3.
      string str1 = cbLevel.Text;
      string str2 = str1.Split('-')[0].ToString();
      str2 = str2.Split(' ')[1].ToString();

      // The level byte comes from the text rather than from cbLevel.SelectedIndex, because
      // filtered entries make the list position differ from the level number.
      CsConst.bytParam1 = Convert.ToByte(cbRange.SelectedIndex);
      CsConst.bytParam2 = Convert.ToByte(str2);

      this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// When true, the load and range handlers use the fixed three-range, three-level lists instead
    /// of oDralatoRange.
    /// </summary>
    bool isSH5106BG = false;

    private void btnRefresh_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    private void FrmChooseDralatoLevel_Load(object sender, EventArgs e)
    {
      cbRange.Items.Clear();

      if (isSH5106BG)
      {
        for (int i = 0; i < 3; i++)
        {
          string strWork = CsConst.mstrINIDefault.IniReadValue("Public", "0155" + i, string.Empty);
          this.cbRange.Items.Add(strWork);
        }
      }
      else
      {
        for (int i = 0; i < 5; i++)
        {
          string strWork = CsConst.mstrINIDefault.IniReadValue("Public", "0155" + i, string.Empty);
          this.cbRange.Items.Add(strWork);
        }
      }

      if (cbRange.Items.Count > 0) cbRange.SelectedIndex = 0;

      // Called directly so the level list is rebuilt even when no range item exists and
      // SelectedIndex never changes.
      cbRange_SelectedIndexChanged(null, null);

      LoadControlsText.DisplayTextToFormWhenFirstShow(this);
    }

    private void cbRange_SelectedIndexChanged(object sender, EventArgs e)
    {
      cbLevel.Items.Clear();

      if (isSH5106BG)
      {
        // Levels are numbered from 1 here, and remark key 0328x uses the zero-based index i - 1.
        for (int i = 1; i <= 3; i++)
        {
          string strWork = CsConst.mstrINIDefault.IniReadValue("public", "99420", string.Empty) + " " +
            i.ToString() + "-" +
            CsConst.mstrINIDefault.IniReadValue("public", "0328" + (i - 1).ToString(), string.Empty);

          this.cbLevel.Items.Add(strWork);
        }
      }
      else
      {
        // Range k covers slots 8k to 8k+3, except range 3, which covers only slots 24 and 25. The
        // displayed level is i % 8, so slot 17 in range 2 shows level 1. A slot is listed only if
        // its enable byte is not 1.
        for (int i = 0; i < oDralatoRange.arayLogicEnable.Length; i++)
        {
          string strInsertMemo = string.Empty;
          if (((cbRange.SelectedIndex < oDralatoRange.mySensorInformation.Count) &&
            (((i % 8) < oDralatoRange.mySensorInformation[cbRange.SelectedIndex].myLevelInfo.Count))))
            strInsertMemo = oDralatoRange.mySensorInformation[cbRange.SelectedIndex].myLevelInfo[i % 8].strRemark;

          string strWork = CsConst.mstrINIDefault.IniReadValue("public", "99420", string.Empty) + " " + (i % 8).ToString() + "-" + strInsertMemo;

          if (cbRange.SelectedIndex == 0)
          {
            if (i < 4)
            {
              if (oDralatoRange.arayLogicEnable[i] != 1)
              {
                this.cbLevel.Items.Add(strWork);
              }
            }
          }
          else if (cbRange.SelectedIndex == 1)
          {
            if (8 <= i && i < 12)
            {
              if (oDralatoRange.arayLogicEnable[i] != 1)
              {
                this.cbLevel.Items.Add(strWork);
              }
            }
          }
          else if (cbRange.SelectedIndex == 2)
          {
            if (16 <= i && i < 20)
            {
              if (oDralatoRange.arayLogicEnable[i] != 1)
              {
                this.cbLevel.Items.Add(strWork);
              }
            }
          }
          else if (cbRange.SelectedIndex == 3)
          {
            if (24 <= i && i < 26)
            {
              if (oDralatoRange.arayLogicEnable[i] != 1)
              {
                this.cbLevel.Items.Add(strWork);
              }
            }
          }
          else if (cbRange.SelectedIndex == 4)
          {
            if (32 <= i && i < 36)
            {
              if (oDralatoRange.arayLogicEnable[i] != 1)
              {
                this.cbLevel.Items.Add(strWork);
              }
            }
          }
        }
      }

      // With no entries the selection stays -1, so OK returns without setting the shared fields.
      if (cbLevel.Items.Count > 0) cbLevel.SelectedIndex = 0;
    }
  }
}
