/*
 * NUnit tests drive Form1 through its named controls: they click buttons, fill combo boxes and
 * text boxes, then check the text the form shows. SetUp gives each test a fresh, shown form, and
 * TearDown closes the reader and disposes the form unless the test already closed it. Some tests
 * write hand-built structs straight to the reader through Form1's static SetRTC, SetHandId and
 * SetHandType, then read them back with a button.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace RD002.Tests
{
    [TestFixture]
    public class Form1Tests
    {
        Form1 form;

        [SetUp]
        public void SetUp()
        {
            // Set before the form is built; ReadRFID_ShowsTheTag and SetCard_ThenClearCard expect
            // this same tag in m_txtRFID.
            Environment.SetEnvironmentVariable("RF002_TAG", "1A2B3C4D");
            form = new Form1();
            form.Show();
        }

        [TearDown]
        public void TearDown()
        {
            if (!form.IsDisposed)
            {
                // Skipped when the test already disposed the form, as OkAndCancel_CloseTheWindow
                // does.
                Click("m_CloseReaderBtn");
                form.Dispose();
            }
        }

        T Get<T>(string name) where T : Control
        {
            // Controls[name] searches only the form's direct children and yields null for an
            // unknown name; the cast throws if the control is of another type.
            return (T)form.Controls[name];
        }

        string Text(string name)
        {
            return form.Controls[name].Text;
        }

        void Click(string name)
        {
            Get<Button>(name).PerformClick();
        }

        void Open(string port)
        {
            // A one-element data source makes that port the selected item before the open button
            // is clicked.
            Get<ComboBox>("m_PortID").DataSource = new string[] { port };
            Click("m_OpenReaderBtn");
        }

        char Press(string box, char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            // OnKeyPress is protected, so reflection calls it on the text box to run its KeyPress
            // handlers as a real key would.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Controls[box], new object[] { e });
            // A handled event means the key was refused, reported as '\0'; otherwise the possibly
            // changed KeyChar is returned, so 'c' comes back as 'C'.
            return e.Handled ? '\0' : e.KeyChar;
        }

        [Test]
        public void Start_FillsZonesCardTypesAndIcon()
        {
            Assert.AreEqual(6, Get<ComboBox>("m_DoorId").Items.Count);
            Assert.AreEqual("全区（无限制）", Get<ComboBox>("m_DoorId").Text);
            Assert.AreEqual(8, Get<ComboBox>("m_CardType").Items.Count);
            Assert.AreEqual(16, form.Icon.Width);
        }

        [Test]
        public void HexInput_UpperCasesRefusesAndPassesBackspace()
        {
            foreach (string box in new string[] { "m_txtRFID", "m_txtHandId" })
            {
                Assert.AreEqual('C', Press(box, 'c'));
                Assert.AreEqual('\0', Press(box, 'g'));
                Assert.AreEqual('9', Press(box, '9'));
                Assert.AreEqual('\x8', Press(box, '\x8'));
            }
        }

        [Test]
        public void OkAndCancel_CloseTheWindow()
        {
            // Both buttons dispose the form, so a second form is built to check ClearBtn.
            Click("OKBtn");
            Assert.IsTrue(form.IsDisposed);
            form = new Form1();
            form.Show();
            Click("ClearBtn");
            Assert.IsTrue(form.IsDisposed);
        }

        [Test]
        public void OpenAndCloseReader()
        {
            Open("COM3");
            // The port number after COM is shown, with two digits kept: COM10 gives 10.
            Assert.AreEqual("3", Text("m_txtHcomm"));
            Assert.IsFalse(Get<Button>("m_OpenReaderBtn").Enabled);
            Assert.IsFalse(Get<ComboBox>("m_PortID").Enabled);
            Click("m_CloseReaderBtn");
            Assert.IsTrue(Get<Button>("m_OpenReaderBtn").Enabled);
            Assert.IsTrue(Get<ComboBox>("m_PortID").Enabled);
            Open("COM10");
            Assert.AreEqual("10", Text("m_txtHcomm"));
        }

        [Test]
        public void OpenReader_TakesLinuxPortNames()
        {
            Open("/dev/ttyS0");
            Assert.AreEqual("1", Text("m_txtHcomm"));
        }

        [Test]
        public void OpenReader_NoPortOrUnknownName_ShowsError()
        {
            // An empty port list and an unmapped name both give the open error and leave the open
            // button enabled.
            foreach (string[] ports in new string[][] { new string[0], new string[] { "/dev/ttyUSB0" } })
            {
                Get<ComboBox>("m_PortID").DataSource = ports;
                Click("m_OpenReaderBtn");
                Assert.AreEqual("打开错误，请重新选择。", Text("m_txtStatus"));
                Assert.IsTrue(Get<Button>("m_OpenReaderBtn").Enabled);
            }
        }

        [Test]
        public void ReadRFID_ShowsTheTag()
        {
            Open("COM1");
            Click("m_ReadRFIDBtn");
            Assert.AreEqual("1A2B3C4D", Text("m_txtRFID"));
        }

        [Test]
        public void SetRTC_ThenGetRTC_ShowsToday()
        {
            Open("COM1");
            Click("m_SetRTCBtn");
            Click("m_GetRTCBtn");
            StringAssert.StartsWith(DateTime.Now.ToString("yy'/'MM'/'dd"), Text("m_txtRTC"));
        }

        [Test]
        public void SetCard_ThenClearCard()
        {
            Open("COM1");
            // The clock is set first so that setting the card does not hit the clock error checked
            // in SetCard_WithoutValidClock_AsksToUpdateIt.
            Click("m_SetRTCBtn");
            Click("m_ReadRFIDBtn");
            Click("m_SetCardBtn");
            Assert.AreEqual("发牌成功...", Text("m_txtStatus"));
            // With the box emptied, the tag asserted below must come from ClearCard reading the
            // reader itself.
            Get<TextBox>("m_txtRFID").Text = "";
            Click("m_ClearCardBtn");
            Assert.AreEqual("注销卡成功...", Text("m_txtStatus"));
            Assert.AreEqual("1A2B3C4D", Text("m_txtRFID"));
            Get<TextBox>("m_txtRFID").Text = "";
            // With no tag in the box, setting a card fails with code 3.
            Click("m_SetCardBtn");
            Assert.AreEqual("发牌出错，出错代码：3", Text("m_txtStatus"));
        }

        [Test]
        public void SetHandId_ThenGetHandId()
        {
            Open("COM1");
            Get<TextBox>("m_txtHandId").Text = "12AB";
            Get<ComboBox>("m_DoorId").SelectedIndex = 2;
            Click("m_SetHandIdBtn");
            // The id and zone are reset before reading, so the asserts pass only if GetHandId
            // fills them from the reader.
            Get<TextBox>("m_txtHandId").Text = "";
            Get<ComboBox>("m_DoorId").SelectedIndex = 0;
            Click("m_GetHandId");
            Assert.AreEqual("12AB", Text("m_txtHandId"));
            Assert.AreEqual("女宾", Get<ComboBox>("m_DoorId").Text);
            Get<TextBox>("m_txtHandId").Text = "C";
            // A one-digit id comes back zero-padded to four hex digits: "C" gives "000C".
            Click("m_SetHandIdBtn");
            Click("m_GetHandId");
            Assert.AreEqual("000C", Text("m_txtHandId"));
            Assert.AreEqual(ComboBoxStyle.DropDownList, Get<ComboBox>("m_DoorId").DropDownStyle);
        }

        [Test]
        public void ManagerCard_ThenGetType()
        {
            Open("COM1");
            Click("m_ManagerCard");
            Click("m_GetType");
            Assert.AreEqual("8001", Text("m_txtCustomer"));
            Assert.AreEqual("经理卡", Get<ComboBox>("m_CardType").Text);
        }

        [Test]
        public void SetCard_WithoutValidClock_AsksToUpdateIt()
        {
            Open("COM1");
            // A default sTime goes straight to the reader's clock, bypassing the button, so card
            // setting meets a clock it rejects.
            Form1.sTime time = new Form1.sTime();
            Form1.SetRTC(ref time);
            Click("m_ReadRFIDBtn");
            Click("m_SetCardBtn");
            Assert.AreEqual("发卡异常，发现读卡器内部时间有误，请更新读卡器时间", Text("m_txtStatus"));
        }

        [Test]
        public void ReaderButton_BeforeOpenReader_ShowsErrorCode()
        {
            Click("m_ReadRFIDBtn");
            Assert.AreEqual("读取RFID出错，出错代码：1", Text("m_txtStatus"));
        }

        [Test]
        public void GetHandId_ChecksChecksumAndZone()
        {
            Open("COM1");
            Form1.sHandle hand = new Form1.sHandle();
            // With id1 0x12 and id4 0x13, the record is expected to fail the format check.
            hand.id1 = 0x12;
            hand.id4 = 0x13;
            Form1.SetHandId(ref hand);
            Click("m_GetHandId");
            Assert.AreEqual("读取手牌格式验证不合法", Text("m_txtStatus"));
            // Changing id3 to 6 and id4 to 0x14 passes the check, and the zone then shows as the
            // unknown entry.
            hand.id3 = 6;
            hand.id4 = 0x14;
            Form1.SetHandId(ref hand);
            Click("m_GetHandId");
            Assert.AreEqual("未知", Get<ComboBox>("m_DoorId").Text);
        }

        [Test]
        public void GetType_UnknownTypeByte_ShowsUnknown()
        {
            Open("COM1");
            Form1.sManager type = new Form1.sManager();
            type.id3 = 0x33;
            Form1.SetHandType(ref type);
            // Index 5 is preselected so the assert proves GetType replaces the choice with the
            // unknown entry for type byte 0x33.
            Get<ComboBox>("m_CardType").SelectedIndex = 5;
            Click("m_GetType");
            Assert.AreEqual("未知", Get<ComboBox>("m_CardType").Text);
        }
    }
}
