/*
 * Drives an RF002 card reader through a native DLL from a WinForms form. Each button handler fills
 * or zeroes a small byte struct and passes it by reference to one exported function. On a zero
 * return it renders the struct's bytes as hex in a text box; otherwise it writes an error to
 * m_txtStatus. The reader must be opened with a port number before the other calls; the handlers
 * share no state beyond the form's controls and the asciicode table. Hex typed by the user is
 * turned back into bytes two characters at a time with HexCharToInt, and the door and card-type
 * combo boxes translate between list positions and byte codes.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO.Ports;//串口处理库

namespace RD002
{
    public partial class Form1 : Form
    {
        //DLL接口定义
        [StructLayout(LayoutKind.Sequential)]
        public struct sCard
        {
            /// <summary>
            /// Four bytes in declaration order, matching the eight hex characters of m_txtRFID; id1
            /// holds the first two characters.
            /// </summary>
            public byte id1;
            public byte id2;
            public byte id3;
            public byte id4;
        }
        [StructLayout(LayoutKind.Sequential)]
        public struct sRFID
        {
            /// <summary>
            /// Same four-byte layout as sCard; ReadRFID fills it and m_ReadRFIDBtn_Click renders it
            /// as eight hex characters.
            /// </summary>
            public byte id1;
            public byte id2;
            public byte id3;
            public byte id4;
        }
        [StructLayout(LayoutKind.Sequential)]
        public struct sHandle
        {
            /// <summary>
            /// As used by the handlers, id1 and id2 hold the hand number, id3 the door list
            /// position, and id4 the XOR of the first three.
            /// </summary>
            public byte id1;
            public byte id2;
            public byte id3;
            public byte id4;
        }
        [StructLayout(LayoutKind.Sequential)]
        public struct sTime
        {
            /// <summary>
            /// Read and written in order year past 2000, month, day, hour, minute, second, each
            /// packed as two BCD digits by m_SetRTCBtn_Click.
            /// </summary>
            public byte id1;
            public byte id2;
            public byte id3;
            public byte id4;
            public byte id5;
            public byte id6;
        }
        [StructLayout(LayoutKind.Sequential)]
        public struct sManager
        {
            /// <summary>
            /// id1 and id2 are shown as the customer code, and id3 is matched against the type
            /// codes in m_GetType_Click.
            /// </summary>
            public byte id1;
            public byte id2;
            public byte id3;
            public byte id4;
        }
        //结合DLL文件名  RF002Reader.dll 应该在 bin/debug目录或者 windows 下。
        public const string DLLFile = "RF002Reader.dll";
        /// <summary>
        /// Every handler treats a return of 0 as success. Struct arguments are passed by ref so the
        /// native side can both read and fill the same bytes.
        /// </summary>
        [DllImport(DLLFile)]
        extern static int OpenReader(int ipt);
        [DllImport(DLLFile)]
        extern static int CloseReader();
        [DllImport(DLLFile)]
        public extern static int ReadRFID(ref sRFID RFID);
        [DllImport(DLLFile)]
        public extern static int SetCard(ref sCard RFID);
        [DllImport(DLLFile)]
        public extern static int ClearCard(ref sCard RFID);
        [DllImport(DLLFile)]
        public extern static int GetHandId(ref sHandle HandId);
        [DllImport(DLLFile)]
        public extern static int SetHandId(ref sHandle HandId);
        [DllImport(DLLFile)]
        public extern static int GetRTC(ref sTime RTC);
        [DllImport(DLLFile)]
        public extern static int SetRTC(ref sTime RTC);
        [DllImport(DLLFile)]
        public extern static int GetHandType(ref sManager HandType);
        [DllImport(DLLFile)]
        public extern static int SetHandType(ref sManager HandType);
        /// <summary>
        /// Maps '0'-'9' to 0-9 and 'a'-'f' or 'A'-'F' to 10-15 by ASCII offset, e.g. 'C' is
        /// 0x43-0x41+10 = 12. Any other character gives 0 instead of an error, so it adds nothing
        /// to the byte being built.
        /// </summary>
        public static int  HexCharToInt(char i)
        {
            if (i >= 0x30 && i <= 0x39)
                return i - 0x30;
            else if (i >= 0x61 && i <= 0x66)
                return i - 0x61 + 0x0a;
            else if (i >= 0x41 && i <= 0x46)
                return i - 0x41 + 0x0a;
            else
                return 0;
        }
        /// <summary>
        /// Indexed by a nibble from 0 to 15; byte/16 picks the high digit and byte%16 the low one,
        /// so 0x3C renders as "3C".
        /// </summary>
        public char[] asciicode = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
        public Form1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// SerialPort.GetPortNames can return names like COM3 or /dev/ttyS0, and
        /// m_OpenReaderBtn_Click parses both forms into a number.
        /// </summary>
        public static string[] GetPortList()
        {
            return SerialPort.GetPortNames();
        }
        /// <summary>
        /// The list position is the door byte: m_SetHandIdBtn_Click writes SelectedIndex into id3,
        /// and m_GetHandId_Click selects index id3, showing anything above 5 as the last entry.
        /// </summary>
        public static ArrayList DoorId()
        {
            ArrayList sString = new ArrayList();
            sString.Add("全区（无限制）");
            sString.Add("男宾");
            sString.Add("女宾");
            sString.Add("男VIP");
            sString.Add("女VIP");
            sString.Add("未知");
            return sString;
        }
        /// <summary>
        /// Order must match the if-chain in m_GetType_Click, where index 0 is the fallback for
        /// codes it does not recognise.
        /// </summary>
        public static ArrayList CardType()
        {
            ArrayList sString = new ArrayList();
            sString.Add("未知");
            sString.Add("宾客发牌卡");
            sString.Add("宾客消费卡");
            sString.Add("宾客替换卡");
            sString.Add("服务员卡");
            sString.Add("经理卡");
            sString.Add("设置卡");
            sString.Add("系统授权卡");
            return sString;
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            // Binding runs after InitializeComponent has built the controls, so the combo boxes
            // are filled before any button can be pressed; only ports present at load time are
            // listed.
            this.m_PortID.DataSource = GetPortList();
            this.m_DoorId.DataSource = DoorId();
            this.m_CardType.DataSource = CardType();
        }
        private void m_OpenReaderBtn_Click(object sender, EventArgs e)
        {
            int hCom, ipt;
            string comm;
            // A null selection converts to an empty string. On the next line COM3 loses its first
            // three characters and becomes 3, while /dev/ttyS0 has its suffix incremented to 1. A
            // name of three characters or fewer becomes empty, so TryParse fails and the error
            // branch runs.
            comm = Convert.ToString(m_PortID.SelectedItem);
            //Linux 的 /dev/ttyS0 即 Windows 的 COM1
            comm = comm.StartsWith("/dev/ttyS") ? (Convert.ToInt32(comm.Substring(9)) + 1).ToString() : comm.Substring(Math.Min(3, comm.Length));
            if (int.TryParse(comm, out ipt) && ipt > 0)
            {
                // The returned handle is only displayed; no other handler passes it back to the
                // DLL. Disabling Open and the port box stops a second open until Close is pressed.
                hCom = OpenReader(ipt);
                this.m_OpenReaderBtn.Enabled = false;
                this.m_CloseReaderBtn.Enabled = true;
                this.m_PortID.Enabled = false;
                this.m_txtHcomm.Text = hCom.ToString();
            }
            else
            {
                this.m_txtStatus.Text = "打开错误，请重新选择。";
            }
        }

        private void m_CloseReaderBtn_Click(object sender, EventArgs e)
        {
            // Re-enables Open and port selection so another port can be chosen.
            CloseReader();
            this.m_OpenReaderBtn.Enabled = true;
            this.m_PortID.Enabled = true;
            this.m_txtHcomm.Enabled = false;
        }

        private void m_ReadRFIDBtn_Click(object sender, EventArgs e)
        {
            int status;
            sRFID rf = new sRFID();
            // A zeroed struct goes in; on status 0 the bytes the call left in it are rendered.
            status = ReadRFID(ref rf);
            if (status == 0)
            {
                this.m_txtStatus.Text = "读卡成功...";
                // Builds eight characters, high nibble first for each of id1 to id4.
                this.m_txtRFID.Text = asciicode[rf.id1 / 16].ToString();
                this.m_txtRFID.Text += asciicode[rf.id1 % 16].ToString();
                this.m_txtRFID.Text += asciicode[rf.id2 / 16].ToString();
                this.m_txtRFID.Text += asciicode[rf.id2 % 16].ToString();
                this.m_txtRFID.Text += asciicode[rf.id3 / 16].ToString();
                this.m_txtRFID.Text += asciicode[rf.id3 % 16].ToString();
                this.m_txtRFID.Text += asciicode[rf.id4 / 16].ToString();
                this.m_txtRFID.Text += asciicode[rf.id4 % 16].ToString();
            }
            else
            {
                this.m_txtStatus.Text = "读取RFID出错，出错代码：" + status.ToString();
            }
                
        }

        private void m_SetCardBtn_Click(object sender, EventArgs e)
        {
            int status;
            sCard rf = new sCard();
            int ih;
            string hex;
            // Leading zeros make indices 0-7 always valid; e.g. "1A2" becomes "000001A2" and
            // yields bytes 00, 00, 01, A2. The text box's MaxLength of 8 stops longer input.
            hex = this.m_txtRFID.Text.PadLeft(8, '0');
            // High character times 16 plus low character peaks at 15*16+15 = 255, so
            // Convert.ToByte cannot overflow.
            ih = HexCharToInt(hex[0]) * 16;
            ih = ih + HexCharToInt(hex[1]);
            rf.id1 = Convert.ToByte(ih);
            ih = HexCharToInt(hex[2]) * 16;
            ih = ih + HexCharToInt(hex[3]);
            rf.id2 =  Convert.ToByte(ih);
            ih = HexCharToInt(hex[4]) * 16;
            ih = ih + HexCharToInt(hex[5]);
            rf.id3 = Convert.ToByte(ih);
            ih = HexCharToInt(hex[6]) * 16;
            ih = ih + HexCharToInt(hex[7]);
            rf.id4 = Convert.ToByte(ih);
            status = SetCard(ref rf);
            if (status == 0)
            {
                this.m_txtStatus.Text = "发牌成功...";
                // Renders rf after the call, so the box shows whatever bytes the struct holds on
                // return, always in uppercase.
                this.m_txtRFID.Text = asciicode[rf.id1 / 16].ToString();
                this.m_txtRFID.Text += asciicode[rf.id1 % 16].ToString();
                this.m_txtRFID.Text += asciicode[rf.id2 / 16].ToString();
                this.m_txtRFID.Text += asciicode[rf.id2 % 16].ToString();
                this.m_txtRFID.Text += asciicode[rf.id3 / 16].ToString();
                this.m_txtRFID.Text += asciicode[rf.id3 % 16].ToString();
                this.m_txtRFID.Text += asciicode[rf.id4 / 16].ToString();
                this.m_txtRFID.Text += asciicode[rf.id4 % 16].ToString();
            }
            else
            {
                // Status 7 gets its own message telling the user to set the reader time, which
                // m_SetRTCBtn_Click does.
                if(status == 7)
                {
                    this.m_txtStatus.Text = "发卡异常，发现读卡器内部时间有误，请更新读卡器时间";
                }
                else
                {
                    this.m_txtStatus.Text = "发牌出错，出错代码：" + status.ToString();
                }
            }
        }

        private void m_ClearCardBtn_Click(object sender, EventArgs e)
        {
            int status;
            sCard rf = new sCard();
            // Nothing is taken from m_txtRFID; the struct goes in zeroed, and on success the bytes
            // returned in it replace the text box contents.
            status = ClearCard(ref rf);
            if (status == 0)
            {
                this.m_txtStatus.Text = "注销卡成功...";
                this.m_txtRFID.Text = asciicode[rf.id1 / 16].ToString();
                this.m_txtRFID.Text += asciicode[rf.id1 % 16].ToString();
                this.m_txtRFID.Text += asciicode[rf.id2 / 16].ToString();
                this.m_txtRFID.Text += asciicode[rf.id2 % 16].ToString();
                this.m_txtRFID.Text += asciicode[rf.id3 / 16].ToString();
                this.m_txtRFID.Text += asciicode[rf.id3 % 16].ToString();
                this.m_txtRFID.Text += asciicode[rf.id4 / 16].ToString();
                this.m_txtRFID.Text += asciicode[rf.id4 % 16].ToString();
            }
            else
            {
                this.m_txtStatus.Text = "注销卡出错，出错代码：" + status.ToString();
            }
        }

        private void m_GetHandId_Click(object sender, EventArgs e)
        {
            int status;
            sHandle rf = new sHandle();
            status = GetHandId(ref rf);
            if (status == 0)
            {
                
                // id4 must equal id1^id2^id3; e.g. 0x12, 0x34, 0x02 gives 0x12^0x34 = 0x26, then
                // 0x26^0x02 = 0x24.
                if((rf.id1 ^ rf.id2 ^ rf.id3)==rf.id4)
                {
                    this.m_txtStatus.Text = "读取手牌成功";
                    this.m_txtHandId.Text = asciicode[rf.id1 / 16].ToString();
                    this.m_txtHandId.Text += asciicode[rf.id1 % 16].ToString();
                    this.m_txtHandId.Text += asciicode[rf.id2 / 16].ToString();
                    this.m_txtHandId.Text += asciicode[rf.id2 % 16].ToString();
                    // DoorId has six entries, so any id3 above 5 selects the last one; a larger
                    // SelectedIndex would throw ArgumentOutOfRangeException.
                    if(rf.id3>5)
                    {
                        this.m_DoorId.SelectedIndex = 5;
                    }
                    else
                    {
                         this.m_DoorId.SelectedIndex = rf.id3;
                    }
                }
                else
                {
                    this.m_txtStatus.Text = "读取手牌格式验证不合法"; 
                }
            }
            else
            {
                this.m_txtStatus.Text = "读取手牌失败" + status;
            }
        }

        private void m_SetHandIdBtn_Click(object sender, EventArgs e)
        {
            int status;
            string hex;
            sHandle rf = new sHandle();
            int ih;
            // The hand number is two bytes from four hex characters; e.g. "A" pads to "000A" and
            // gives 0x00, 0x0A.
            hex = this.m_txtHandId.Text.PadLeft(4, '0');
            ih = HexCharToInt(hex[0]) * 16;
            ih = ih + HexCharToInt(hex[1]);
            rf.id1 = Convert.ToByte(ih);
            ih = HexCharToInt(hex[2]) * 16;
            ih = ih + HexCharToInt(hex[3]);
            rf.id2 = Convert.ToByte(ih);
            // The door byte is the list position from DoorId, 0 to 5.
            rf.id3 = Convert.ToByte(this.m_DoorId.SelectedIndex);
            // Computed the same way m_GetHandId_Click checks it, so a number written here reads
            // back as valid. XOR of bytes stays within 0-255.
            rf.id4 = Convert.ToByte(rf.id1 ^ rf.id2 ^ rf.id3);
            status = SetHandId(ref rf);
            if (status == 0)
            {
                this.m_txtStatus.Text = "写入手牌成功";
            }
            else
            {
                this.m_txtStatus.Text = "写入手牌失败" + status;
            }
        }

        private void m_GetType_Click(object sender, EventArgs e)
        {
            int status;
            sManager rf = new sManager();
            status = GetHandType(ref rf);
 
            if (status == 0)
            {
                this.m_txtStatus.Text = "读类型码成功";
                // The first two bytes form the four-character customer code; id4 is not displayed.
                this.m_txtCustomer.Text = asciicode[rf.id1 / 16].ToString();
                this.m_txtCustomer.Text += asciicode[rf.id1 % 16].ToString();
                this.m_txtCustomer.Text += asciicode[rf.id2 / 16].ToString();
                this.m_txtCustomer.Text += asciicode[rf.id2 % 16].ToString();
                // Each known id3 code selects one entry in CardType order; any other value selects
                // index 0.
                if (rf.id3 == 0x45)
                    this.m_CardType.SelectedIndex = 1;
                else if (rf.id3 == 0x42)
                    this.m_CardType.SelectedIndex = 2;
                else if (rf.id3 == 0x52)
                    this.m_CardType.SelectedIndex = 3;
                else if (rf.id3 == 0x80)
                    this.m_CardType.SelectedIndex = 4;
                else if (rf.id3 == 0x90)
                    this.m_CardType.SelectedIndex = 5;
                else if (rf.id3 == 0xA0)
                    this.m_CardType.SelectedIndex = 6;
                else if (rf.id3 == 0xB0)
                    this.m_CardType.SelectedIndex = 7;
                else
                    this.m_CardType.SelectedIndex = 0;
            }
            else
            {
                this.m_txtStatus.Text = "读类型码失败" + status;
            }
        }

        private void m_ManagerCard_Click(object sender, EventArgs e)
        {
            int status;
            sManager rf = new sManager();

            // Fixed bytes. id3 0x90 is the code m_GetType_Click maps to index 5, and id4 equals
            // id1^id2^id3: 0x80^0x01 = 0x81, then 0x81^0x90 = 0x11.
            rf.id1 = 0x80;
            rf.id2 = 0x01;
            rf.id3 = 0x90;
            rf.id4 = 0x11;
            status = SetHandType(ref rf);

            if (status == 0)
            {
                this.m_txtStatus.Text = "设置经理卡成功";
            }
            else
            {
                this.m_txtStatus.Text = "设置经理卡失败" + status;
            }
        }

        private void m_GetRTCBtn_Click(object sender, EventArgs e)
        {
            int status;
            sTime rf = new sTime();
            status = GetRTC(ref rf);
            if (status == 0)
            {
                this.m_txtStatus.Text = "获取读卡时间成功。";
                // Each byte is printed as two hex digits, which for the BCD values written by
                // m_SetRTCBtn_Click read as decimal: 0x47 shows as "47". The layout is YY/MM/DD
                // hh:mm:ss.
                this.m_txtRTC.Text = asciicode[rf.id1 / 16].ToString();
                this.m_txtRTC.Text += asciicode[rf.id1 % 16].ToString() + '/';
                this.m_txtRTC.Text += asciicode[rf.id2 / 16].ToString();
                this.m_txtRTC.Text += asciicode[rf.id2 % 16].ToString() + '/';
                this.m_txtRTC.Text += asciicode[rf.id3 / 16].ToString();
                this.m_txtRTC.Text += asciicode[rf.id3 % 16].ToString() + "  ";
                this.m_txtRTC.Text += asciicode[rf.id4 / 16].ToString();
                this.m_txtRTC.Text += asciicode[rf.id4 % 16].ToString() + ':';
                this.m_txtRTC.Text += asciicode[rf.id5 / 16].ToString();
                this.m_txtRTC.Text += asciicode[rf.id5 % 16].ToString() + ':';
                this.m_txtRTC.Text += asciicode[rf.id6 / 16].ToString();
                this.m_txtRTC.Text += asciicode[rf.id6 % 16].ToString();
              
            }
            else
            {
                this.m_txtStatus.Text = "获取读卡时间失败。";
            }
           
        }

        private void m_SetRTCBtn_Click(object sender, EventArgs e)
        {
            int status;
            sTime rf = new sTime();
            int year, month, day, hour, minu, sec;
            year = System.DateTime.Now.Year;
            month = System.DateTime.Now.Month ;
            day = System.DateTime.Now.Day;
            hour = System.DateTime.Now.Hour;
            minu = System.DateTime.Now.Minute;
            sec = System.DateTime.Now.Second;
            // Keeps a two-digit year so it fits one BCD byte.
            year = year - 2000;
            // Packs each value as BCD, with the tens digit in the high nibble and the units in the
            // low one; e.g. minute 47 gives 4*16+7 = 71 = 0x47. Values up to 99 fit in one byte.
            rf.id1 = Convert.ToByte((year / 10) * 16 + year % 10);
            rf.id2 = Convert.ToByte((month / 10) * 16 + month % 10);
            rf.id3 = Convert.ToByte((day / 10) * 16 + day % 10);
            rf.id4 = Convert.ToByte((hour / 10) * 16 + hour % 10);
            rf.id5 = Convert.ToByte((minu / 10) * 16 + minu % 10);
            rf.id6 = Convert.ToByte((sec / 10) * 16 + sec % 10);
            status = SetRTC(ref rf);
            if (status == 0)
            {
                this.m_txtStatus.Text = "更新时间成功。";
            }
            else
            {
                this.m_txtStatus.Text = "更新时间失败。";
            }
        }

        /// <summary>
        /// Closes the form; nothing is returned to a caller.
        /// </summary>
        private void OKBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Closes the form the same way as OKBtn_Click.
        /// </summary>
        private void ClearBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Lowercase a-f is turned into uppercase by subtracting 32, e.g. 'c' (99) becomes 'C'
        /// (67). Any other key except a digit, A-F or backspace ('\x8') is suppressed through
        /// Handled, so typed text only holds characters HexCharToInt decodes.
        /// </summary>
        private void m_txtRFID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= 'a' && e.KeyChar <= 'f')
            {
                e.KeyChar = Convert.ToChar(e.KeyChar - 32);
            }
            else
            {
                e.Handled= (e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar < 'A' || e.KeyChar > 'F') && e.KeyChar != '\x8';
            }
        }

        /// <summary>
        /// Same filter as m_txtRFID_KeyPress, applied to the hand number typed for
        /// m_SetHandIdBtn_Click.
        /// </summary>
        private void m_txtHandId_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= 'a' && e.KeyChar <= 'f')
            {
                e.KeyChar = Convert.ToChar(e.KeyChar - 32);
            }
            else
            {
                e.Handled = (e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar < 'A' || e.KeyChar > 'F') && e.KeyChar != '\x8';
            }
        }
    }
}
