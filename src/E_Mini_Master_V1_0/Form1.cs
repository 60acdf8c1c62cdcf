/*
 * A Windows Forms serial terminal that sends Modbus-style frames, typed by hand or read from a
 * command list file, and shows the bytes sent and received. button2_Click opens serialPort1 with
 * the typed port and baud rate and also records them in Module1. Send_Data builds each frame
 * according to the RTU/ASCII choice and the checkboxes. serialPort1_DataReceived runs off the UI
 * thread: it queues each read in ReadQueue and posts my_updata1, which dequeues and displays it.
 * OpenCmdListFile fills Module1.G_Cmd_List, and timer1_Tick walks that list using the shared
 * Module1.G_Cmd_Pointer and G_Timer_Tick. Settings go through Module1 slots 0–8, are saved to
 * files in Form1_FormClosing and are restored in Form1_Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;


namespace test01_2011_03_25_serial_port2
{
    public partial class Form1 : Form
    {

        private Button Button_Send;
        private TextBox TB_TData;
        private Button BT_OpenCom;
        private ListBox LB_RData;
        private Button Button_Clear_RData;
        private TextBox TB_ComPort;
        private Label label4;
        private Label label1;
        private TextBox TB_BaudRate;
        private Label label2;
        private Label label3;
        private GroupBox GB_Com_Settings;
        private GroupBox GB_General_Settings;
        private RadioButton RB_ASCII;
        private RadioButton RB_RTU;
        private CheckBox CB_RecivedDataFormat;
        private CheckBox CB_AddEndBytes;
        private CheckBox CB_AddLRC;
        private Button BT_CloseCom;
        /// <summary>
        /// A WinForms timer raises Tick on the UI thread, so timer1_Tick never runs at the same
        /// time as the button handlers that change the same Module1 state.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        public string release_data_string;
        private Label label5;
        private ListBox LB_TData;
        private Button Button_Clear_TData;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel StatusLabel_Info;
        private TabControl tabControl_Main;
        private TabPage tabPage_COM;
        private TabPage tabPage_CMDList;
        private GroupBox GB_Advanced_Settings;
        private CheckBox CB_Cycle;
        private Button BT_Pause;
        private Button BT_Start_Stop;
        private Button BT_Reset;
        private GroupBox GB_CmdList_Path;
        private Button BT_CmdList_Browse;
        private RichTextBox CMD_File_Name;
        private ListBox LB_CmdList;
        private OpenFileDialog openFileDialog1;
        private MenuStrip menuStrip1;
        /// <summary>
        /// The designer sets PortName "COM5", but button2_Click overwrites it from TB_ComPort
        /// before every Open.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the array most recently dequeued by my_updata1; only my_updata1 touches it, and it
        /// always runs on the UI thread.
        /// </summary>
        private byte[] ReadByte;
        private System.Collections.Concurrent.ConcurrentQueue<byte[]> ReadQueue = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();   // each read of serialPort1_DataReceived, in order, for my_updata1
        private CheckBox CB_AddStartByte;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutVersionToolStripMenuItem;

        /// <summary>
        /// Matches my_updata1's signature so that Updata_UI1 can hand it to BeginInvoke.
        /// </summary>
        public delegate void Updata_UI();

        public Form1()
        {
            InitializeComponent();

        }

        //====================Update UI Real-time =================
        public void my_updata1()
        {
            // Each call pairs with one Enqueue in serialPort1_DataReceived, so the posted calls
            // drain the queue one read at a time, in arrival order.
            ReadQueue.TryDequeue(out ReadByte);   // the oldest read not shown yet
            if (CB_RecivedDataFormat.Checked)
            {
                // Encoding.ASCII turns bytes above 0x7F into '?', so binary replies are easier to
                // read in hex mode.
                LB_RData.Items.Add(System.Text.Encoding.ASCII.GetString(ReadByte));
            }
            else
            {
                // Example: {0x11, 0x03, 0x0F} gives "11-03-0F" from BitConverter, which the
                // Replace turns into "11 03 0F".
                LB_RData.Items.Add(BitConverter.ToString(ReadByte).Replace("-", " "));
            }
        }

        public void Updata_UI1()
        {
            // BeginInvoke queues the call and returns, so the serial port's event thread never
            // waits on the UI; the form's handle must already exist.
            this.BeginInvoke(new Updata_UI(my_updata1));
        }
        //-------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {
            // components owns serialPort1 and timer1, both created with it in InitializeComponent,
            // so disposing it also disposes them.
            if (disposing)
            {
                    try
                    { if (components != null) {components.Dispose();}
                    }
                        finally{ base.Dispose(disposing); }
            }
            else
            {    base.Dispose(disposing); }
        }

        
        /// <summary>
        /// Creates and lays out every control and wires all event handlers; it runs inside the
        /// constructor, before Form1_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.Button_Send = new System.Windows.Forms.Button();
            this.TB_TData = new System.Windows.Forms.TextBox();
            this.BT_OpenCom = new System.Windows.Forms.Button();
            this.LB_RData = new System.Windows.Forms.ListBox();
            this.Button_Clear_RData = new System.Windows.Forms.Button();
            this.TB_ComPort = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TB_BaudRate = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.GB_Com_Settings = new System.Windows.Forms.GroupBox();
            this.BT_CloseCom = new System.Windows.Forms.Button();
            this.GB_General_Settings = new System.Windows.Forms.GroupBox();
            this.CB_AddStartByte = new System.Windows.Forms.CheckBox();
            this.CB_RecivedDataFormat = new System.Windows.Forms.CheckBox();
            this.CB_AddEndBytes = new System.Windows.Forms.CheckBox();
            this.CB_AddLRC = new System.Windows.Forms.CheckBox();
            this.RB_ASCII = new System.Windows.Forms.RadioButton();
            this.RB_RTU = new System.Windows.Forms.RadioButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.BT_Reset = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.LB_TData = new System.Windows.Forms.ListBox();
            this.Button_Clear_TData = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusLabel_Info = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl_Main = new System.Windows.Forms.TabControl();
            this.tabPage_COM = new System.Windows.Forms.TabPage();
            this.GB_Advanced_Settings = new System.Windows.Forms.GroupBox();
            this.CB_Cycle = new System.Windows.Forms.CheckBox();
            this.BT_Pause = new System.Windows.Forms.Button();
            this.BT_Start_Stop = new System.Windows.Forms.Button();
            this.tabPage_CMDList = new System.Windows.Forms.TabPage();
            this.GB_CmdList_Path = new System.Windows.Forms.GroupBox();
            this.BT_CmdList_Browse = new System.Windows.Forms.Button();
            this.CMD_File_Name = new System.Windows.Forms.RichTextBox();
            this.LB_CmdList = new System.Windows.Forms.ListBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GB_Com_Settings.SuspendLayout();
            this.GB_General_Settings.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl_Main.SuspendLayout();
            this.tabPage_COM.SuspendLayout();
            this.GB_Advanced_Settings.SuspendLayout();
            this.tabPage_CMDList.SuspendLayout();
            this.GB_CmdList_Path.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();

            // serialPort1
            this.serialPort1.PortName = "COM5";
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);

            //Button_Send
            this.Button_Send.Enabled = false;
            this.Button_Send.Location = new System.Drawing.Point(436, 29);
            this.Button_Send.Name = "Button_Send";
            this.Button_Send.Size = new System.Drawing.Size(64, 22);
            this.Button_Send.TabIndex = 0;
            this.Button_Send.Text = "Send";
            this.Button_Send.UseVisualStyleBackColor = true;
            this.Button_Send.Click += new System.EventHandler(this.button1_Click);

            // TB_TData
            this.TB_TData.Location = new System.Drawing.Point(10, 31);
            this.TB_TData.Name = "TB_TData";
            this.TB_TData.Size = new System.Drawing.Size(410, 22);
            this.TB_TData.TabIndex = 4;

            // BT_OpenCom
            this.BT_OpenCom.Location = new System.Drawing.Point(18, 75);
            this.BT_OpenCom.Name = "BT_OpenCom";
            this.BT_OpenCom.Size = new System.Drawing.Size(107, 22);
            this.BT_OpenCom.TabIndex = 5;
            this.BT_OpenCom.Text = "OpenCom";
            this.BT_OpenCom.UseVisualStyleBackColor = true;
            this.BT_OpenCom.Click += new System.EventHandler(this.button2_Click);

            //LB_RData
            this.LB_RData.FormattingEnabled = true;
            this.LB_RData.HorizontalScrollbar = true;
            this.LB_RData.ItemHeight = 12;
            this.LB_RData.Location = new System.Drawing.Point(10, 279);
            this.LB_RData.Name = "LB_RData";
            this.LB_RData.Size = new System.Drawing.Size(490, 160);
            this.LB_RData.TabIndex = 9;

            //Button_Clear_RData
            this.Button_Clear_RData.Location = new System.Drawing.Point(436, 445);
            this.Button_Clear_RData.Name = "Button_Clear_RData";
            this.Button_Clear_RData.Size = new System.Drawing.Size(64, 22);
            this.Button_Clear_RData.TabIndex = 10;
            this.Button_Clear_RData.Text = "Clear";
            this.Button_Clear_RData.UseVisualStyleBackColor = true;
            this.Button_Clear_RData.Click += new System.EventHandler(this.button4_Click);

            //TB_ComPort
            this.TB_ComPort.Location = new System.Drawing.Point(73, 17);
            this.TB_ComPort.Name = "TB_ComPort";
            this.TB_ComPort.Size = new System.Drawing.Size(53, 22);
            this.TB_ComPort.TabIndex = 11;
            this.TB_ComPort.Text = "5";

            //label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "ComPort";

            //label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "Boud Rate";

            //TB_BaudRate
            this.TB_BaudRate.Location = new System.Drawing.Point(73, 46);
            this.TB_BaudRate.Name = "TB_BaudRate";
            this.TB_BaudRate.Size = new System.Drawing.Size(53, 22);
            this.TB_BaudRate.TabIndex = 14;
            TB_BaudRate.Text = "9600";

            //label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 264);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 12);
            this.label2.TabIndex = 15;
            this.label2.Text = "Received Data";

            //label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 12);
            this.label3.TabIndex = 16;
            this.label3.Text = "Transmit Data";

            //GB_Com_Settings
            this.GB_Com_Settings.Controls.Add(this.BT_CloseCom);
            this.GB_Com_Settings.Controls.Add(this.label4);
            this.GB_Com_Settings.Controls.Add(this.BT_OpenCom);
            this.GB_Com_Settings.Controls.Add(this.TB_ComPort);
            this.GB_Com_Settings.Controls.Add(this.TB_BaudRate);
            this.GB_Com_Settings.Controls.Add(this.label1);
            this.GB_Com_Settings.Location = new System.Drawing.Point(508, 11);
            this.GB_Com_Settings.Name = "GB_Com_Settings";
            this.GB_Com_Settings.Size = new System.Drawing.Size(144, 135);
            this.GB_Com_Settings.TabIndex = 17;
            this.GB_Com_Settings.TabStop = false;
            this.GB_Com_Settings.Text = "Com Settings";

            //BT_CloseCom
            this.BT_CloseCom.Location = new System.Drawing.Point(19, 102);
            this.BT_CloseCom.Name = "BT_CloseCom";
            this.BT_CloseCom.Size = new System.Drawing.Size(106, 22);
            this.BT_CloseCom.TabIndex = 15;
            this.BT_CloseCom.Text = "CloseCom";
            this.BT_CloseCom.UseVisualStyleBackColor = true;
            this.BT_CloseCom.Click += new System.EventHandler(this.BT_CloseCom_Click);
            
            // GB_General_Settings
            this.GB_General_Settings.Controls.Add(this.CB_AddStartByte);
            this.GB_General_Settings.Controls.Add(this.CB_RecivedDataFormat);
            this.GB_General_Settings.Controls.Add(this.CB_AddEndBytes);
            this.GB_General_Settings.Controls.Add(this.CB_AddLRC);
            this.GB_General_Settings.Controls.Add(this.RB_ASCII);
            this.GB_General_Settings.Controls.Add(this.RB_RTU);
            this.GB_General_Settings.Location = new System.Drawing.Point(508, 150);
            this.GB_General_Settings.Name = "GB_General_Settings";
            this.GB_General_Settings.Size = new System.Drawing.Size(146, 171);
            this.GB_General_Settings.TabIndex = 18;
            this.GB_General_Settings.TabStop = false;
            this.GB_General_Settings.Text = "General Settings";

            //CB_AddStartByte
            this.CB_AddStartByte.AutoSize = true;
            this.CB_AddStartByte.Location = new System.Drawing.Point(19, 65);
            this.CB_AddStartByte.Name = "CB_AddStartByte";
            this.CB_AddStartByte.Size = new System.Drawing.Size(87, 16);
            this.CB_AddStartByte.TabIndex = 5;
            this.CB_AddStartByte.Text = "AddStartByte";
            this.CB_AddStartByte.UseVisualStyleBackColor = true;
            this.CB_AddStartByte.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CB_AddStartByte_MouseMove);

            //CB_RecivedDataFormat
            this.CB_RecivedDataFormat.AutoSize = true;
            this.CB_RecivedDataFormat.Location = new System.Drawing.Point(19, 141);
            this.CB_RecivedDataFormat.Name = "CB_RecivedDataFormat";
            this.CB_RecivedDataFormat.Size = new System.Drawing.Size(123, 16);
            this.CB_RecivedDataFormat.TabIndex = 4;
            this.CB_RecivedDataFormat.Text = "RecivedDataInASCII";
            this.CB_RecivedDataFormat.UseVisualStyleBackColor = true;
            this.CB_RecivedDataFormat.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CB_RecivedDataFormat_MouseMove);

            //CB_AddEndBytes
            this.CB_AddEndBytes.AutoSize = true;
            this.CB_AddEndBytes.Location = new System.Drawing.Point(19, 116);
            this.CB_AddEndBytes.Name = "CB_AddEndBytes";
            this.CB_AddEndBytes.Size = new System.Drawing.Size(89, 16);
            this.CB_AddEndBytes.TabIndex = 3;
            this.CB_AddEndBytes.Text = "AddEndBytes";
            this.CB_AddEndBytes.UseVisualStyleBackColor = true;
            this.CB_AddEndBytes.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CB_AddEndBytes_MouseMove);

            //CB_AddLRC
            this.CB_AddLRC.AutoSize = true;
            this.CB_AddLRC.Location = new System.Drawing.Point(19, 90);
            this.CB_AddLRC.Name = "CB_AddLRC";
            this.CB_AddLRC.Size = new System.Drawing.Size(94, 16);
            this.CB_AddLRC.TabIndex = 2;
            this.CB_AddLRC.Text = "AddLRC/CRC";
            this.CB_AddLRC.UseVisualStyleBackColor = true;
            this.CB_AddLRC.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CB_AddLRC_MouseMove);

            //RB_ASCII
            this.RB_ASCII.AutoSize = true;
            this.RB_ASCII.Location = new System.Drawing.Point(19, 41);
            this.RB_ASCII.Name = "RB_ASCII";
            this.RB_ASCII.Size = new System.Drawing.Size(53, 16);
            this.RB_ASCII.TabIndex = 1;
            this.RB_ASCII.Text = "ASCII";
            this.RB_ASCII.UseVisualStyleBackColor = true;
            this.RB_ASCII.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RB_ASCII_MouseMove);

            //RB_RTU
            this.RB_RTU.AutoSize = true;
            this.RB_RTU.Checked = true;
            this.RB_RTU.Location = new System.Drawing.Point(19, 19);
            this.RB_RTU.Name = "RB_RTU";
            this.RB_RTU.Size = new System.Drawing.Size(46, 16);
            this.RB_RTU.TabIndex = 0;
            this.RB_RTU.TabStop = true;
            this.RB_RTU.Text = "RTU";
            this.RB_RTU.UseVisualStyleBackColor = true;
            this.RB_RTU.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RB_RTU_MouseMove);

            // timer1
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

            //BT_Reset
            this.BT_Reset.Location = new System.Drawing.Point(10, 445);
            this.BT_Reset.Name = "BT_Reset";
            this.BT_Reset.Size = new System.Drawing.Size(64, 22);
            this.BT_Reset.TabIndex = 19;
            this.BT_Reset.Text = "Reset Driver";
            this.BT_Reset.UseVisualStyleBackColor = true;
            this.BT_Reset.Click += new System.EventHandler(this.BT_Reset_Click);
            this.BT_Reset.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BT_Reset_MouseMove);

            //label5
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 12);
            this.label5.TabIndex = 20;
            this.label5.Text = "Transmited Data";

            // LB_TData
            this.LB_TData.FormattingEnabled = true;
            this.LB_TData.HorizontalScrollbar = true;
            this.LB_TData.ItemHeight = 12;
            this.LB_TData.Location = new System.Drawing.Point(10, 81);
            this.LB_TData.Name = "LB_TData";
            this.LB_TData.Size = new System.Drawing.Size(490, 160);
            this.LB_TData.TabIndex = 21;

            //Button_Clear_TData
            this.Button_Clear_TData.Location = new System.Drawing.Point(436, 247);
            this.Button_Clear_TData.Name = "Button_Clear_TData";
            this.Button_Clear_TData.Size = new System.Drawing.Size(64, 22);
            this.Button_Clear_TData.TabIndex = 22;
            this.Button_Clear_TData.Text = "Clear";
            this.Button_Clear_TData.UseVisualStyleBackColor = true;
            this.Button_Clear_TData.Click += new System.EventHandler(this.Button_Clear_TData_Click);

            // statusStrip1
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel_Info});
            this.statusStrip1.Location = new System.Drawing.Point(0, 537);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(683, 22);
            this.statusStrip1.TabIndex = 23;
            this.statusStrip1.Text = "statusStrip1";
            
            // StatusLabel_Info
            this.StatusLabel_Info.Name = "StatusLabel_Info";
            this.StatusLabel_Info.Size = new System.Drawing.Size(0, 17);
            
            // tabControl_Main
            this.tabControl_Main.Controls.Add(this.tabPage_COM);
            this.tabControl_Main.Controls.Add(this.tabPage_CMDList);
            this.tabControl_Main.Location = new System.Drawing.Point(6, 29);
            this.tabControl_Main.Name = "tabControl_Main";
            this.tabControl_Main.SelectedIndex = 0;
            this.tabControl_Main.Size = new System.Drawing.Size(672, 503);
            this.tabControl_Main.TabIndex = 24;
            
            // tabPage_COM
            this.tabPage_COM.Controls.Add(this.GB_Advanced_Settings);
            this.tabPage_COM.Controls.Add(this.TB_TData);
            this.tabPage_COM.Controls.Add(this.Button_Send);
            this.tabPage_COM.Controls.Add(this.Button_Clear_TData);
            this.tabPage_COM.Controls.Add(this.LB_RData);
            this.tabPage_COM.Controls.Add(this.LB_TData);
            this.tabPage_COM.Controls.Add(this.Button_Clear_RData);
            this.tabPage_COM.Controls.Add(this.label5);
            this.tabPage_COM.Controls.Add(this.label2);
            this.tabPage_COM.Controls.Add(this.BT_Reset);
            this.tabPage_COM.Controls.Add(this.label3);
            this.tabPage_COM.Controls.Add(this.GB_General_Settings);
            this.tabPage_COM.Controls.Add(this.GB_Com_Settings);
            this.tabPage_COM.Location = new System.Drawing.Point(4, 22);
            this.tabPage_COM.Name = "tabPage_COM";
            this.tabPage_COM.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_COM.Size = new System.Drawing.Size(664, 477);
            this.tabPage_COM.TabIndex = 0;
            this.tabPage_COM.Text = "Communication";
            this.tabPage_COM.UseVisualStyleBackColor = true;

            //GB_Advanced_Settings
            this.GB_Advanced_Settings.Controls.Add(this.CB_Cycle);
            this.GB_Advanced_Settings.Controls.Add(this.BT_Pause);
            this.GB_Advanced_Settings.Controls.Add(this.BT_Start_Stop);
            this.GB_Advanced_Settings.Location = new System.Drawing.Point(508, 325);
            this.GB_Advanced_Settings.Name = "GB_Advanced_Settings";
            this.GB_Advanced_Settings.Size = new System.Drawing.Size(146, 142);
            this.GB_Advanced_Settings.TabIndex = 23;
            this.GB_Advanced_Settings.TabStop = false;
            this.GB_Advanced_Settings.Text = "Advanced Settings";

            //CB_Cycle
            this.CB_Cycle.AutoSize = true;
            this.CB_Cycle.Location = new System.Drawing.Point(21, 106);
            this.CB_Cycle.Name = "CB_Cycle";
            this.CB_Cycle.Size = new System.Drawing.Size(54, 16);
            this.CB_Cycle.TabIndex = 6;
            this.CB_Cycle.Text = "Cycle ";
            this.CB_Cycle.UseVisualStyleBackColor = true;
            this.CB_Cycle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CB_Cycle_MouseMove);
            
            //BT_Pause
            this.BT_Pause.Location = new System.Drawing.Point(20, 66);
            this.BT_Pause.Name = "BT_Pause";
            this.BT_Pause.Size = new System.Drawing.Size(107, 23);
            this.BT_Pause.TabIndex = 1;
            this.BT_Pause.Text = "Pause";
            this.BT_Pause.UseVisualStyleBackColor = true;
            this.BT_Pause.Click += new System.EventHandler(this.BT_Pause_Click);
            this.BT_Pause.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BT_Pause_MouseMove);

            //BT_Start_Stop
            this.BT_Start_Stop.Location = new System.Drawing.Point(20, 28);
            this.BT_Start_Stop.Name = "BT_Start_Stop";
            this.BT_Start_Stop.Size = new System.Drawing.Size(107, 23);
            this.BT_Start_Stop.TabIndex = 0;
            this.BT_Start_Stop.Text = "Start";
            this.BT_Start_Stop.UseVisualStyleBackColor = true;
            this.BT_Start_Stop.Click += new System.EventHandler(this.BT_Start_Stop_Click);
            this.BT_Start_Stop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BT_Start_Stop_MouseMove);

            //tabPage_CMDList
            this.tabPage_CMDList.Controls.Add(this.GB_CmdList_Path);
            this.tabPage_CMDList.Controls.Add(this.LB_CmdList);
            this.tabPage_CMDList.Location = new System.Drawing.Point(4, 22);
            this.tabPage_CMDList.Name = "tabPage_CMDList";
            this.tabPage_CMDList.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_CMDList.Size = new System.Drawing.Size(664, 477);
            this.tabPage_CMDList.TabIndex = 1;
            this.tabPage_CMDList.Text = "Command List";
            this.tabPage_CMDList.UseVisualStyleBackColor = true;

            //GB_CmdList_Path
            this.GB_CmdList_Path.Controls.Add(this.BT_CmdList_Browse);
            this.GB_CmdList_Path.Controls.Add(this.CMD_File_Name);
            this.GB_CmdList_Path.Location = new System.Drawing.Point(396, 6);
            this.GB_CmdList_Path.Name = "GB_CmdList_Path";
            this.GB_CmdList_Path.Size = new System.Drawing.Size(257, 215);
            this.GB_CmdList_Path.TabIndex = 23;
            this.GB_CmdList_Path.TabStop = false;
            this.GB_CmdList_Path.Text = "Command List Path";

            //BT_CmdList_Browse
            this.BT_CmdList_Browse.Location = new System.Drawing.Point(84, 171);
            this.BT_CmdList_Browse.Name = "BT_CmdList_Browse";
            this.BT_CmdList_Browse.Size = new System.Drawing.Size(88, 28);
            this.BT_CmdList_Browse.TabIndex = 1;
            this.BT_CmdList_Browse.Text = "Browse...";
            this.BT_CmdList_Browse.UseVisualStyleBackColor = true;
            this.BT_CmdList_Browse.Click += new System.EventHandler(this.BT_CmdList_Browse_Click);

            // CMD_File_Name
            this.CMD_File_Name.Location = new System.Drawing.Point(6, 21);
            this.CMD_File_Name.Name = "CMD_File_Name";
            this.CMD_File_Name.Size = new System.Drawing.Size(245, 144);
            this.CMD_File_Name.TabIndex = 0;
            this.CMD_File_Name.Text = "";
            
            // LB_CmdList
            this.LB_CmdList.FormattingEnabled = true;
            this.LB_CmdList.HorizontalScrollbar = true;
            this.LB_CmdList.ItemHeight = 12;
            this.LB_CmdList.Location = new System.Drawing.Point(6, 6);
            this.LB_CmdList.Name = "LB_CmdList";
            this.LB_CmdList.Size = new System.Drawing.Size(379, 460);
            this.LB_CmdList.TabIndex = 22;

            //openFileDialog1
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "( Command List )|*.CL";
            
            // menuStrip1
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(683, 24);
            this.menuStrip1.TabIndex = 25;
            this.menuStrip1.Text = "menuStrip1";
            
            // helpToolStripMenuItem
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutVersionToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.helpToolStripMenuItem.Text = "Help";
            
            // aboutVersionToolStripMenuItem
            this.aboutVersionToolStripMenuItem.Name = "aboutVersionToolStripMenuItem";
            this.aboutVersionToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.aboutVersionToolStripMenuItem.Text = "About Version";
            this.aboutVersionToolStripMenuItem.Click += new System.EventHandler(this.aboutVersionToolStripMenuItem_Click);

            // Form1
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 559);
            this.Controls.Add(this.tabControl_Main);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "迷你上控V1.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.GB_Com_Settings.ResumeLayout(false);
            this.GB_Com_Settings.PerformLayout();
            this.GB_General_Settings.ResumeLayout(false);
            this.GB_General_Settings.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl_Main.ResumeLayout(false);
            this.tabPage_COM.ResumeLayout(false);
            this.tabPage_COM.PerformLayout();
            this.GB_Advanced_Settings.ResumeLayout(false);
            this.GB_Advanced_Settings.PerformLayout();
            this.tabPage_CMDList.ResumeLayout(false);
            this.GB_CmdList_Path.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
           
        }

        /// <summary>
        /// Opens the port. Convert.ToInt32 throws FormatException on non-numeric text, and the
        /// catch then shows the message, leaving the port closed and the buttons unchanged.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds the port name from the number typed, e.g. "5" gives "COM5".
                serialPort1.PortName = "COM" + TB_ComPort.Text;  // set ComPort...
                // Slot 0 holds the port number and slot 1 the baud rate; both are stored before
                // Open, so they are kept even if Open fails.
                Module1.tmUART_SetValue(0, Convert.ToInt32(TB_ComPort.Text));
                serialPort1.BaudRate = Convert.ToInt32(TB_BaudRate.Text);      // set Baudrate... 
                Module1.tmUART_SetValue(1, serialPort1.BaudRate);         
                serialPort1.Open();
                MessageBox.Show("ComPort Openned");
                // The button states change only after Open succeeds, because any exception skips
                // these lines.
                Button_Send.Enabled = true;
                BT_OpenCom.Enabled = false;
                BT_CloseCom.Enabled = true;
                BT_Start_Stop.Enabled = true;


            }
            catch (Exception erre)
            {
                MessageBox.Show(erre.Message);

            }
        }

        /// <summary>
        /// Any parse or write error thrown by Send_Data is shown here. LB_TData gets no entry for
        /// it, since the Add comes after the Write.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)   //Button_Send_Click
        {
            try
            {
                Send_Data(TB_TData.Text);
            }
            catch (Exception erre)
            {
                MessageBox.Show(erre.Message);
            }
        }

        //==================== Send one command with the General Settings =================
        private void Send_Data(string data)
        {
            byte[] value;
            byte[] frame;
            int i;
            int check = 0;

            // RTU mode sends the typed hex bytes as raw binary.
            if (RB_RTU.Checked)   // RTU : "11 03 00 0F 00 01"
            {
                // "11 03 00 0F 00 01" becomes {0x11, 0x03, 0x00, 0x0F, 0x00, 0x01}. A token above
                // FF throws OverflowException, a non-hex token throws FormatException, and blank
                // input gives an empty array.
                value = Array.ConvertAll(data.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), s => Convert.ToByte(s, 16));
                // With the CRC box unchecked, the frame is the parsed bytes unchanged.
                frame = value;
                if (CB_AddLRC.Checked)   // CRC-16 (Modbus), low byte first
                {
                    // Starts at 0xFFFF and uses the reflected polynomial 0xA001. Example: 01 03 00
                    // 00 00 01 gives 0x840A, which is sent as 0A 84.
                    check = 0xFFFF;
                    foreach (byte b in value)
                    {
                        check ^= b;
                        for (i = 0; i < 8; i++)
                        {
                            // Shifting right and XORing with 0xA001 never sets bits above bit 15,
                            // so check stays a 16-bit value.
                            check = ((check & 1) != 0) ? ((check >> 1) ^ 0xA001) : (check >> 1);
                        }
                    }
                    frame = new byte[value.Length + 2];
                    value.CopyTo(frame, 0);
                    // Low byte first, then the high byte.
                    frame[value.Length] = (byte)check;
                    frame[value.Length + 1] = (byte)(check >> 8);
                }
                serialPort1.Write(frame, 0, frame.Length);
                LB_TData.Items.Add(BitConverter.ToString(frame).Replace("-", " "));
            }
            else                  // ASCII : "1103000F0001"
            {
                // The hex pairs are summed even when LRC is off, so malformed hex still throws. An
                // odd-length string throws ArgumentOutOfRangeException at the last Substring.
                // "1103000F0001" sums to 0x24.
                for (i = 0; i < data.Length; i += 2)
                {
                    check += Convert.ToByte(data.Substring(i, 2), 16);
                }
                // Continuing the example, (byte)-0x24 is 0xDC. With all three boxes checked the
                // string sent is ":1103000F0001DC\r\n". The cast keeps only the low 8 bits, so
                // sums above 255 still work.
                data = (CB_AddStartByte.Checked ? ":" : "") + data
                     + (CB_AddLRC.Checked ? ((byte)-check).ToString("X2") : "")   // LRC = two's complement of the byte sum
                     + (CB_AddEndBytes.Checked ? "\r\n" : "");
                // The text goes out through the port's Encoding, which for SerialPort defaults to
                // ASCII.
                serialPort1.Write(data);
                LB_TData.Items.Add(data);
            }
        }

        /// <summary>
        /// SerialPort raises this on a secondary thread, so it never touches controls directly.
        /// </summary>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                // The array is sized to what is buffered at this moment. One reply can therefore
                // arrive split across several events, and each part becomes its own LB_RData line.
                byte[] read = new byte[serialPort1.BytesToRead];
                serialPort1.Read(read, 0, read.Length);
                // Enqueues before posting, so my_updata1 always finds this array waiting.
                ReadQueue.Enqueue(read);
                Updata_UI1();
            }
            catch (Exception erre)
            {
                MessageBox.Show(erre.Message);
            }
        }
       
        private void BT_CloseCom_Click(object sender, EventArgs e)
        {
            try
            {
                // The IsOpen guard lets Close be clicked with the port already closed without
                // throwing.
                if (serialPort1.IsOpen)
                {
                    if (serialPort1.BytesToRead > 0)   // with nothing to read, Mono's ReadExisting waits for data
                    release_data_string = serialPort1.ReadExisting();  //release the buffer.
                    serialPort1.Close();
                }
                // Puts the buttons back into the same closed-port state that Form1_Load sets, and
                // stops any command list run.
                Button_Send.Enabled = false;
                BT_OpenCom.Enabled = true;
                BT_CloseCom.Enabled = false;
                BT_Start_Stop.Enabled = false;
                BT_Pause.Enabled = false;
                BT_Start_Stop.Text = "Start";
                BT_Pause.Text = "Pause";
                timer1.Enabled = false;
                // Clears the due time of the last command list wait.
                Module1.G_Timer_Tick = 0;
                MessageBox.Show("ComPort Closed");

            }
            catch (Exception erre)
            {

                MessageBox.Show(erre.Message);
            }
        }

        /// <summary>
        /// Saves settings on exit. The files are relative paths, so they land in the current
        /// working directory. Errors are shown, but e.Cancel is never set, so the form still
        /// closes.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            String input_line1;
            StreamWriter sw;

            try
            {
               if (serialPort1.IsOpen)
               {
                   if (serialPort1.BytesToRead > 0)   // with nothing to read, Mono's ReadExisting waits for data
                   release_data_string = serialPort1.ReadExisting();  //release the buffer.
                   serialPort1.Close();
               }
               // Convert.ToInt32 turns true into 1 and false into 0. The slot numbers 2–8 must
               // stay in step with the tmUART_GetValue calls in Form1_Load.
               Module1.tmUART_SetValue(2, Convert.ToInt32(RB_RTU.Checked));
               Module1.tmUART_SetValue(3, Convert.ToInt32(RB_ASCII.Checked));
               Module1.tmUART_SetValue(4, Convert.ToInt32(CB_AddStartByte.Checked));
               Module1.tmUART_SetValue(5, Convert.ToInt32(CB_AddLRC.Checked));
               Module1.tmUART_SetValue(6, Convert.ToInt32(CB_AddEndBytes.Checked));
               Module1.tmUART_SetValue(7, Convert.ToInt32(CB_RecivedDataFormat.Checked));
               Module1.tmUART_SetValue(8, Convert.ToInt32(CB_Cycle.Checked));
               Module1.tmUART_SaveInitialFile("int.txt");

               input_line1 = ("cmdpath.txt");
               // StreamWriter with only a path overwrites any existing file; Close flushes the
               // single line.
               sw = new StreamWriter(input_line1);
               sw.WriteLine(CMD_File_Name.Text);
               sw.Close();

            }
            catch (Exception erre)
            {
                MessageBox.Show(erre.Message);
            }

        }



        private void button3_Click(object sender, EventArgs e)
        {
        
        }




        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void button3_Click_1(object sender, EventArgs e)
        {
          
        }

        private void button4_Click(object sender, EventArgs e)   //button_Clear_RData_Click
        {
            LB_RData.Items.Clear();
        }

        /// <summary>
        /// Restores the command list and the saved settings. Failures are shown and do not stop the
        /// form from opening.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            String input_line1;
            StreamReader sr;

            try
            {
                try   // without a command list, the settings below still load
                {
                    input_line1 = ("cmdpath.txt");
                    sr = new StreamReader(input_line1);
                    // Only the first line of cmdpath.txt is used as the list path.
                    input_line1 = sr.ReadLine();
                    CMD_File_Name.Text = input_line1;
                    sr.Close();

                    // A missing or malformed list throws here; the inner catch shows it and the
                    // settings below still load.
                    OpenCmdListFile(CMD_File_Name.Text);
                }
                catch (Exception erre)
                {
                    MessageBox.Show(erre.Message);
                }

                // If int.txt cannot be used, the outer catch skips everything below, and the
                // controls keep their designer defaults (port "5", 9600, RTU).
                Module1.tmUART_OpenInitialFile("int.txt");
                TB_ComPort.Text = Convert.ToString(Module1.tmUART_GetValue(0));
                TB_BaudRate.Text = Convert.ToString(Module1.tmUART_GetValue(1));
                RB_RTU.Checked = Convert.ToBoolean(Module1.tmUART_GetValue(2));
                // Both radio buttons share a group, so checking one clears the other; if both
                // saved values are 1, ASCII wins because it is assigned last.
                RB_ASCII.Checked = Convert.ToBoolean(Module1.tmUART_GetValue(3));
                CB_AddStartByte.Checked = Convert.ToBoolean(Module1.tmUART_GetValue(4));
                CB_AddLRC.Checked = Convert.ToBoolean(Module1.tmUART_GetValue(5));
                CB_AddEndBytes.Checked = Convert.ToBoolean(Module1.tmUART_GetValue(6));
                CB_RecivedDataFormat.Checked = Convert.ToBoolean(Module1.tmUART_GetValue(7));
                CB_Cycle.Checked = Convert.ToBoolean(Module1.tmUART_GetValue(8));
                // The form always starts in the closed-port state, whatever was open at exit.
                Button_Send.Enabled = false;
                BT_OpenCom.Enabled = true;
                BT_CloseCom.Enabled = false;
                BT_Start_Stop.Enabled = false;
                BT_Pause.Enabled = false;

            }
            catch (Exception erre)
            {
                MessageBox.Show(erre.Message);
            }

        }

        private void BT_Reset_Click(object sender, EventArgs e)
        {
            try
            {
                if (serialPort1.IsOpen)
                {
                    // Raises DTR and drops it straight away, so the pulse lasts only as long as
                    // the two property writes take. It is skipped while the port is closed.
                    serialPort1.DtrEnable = true;  //設定DTR信號狀態為開啟
                    serialPort1.DtrEnable = false; //設定DTR信號狀態為關閉
                }
                        
            }
            catch (Exception erre)
            {
                MessageBox.Show(erre.Message);
            }
        }

        private void Button_Clear_TData_Click(object sender, EventArgs e)
        {
            LB_TData.Items.Clear();
        }

        /// <summary>
        /// Each MouseMove handler below puts a hint in the status strip. No handler clears it, so
        /// the last hint stays until another control replaces it.
        /// </summary>
        private void BT_Reset_MouseMove(object sender, MouseEventArgs e)
        {
            StatusLabel_Info.Text = "Reset Driver";
        }

        private void RB_RTU_MouseMove(object sender, MouseEventArgs e)
        {
            StatusLabel_Info.Text = "Input example : 11 03 00 0F 00 01";   
        }

        private void RB_ASCII_MouseMove(object sender, MouseEventArgs e)
        {
            StatusLabel_Info.Text = "Input example : 1103000F0001";   
        }

        private void CB_AddStartByte_MouseMove(object sender, MouseEventArgs e)
        {
            StatusLabel_Info.Text = "In ASCII mode, add start byte ( ':' or value 58 ) in the begining of data stream.";
        }

        private void CB_AddLRC_MouseMove(object sender, MouseEventArgs e)
        {
            StatusLabel_Info.Text = "In ASCII mode, add LRC bytes; In ARTU mode, add CRC bytes."; 
        }

        private void CB_AddEndBytes_MouseMove(object sender, MouseEventArgs e)
        {
            StatusLabel_Info.Text = "In ASCII mode, add end bytes ( '\\r' + '\\n' or value 13 + 10 ) in the end of data stream.";  
        }

        private void CB_RecivedDataFormat_MouseMove(object sender, MouseEventArgs e)
        {
            StatusLabel_Info.Text = "When Checked, Received data = ASCII char; otherwise, Received data = values ( in hex )"; 
        }

        private void BT_Start_Stop_MouseMove(object sender, MouseEventArgs e)
        {
            StatusLabel_Info.Text = "Click to start/stop Command list.";  
        }

        private void BT_Pause_MouseMove(object sender, MouseEventArgs e)
        {
            StatusLabel_Info.Text = "Click to pause/continue Command list.";  
        }

        private void CB_Cycle_MouseMove(object sender, MouseEventArgs e)
        {
            StatusLabel_Info.Text = "When Checked, command list will restart after the last command was sending out.";  
        }

        /// <summary>
        /// The button's own text serves as the run state: "Start" means idle and "Stop" means
        /// running.
        /// </summary>
        private void BT_Start_Stop_Click(object sender, EventArgs e)
        {
            try
            {
                if (BT_Start_Stop.Text == "Start")
                {
                    BT_Start_Stop.Text = "Stop";
                    BT_Pause.Enabled = true;
                    Button_Send.Enabled = false;  //disenable send button
                    // The 1 ms interval is only requested; WinForms timer ticks arrive no faster
                    // than the system timer allows, so short waits are stretched.
                    timer1.Interval = 1;         //set time period = 1 ms
                    timer1.Enabled = true;      //start loop timer...
                    // With the pointer at 0, timer1_Tick skips the wait check and sends the first
                    // command on the first tick.
                    Module1.G_Cmd_Pointer = 0;
                }
                else
                {
                    // Stopping leaves G_Cmd_Pointer where it is; the next Start resets it to 0.
                    BT_Start_Stop.Text = "Start";
                    BT_Pause.Text = "Pause";
                    BT_Pause.Enabled = false;
                    Button_Send.Enabled = true; //enable send button
                    timer1.Enabled = false;
                }


            }
            catch (Exception erre)
            {
                MessageBox.Show(erre.Message);
            }
        }

        private void BT_Pause_Click(object sender, EventArgs e)
        {
            try
            {
                // Pausing keeps G_Cmd_Pointer and G_Timer_Tick, so Continue resumes with the next
                // command. If its wait has already passed, it is sent on the first tick.
                if (BT_Pause.Text == "Pause")
                {
                    BT_Pause.Text = "Continue";
                    // Manual sends are allowed only while the list is paused or stopped.
                    Button_Send.Enabled = true;
                    timer1.Enabled = false;

                }
                else
                {
                    BT_Pause.Text = "Pause";
                    Button_Send.Enabled = false;
                    timer1.Enabled = true;
                }
            }
            catch (Exception erre)
            {

                MessageBox.Show(erre.Message);
            }
            
        }


        private void BT_CmdList_Browse_Click(object sender, EventArgs e)
        {
            try
            {
                // The list and the path change only when the dialog returns OK.
                if (openFileDialog1.ShowDialog() == DialogResult.OK) // user open a file...
                {
                                     
                    CMD_File_Name.Text = openFileDialog1.FileName;
                    OpenCmdListFile(CMD_File_Name.Text);
                 }
            }
             catch (Exception erre)
             {
                MessageBox.Show(erre.Message);
             }
         }

        //==================== Command List file ( .CL : "command,wait ms" a line ) =================
        private void OpenCmdListFile(string path)
        {
            // Each line must be "command,wait ms", e.g. "11 03 00 0F 00 01,500" gives CMD "11 03
            // 00 0F 00 01" and Delay 500.
            String[] lines = File.ReadAllLines(path);
            String[] item;
            // Its fields are assigned without new, which C# allows only for a struct, so each Add
            // stores a copy and reusing cmd is harmless.
            Struct_CMDList cmd;
            List<Struct_CMDList> cmd_list = new List<Struct_CMDList>();

            foreach (String line in lines)
            {
                item = line.Split(',');
                // A blank line, or a command that contains a comma, fails this check and abandons
                // the whole load.
                if (item.Length != 2)
                {
                    throw new FormatException("Command list line is not \"command,wait\" : " + line);
                }
                cmd.CMD = item[0];
                cmd.Delay = Convert.ToInt32(item[1]);
                cmd_list.Add(cmd);
            }
            // Assigned only after every line has parsed, so a bad file leaves the previous list
            // and display in place.
            Module1.G_Cmd_List = cmd_list;
            LB_CmdList.Items.Clear();
            LB_CmdList.Items.AddRange(lines);
        }

        //==================== Command List loop (timer1, every 1 ms) =================
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // G_Timer_Tick is the due time as a uint. Subtracting the current tick and casting
                // to int stays correct across TickCount wraparound for waits under 2^31 ms.
                // Example: due 1000 at now 900 gives 100 > 0, so the tick returns.
                if (Module1.G_Cmd_Pointer > 0 && (int)(Module1.G_Timer_Tick - (uint)Environment.TickCount) > 0)
                {
                    return;   // the wait of the last command sent is not over
                }
                // The pointer reaches Count only after the last command's wait has passed, so that
                // wait is kept before stopping or restarting.
                if (Module1.G_Cmd_Pointer >= Module1.G_Cmd_List.Count)   // the list is done
                {
                    if (!CB_Cycle.Checked)
                    {
                        // Calling the Start/Stop handler while its text is "Stop" takes its stop
                        // branch.
                        BT_Start_Stop_Click(sender, e);
                        return;
                    }
                    // With Cycle checked, the pointer goes back to 0 and command 0 is sent in this
                    // same tick.
                    Module1.G_Cmd_Pointer = 0;
                }
                // Send_Data reads the mode checkboxes at send time, so changing them mid-run
                // affects every later command.
                Send_Data(Module1.G_Cmd_List[(int)Module1.G_Cmd_Pointer].CMD);
                // Example: TickCount 5000 and Delay 200 give a due time of 5200.
                Module1.G_Timer_Tick = (uint)Environment.TickCount + (uint)Module1.G_Cmd_List[(int)Module1.G_Cmd_Pointer].Delay;   // ms tick when the next may go
                Module1.G_Cmd_Pointer++;
            }
            catch (Exception erre)
            {
                // Stops the timer before the modal box, because timer ticks keep arriving while a
                // MessageBox is open and would otherwise resend the failing command and stack up
                // more boxes.
                BT_Start_Stop_Click(sender, e);
                MessageBox.Show(erre.Message);
            }
        }





        // ===========================  About Soft Information ================
        private void aboutVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows fixed text only; nothing here depends on the port or on Module1 state.
                MessageBox.Show("Mini Master V1.0\n" +
                                "Talrivik Technology Corp. All Rights Reserved.\n" +
                                "http:\\\\www.talrivik.example\n\n" +
                                "Information:\n" +
                                "2015.0604 first released.\n" +
                                "2015.0609 CRC bug fixed.\n" +
                                "2015.0715 RTU CMD List bug fixed.\n" +
                                "Support : service.desk@talrivik.example", "About Version");

            }
            catch (Exception erre)
            {

                MessageBox.Show(erre.Message);
            }

        }





    }
}
