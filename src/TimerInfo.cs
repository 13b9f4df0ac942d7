/*
 * Declares the entry points of a native USB I/O board library and a TimerInfo record describing
 * one scheduled control action: which board, whether to set, reset or toggle, when to start, and
 * how to repeat (by weekday or by a fixed interval). The read-only properties with Japanese names
 * turn the raw fields into display text. RepetitionWeek answers whether the start time's weekday
 * is among the selected days. TimerInfo does not call the native functions itself.
 */
using System;
using System.Windows.Forms;
using System.Media;
using System.Runtime.InteropServices;

namespace タイマーくん
{
    /// <summary>
    /// Each static extern binds to the export of the same name in sacom_usb_io_ft.dll, and the DLL
    /// is loaded on first call. The bool results use the default marshalling as a 4-byte Win32
    /// BOOL. Functions taking ref int hand the native side a caller variable to write a value into.
    /// </summary>
    class sacomUsbIoFt
    {
        [DllImport("sacom_usb_io_ft.dll")]
        public static extern bool sacomUsbIoOpen(int id);
        [DllImport("sacom_usb_io_ft.dll")]
        public static extern bool sacomUsbIoClose(int id);
        [DllImport("sacom_usb_io_ft.dll")]
        public static extern bool sacomUsbIoDirL(int id, int dir);
        [DllImport("sacom_usb_io_ft.dll")]
        public static extern bool sacomUsbIoDirH(int id, int dir);
        [DllImport("sacom_usb_io_ft.dll")]
        public static extern bool sacomUsbIoWriteL(int id, int dat);
        [DllImport("sacom_usb_io_ft.dll")]
        public static extern bool sacomUsbIoWriteH(int id, int dat);
        [DllImport("sacom_usb_io_ft.dll")]
        public static extern bool sacomUsbIoReadL(int id, ref int dat);
        [DllImport("sacom_usb_io_ft.dll")]
        public static extern bool sacomUsbIoReadH(int id, ref int dat);
        [DllImport("sacom_usb_io_ft.dll")]
        public static extern bool sacomUsbIoDir(int id, int dat);
        [DllImport("sacom_usb_io_ft.dll")]
        public static extern bool sacomUsbIoWrite(int id, int dat);
        [DllImport("sacom_usb_io_ft.dll")]
        public static extern bool sacomUsbIoBit(int id, int bit, bool dat);
        [DllImport("sacom_usb_io_ft.dll")]
        public static extern bool sacomUsbIoRead(int id, ref int dat);
        [DllImport("sacom_usb_io_ft.dll")]
        public static extern bool sacomUsbIoReadback(int id, ref int dat);
        [DllImport("sacom_usb_io_ft.dll")]
        public static extern bool sacomUsbIoUnitID(int id, ref int dat);
    }

    public class TimerInfo
    {
        #region デバイス定時制御
        /// <summary>
        /// The explicit values fix each member's number, and the trailing comments give the output
        /// level each one stands for.
        /// </summary>
        public enum CONTROL_STATUS
        {
            Set              = 0, // 1
            Reset            = 1, // 0
            toggle           = 2  // 反転
        }
        public enum KIND_REPETITION
        {
            なし             = 0,
            曜日             = 1, // 曜日
            間隔             = 2  // 間隔
        }
        public enum SPAN_UNIT
        {
            秒               = 0,
            分               = 1,
            時間             = 2,
            日               = 3
        }
        public string Name = "";                                    // タイマー名称
        /// <summary>
        /// Being a byte, the ID ranges from 0 to 255.
        /// </summary>
        public byte Id = 0;                                         // デバイスID(USB I/O基板を識別)
        public CONTROL_STATUS ControlStatus = CONTROL_STATUS.Set;   // タイマー制御 Set/Reset
        /// <summary>
        /// The default is the moment the instance is created, not a fixed time.
        /// </summary>
        public DateTime ControlTime = DateTime.Now;                 // 開始する時刻
        public KIND_REPETITION KindRepetition = KIND_REPETITION.なし;// 繰返し の種類
        /// <summary>
        /// Index 0 is Sunday through 6 for Saturday, and both 繰返し and RepetitionWeek rely on this
        /// order. It has a fixed length of 7.
        /// </summary>
        public bool[] Weekly = new bool[7];
        /// <summary>
        /// Only the 間隔 repetition kind reads this count, paired with SpanUnit.
        /// </summary>
        public long SpanCount = 0;                                  // SpanUnit毎に
        public SPAN_UNIT SpanUnit = SPAN_UNIT.日;                   // 実行する

        public string 名称
        {
            get
            {
                return Name;
            }
        }
        public string デバイスID
        {
            get
            {
                // Two uppercase hex digits, so an Id of 10 shows as "0A".
                return Id.ToString("X2");
            }
        }
        public string 時刻
        {
            get
            {
                // The "/" and ":" characters are replaced by the current culture's separators.
                // "yyy" pads the year to at least three digits, so 2024-03-05 14:07:09 prints as
                // "2024/03/05 14:07:09" with '/' separators.
                return ControlTime.ToString("yyy/MM/dd HH:mm:ss");
            }
        }
        public CONTROL_STATUS 制御
        {
            get
            {
                return ControlStatus;
            }
            set
            {
                ControlStatus = value;
            }
        }
        /// <summary>
        /// Builds the repetition text. For 曜日 it joins the selected day characters in Sunday-first
        /// order, so Weekly[1] and Weekly[5] give "月金", and no selected day gives an empty string.
        /// For 間隔, a SpanCount of 3 with 時間 gives "3時間毎".
        /// </summary>
        public string 繰返し
        {
            get
            {
                string work = "";
                switch (KindRepetition)
                {
                    case KIND_REPETITION.なし:
                        work = "なし";
                        break;
                    case KIND_REPETITION.曜日:
                        if (Weekly[0]) work += "日";
                        if (Weekly[1]) work += "月";
                        if (Weekly[2]) work += "火";
                        if (Weekly[3]) work += "水";
                        if (Weekly[4]) work += "木";
                        if (Weekly[5]) work += "金";
                        if (Weekly[6]) work += "土";
                        break;
                    case KIND_REPETITION.間隔:
                        switch (SpanUnit)
                        {
                            case SPAN_UNIT.日:
                                work = string.Format("{0}日毎", SpanCount);
                                break;
                            case SPAN_UNIT.時間:
                                work = string.Format("{0}時間毎", SpanCount);
                                break;
                            case SPAN_UNIT.分:
                                work = string.Format("{0}分毎", SpanCount);
                                break;
                            case SPAN_UNIT.秒:
                                work = string.Format("{0}秒毎", SpanCount);
                                break;
                        }
                        break;
                }
                return work;
            }
        }

        /// <summary>
        /// Looks up ControlTime's weekday in Weekly, so a Wednesday start returns Weekly[3]. It
        /// does not look at KindRepetition, so callers decide whether weekday repetition applies.
        /// </summary>
        public bool RepetitionWeek()
        {
            bool rc = false;
            switch (ControlTime.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    rc = Weekly[0];
                    break;
                case DayOfWeek.Monday:
                    rc = Weekly[1];
                    break;
                case DayOfWeek.Tuesday:
                    rc = Weekly[2];
                    break;
                case DayOfWeek.Wednesday:
                    rc = Weekly[3];
                    break;
                case DayOfWeek.Thursday:
                    rc = Weekly[4];
                    break;
                case DayOfWeek.Friday:
                    rc = Weekly[5];
                    break;
                case DayOfWeek.Saturday:
                    rc = Weekly[6];
                    break;
            }
            return rc;
        }
        #endregion
    }
}
