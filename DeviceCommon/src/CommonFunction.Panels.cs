/*
 * Blocks the calling thread for intTime milliseconds in sleeps of at most intStep, so 250 with
 * step 100 sleeps 100, 100, 50.
 */
namespace DeviceCommon
{
    public partial class CommonFunction
    {
        /// <summary>
        /// 长等待(毫秒)：等满 intTime，每 intStep 醒一次；面板换样式后保存全部页前用
        /// </summary>
        public static void TimeBetwnNext(int intTime, int intStep)
        {
            for (int waited = 0; waited < intTime; waited += intStep)
                System.Threading.Thread.Sleep(System.Math.Min(intStep, intTime - waited));
        }
    }
}
