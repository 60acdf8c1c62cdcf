using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using test01_2011_03_25_serial_port2;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace E_Mini_Master_V1_0.Tests
{
    // Runs in the test output folder, where tests/run.sh has put the device stand-in: COM5 and its other end, "device".
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Text of every message box the timer has closed, in the order closed; tests compare it
        /// and clear it after expected messages.
        /// </summary>
        private readonly List<string> Messages = new List<string>();
        /// <summary>
        /// A Forms timer only ticks while a message loop runs, so it fires during Pump and inside
        /// the modal message box's own loop.
        /// </summary>
        private readonly System.Windows.Forms.Timer DialogCloser = new System.Windows.Forms.Timer { Interval = 20 };
        /// <summary>
        /// Bytes the form writes to COM5 arrive here, and bytes written here reach the form.
        /// </summary>
        private readonly SerialPort Device = new SerialPort("device");
        private Form1 Window;

        public Form1Tests()
        {
            // The form opens its files by relative name, so the working folder must be the output
            // folder before any window starts.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            // Overwrites the working copies with the files under "shipped", undoing whatever an
            // earlier test saved or deleted.
            foreach (string file in Directory.GetFiles("shipped"))
                File.Copy(file, Path.GetFileName(file), true);
            // MessageBox.Show is modal: note its text and close it, as a user would
            DialogCloser.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToList())
                {
                    // Reads the private msgbox_text field of the box's type; a box without that
                    // field would throw here and stop the timer's handler.
                    Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            DialogCloser.Start();
            Device.Open();
            // Lets leftover bytes from the previous test arrive before they are thrown away, so
            // DeviceReads sees only this test's output.
            Pump(50);
            Device.DiscardInBuffer();
        }

        public void Dispose()
        {
            // Window is null in a test that never called Start, hence the null checks.
            Window?.Close();
            Window?.Dispose();
            DialogCloser.Dispose();
            Device.Close();
        }

        /// <summary>
        /// Runs the message loop until ms milliseconds pass or done returns true, whichever comes
        /// first; done is checked before each round, so a condition already true returns at once
        /// without pumping.
        /// </summary>
        private static void Pump(int ms, Func<bool> done = null)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end && (done == null || !done()))
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// The 200 ms pump lets the form's load code read its files and show any message box before
        /// the test looks at the controls.
        /// </summary>
        private Form1 Start()
        {
            Window = new Form1();
            Window.Show();
            Pump(200);
            return Window;
        }

        /// <summary>
        /// Searches nested controls too; a name that does not exist fails on the [0] index.
        /// </summary>
        private T Get<T>(string name) where T : Control => (T)Window.Controls.Find(name, true)[0];

        private void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Pump(100);
        }

        /// <summary>
        /// Demands exactly the one success message and then clears the list, so later assertions
        /// see only new messages.
        /// </summary>
        private void OpenCom()
        {
            Click("BT_OpenCom");
            Assert.Equal(new[] { "ComPort Openned" }, Messages);
            Messages.Clear();
        }

        /// <summary>
        /// Waits up to 3 s for at least count bytes, then reads all that arrived, which may be more
        /// or fewer than count; with count 0 the condition holds at once, so it only collects what
        /// is already there. Bytes come back as hex pairs, e.g. { 0x11, 0x03 } gives "11 03".
        /// </summary>
        private string DeviceReads(int count)
        {
            Pump(3000, () => Device.BytesToRead >= count);
            byte[] data = new byte[Device.BytesToRead];
            if (data.Length > 0)   // Mono's Read waits for data when asked for none
                Device.Read(data, 0, data.Length);
            return BitConverter.ToString(data).Replace("-", " ");
        }

        private void Send(string text)
        {
            Get<TextBox>("TB_TData").Text = text;
            Click("Button_Send");
        }

        /// <summary>
        /// Turns list entries into their display strings for comparison with expected arrays.
        /// </summary>
        private static string[] Items(ListBox list) => list.Items.Cast<object>().Select(i => i.ToString()).ToArray();

        // ---- start and settings ----

        [Fact]
        public void Start_LoadsShippedFilesWithNoError()
        {
            Start();
            Assert.Empty(Messages);
            // The expected values here are those in the files under "shipped".
            Assert.Equal("5", Get<TextBox>("TB_ComPort").Text);
            Assert.Equal("9600", Get<TextBox>("TB_BaudRate").Text);
            Assert.True(Get<RadioButton>("RB_RTU").Checked);
            Assert.Equal(new[] { "11 03 00 0F 00 01,500", "11 06 00 0F 00 2A,500" }, Items(Get<ListBox>("LB_CmdList")));
        }

        [Fact]
        public void Settings_AreKeptBetweenRuns()
        {
            Start();
            Get<TextBox>("TB_BaudRate").Text = "19200";
            // The baud rate is changed before the port is opened; the checks after the restart
            // expect it to have been kept.
            OpenCom();
            Get<RadioButton>("RB_ASCII").Checked = true;
            Get<CheckBox>("CB_Cycle").Checked = true;
            // Closing and starting a new window checks that the settings come back from disk, not
            // from the old window.
            Window.Close();
            Start();
            Assert.Empty(Messages);
            Assert.Equal("19200", Get<TextBox>("TB_BaudRate").Text);
            Assert.True(Get<RadioButton>("RB_ASCII").Checked);
            Assert.False(Get<RadioButton>("RB_RTU").Checked);
            Assert.True(Get<CheckBox>("CB_Cycle").Checked);
            Assert.False(Get<CheckBox>("CB_AddLRC").Checked);
            // no command list kept: no cmdpath.txt, then the empty path that closing writes
            Window.Close();
            File.Delete("cmdpath.txt");
            for (int run = 0; run < 2; run++)
            {
                Start();
                Assert.Equal("19200", Get<TextBox>("TB_BaudRate").Text);
                Assert.True(Get<CheckBox>("CB_Cycle").Checked);
                // With no command list loaded, the start button stays disabled on both runs.
                Assert.False(Get<Button>("BT_Start_Stop").Enabled);
                Window.Close();
            }
        }

        [Fact]
        public void MissingSettingsFile_ShowsItsMessage()
        {
            File.Delete("int.txt");
            Start();
            // Assert.Single fails unless exactly one message was shown, and returns it for the
            // check that it names the missing file.
            Assert.Contains("int.txt", Assert.Single(Messages));
            Assert.True(Window.Visible);
        }

        // ---- serial port ----

        [Fact]
        public void OpenResetClose()
        {
            Start();
            OpenCom();
            Assert.True(Get<Button>("Button_Send").Enabled);
            Assert.False(Get<Button>("BT_OpenCom").Enabled);
            Click("BT_Reset");
            Click("BT_CloseCom");
            Assert.Equal(new[] { "ComPort Closed" }, Messages);
            Assert.False(Get<Button>("Button_Send").Enabled);
            Assert.True(Get<Button>("BT_OpenCom").Enabled);
        }

        [Fact]
        public void UnknownPort_ShowsMonosMessage()
        {
            Start();
            Get<TextBox>("TB_ComPort").Text = "7";
            Click("BT_OpenCom");
            Assert.Single(Messages);
            Assert.NotEqual("ComPort Openned", Messages[0]);
            Assert.False(Get<Button>("Button_Send").Enabled);
        }

        [Fact]
        public void SendRtu_AppendsCrcLowByteFirst()
        {
            Start();
            OpenCom();
            Get<CheckBox>("CB_AddLRC").Checked = true;
            // The two bytes added are the CRC 0x99B6, low byte B6 first, then high byte 99.
            Send("11 03 00 0F 00 01");
            Assert.Equal("11 03 00 0F 00 01 B6 99", DeviceReads(8));
            Assert.Equal(new[] { "11 03 00 0F 00 01 B6 99" }, Items(Get<ListBox>("LB_TData")));
            Click("Button_Clear_TData");
            Assert.Empty(Get<ListBox>("LB_TData").Items);
            Assert.Empty(Messages);
        }

        [Fact]
        public void SendAscii_AddsStartLrcAndEnd()
        {
            Start();
            OpenCom();
            Get<RadioButton>("RB_ASCII").Checked = true;
            Get<CheckBox>("CB_AddStartByte").Checked = true;
            Get<CheckBox>("CB_AddLRC").Checked = true;
            Get<CheckBox>("CB_AddEndBytes").Checked = true;
            // LRC: 0x11+0x03+0x00+0x0F+0x00+0x01 = 0x24, and 0x100 − 0x24 = 0xDC; the frame is ':'
            // plus 12 hex digits, "DC" and CR LF, 17 bytes in all.
            Send("1103000F0001");
            Assert.Equal(BitConverter.ToString(System.Text.Encoding.ASCII.GetBytes(":1103000F0001DC\r\n")).Replace("-", " "), DeviceReads(17));
            Assert.Equal(new[] { ":1103000F0001DC\r\n" }, Items(Get<ListBox>("LB_TData")));
        }

        [Fact]
        public void SendNotHex_ShowsErrorAndSendsNothing()
        {
            Start();
            OpenCom();
            Send("11 03 ZZ");
            Assert.Single(Messages);
            // The count of 0 makes this collect only bytes that have already arrived.
            Assert.Equal("", DeviceReads(0));
            Assert.Empty(Get<ListBox>("LB_TData").Items);
        }

        [Fact]
        public void Receive_ShowsHexOrAscii()
        {
            Start();
            OpenCom();
            // The form's private receive handler is called directly with null sender and arguments
            // after each burst, instead of waiting for the port to raise the event.
            MethodInfo dataReceived = typeof(Form1).GetMethod("serialPort1_DataReceived", BindingFlags.NonPublic | BindingFlags.Instance);
            Device.Write(new byte[] { 0x11, 0x03, 0x02, 0x00, 0x2A, 0xF8, 0x58 }, 0, 7);
            Pump(300);
            dataReceived.Invoke(Window, new object[] { null, null });   // as the Windows driver would
            Pump(200);
            // From here on, received bytes are shown as ASCII text instead of hex pairs.
            Get<CheckBox>("CB_RecivedDataFormat").Checked = true;
            Device.Write("OK");
            Pump(300);
            dataReceived.Invoke(Window, new object[] { null, null });
            Pump(200);
            Device.Write("A");
            Thread.Sleep(300);   // two receive events before the window updates
            dataReceived.Invoke(Window, new object[] { null, null });
            Device.Write("B");
            Thread.Sleep(300);
            dataReceived.Invoke(Window, new object[] { null, null });
            Pump(200);
            // Each handler call adds one entry, even when two calls come before the window has
            // pumped its messages.
            Assert.Equal(new[] { "11 03 02 00 2A F8 58", "OK", "A", "B" }, Items(Get<ListBox>("LB_RData")));
            Click("Button_Clear_RData");
            Assert.Empty(Get<ListBox>("LB_RData").Items);
            Assert.Empty(Messages);
        }

        // ---- command list ----

        private void UseCommandList(string lines)
        {
            // Must be written before Start, since the form reads cmdpath.txt and the list it names
            // while loading.
            File.WriteAllText("test.CL", lines);
            File.WriteAllText("cmdpath.txt", "test.CL\n");
        }

        [Fact]
        public void CommandListLineWithoutWait_ShowsMessage()
        {
            // The second line lacks ",wait", and the whole list is rejected, not just that line.
            UseCommandList("11 03 00 0F 00 01,10\n11 06 00 0F 00 2A\n");
            Start();
            Assert.Contains("command,wait", Assert.Single(Messages));
            Assert.Empty(Get<ListBox>("LB_CmdList").Items);
        }

        [Fact]
        public void CommandList_RunsOnceInOrderAndStops()
        {
            UseCommandList("01 01,50\n02 02,50\n03 03,50\n");
            Start();
            Assert.Equal(3, Get<ListBox>("LB_CmdList").Items.Count);
            OpenCom();
            Click("BT_Start_Stop");
            // When the list has run once, the button's text turns back to "Start".
            Pump(3000, () => Get<Button>("BT_Start_Stop").Text == "Start");
            Assert.Equal("Start", Get<Button>("BT_Start_Stop").Text);
            Assert.Equal("01 01 02 02 03 03", DeviceReads(6));
            Assert.Equal(new[] { "01 01", "02 02", "03 03" }, Items(Get<ListBox>("LB_TData")));
            Assert.True(Get<Button>("Button_Send").Enabled);
            Assert.Empty(Messages);
        }

        [Fact]
        public void CommandList_GoesRoundWithCycle()
        {
            UseCommandList("01 01,20\n02 02,20\n");
            Start();
            Get<CheckBox>("CB_Cycle").Checked = true;
            OpenCom();
            Click("BT_Start_Stop");
            // Waiting for five sent entries guarantees the list has gone round more than twice
            // before it is stopped.
            Pump(3000, () => Get<ListBox>("LB_TData").Items.Count >= 5);
            Click("BT_Start_Stop");
            Assert.StartsWith("01 01 02 02 01 01 02 02 01 01", DeviceReads(10));
        }

        [Fact]
        public void CommandList_PauseSendsNothingUntilContinue()
        {
            UseCommandList("01 01,300\n02 02,0\n");
            Start();
            OpenCom();
            Click("BT_Start_Stop");
            // Returns as soon as the first command arrives, so the pause is clicked well inside
            // its 300 ms wait.
            Assert.Equal("01 01", DeviceReads(2));
            Click("BT_Pause");
            // The pause lasts longer than the first command's 300 ms wait, so the second command
            // would have been sent by now had pausing not held it back.
            Pump(700);
            Assert.Equal("", DeviceReads(0));
            Click("BT_Pause");
            Assert.Equal("02 02", DeviceReads(2));
        }
    }
}
