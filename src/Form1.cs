/*
 * A Windows Forms window that repeatedly pings one address, plays a sound and logs a timestamped
 * line for each result. The constructor builds file paths from the application folder, opens a log
 * writer in append mode and binds an INI settings file. Load then restores settings and label
 * texts from that INI. Start and Stop switch a timer whose ticks ping the address; if it fails,
 * the tick pings a second address to pick which message to log. A second timer scrolls the title
 * bar, and the save button writes the current choices back to the INI.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using Setting;
using System.IO;
using Timer = System.Windows.Forms.Timer;

namespace Ping_Monitor
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            // Load is subscribed before InitializeComponent, so it runs only once the window is
            // first shown.
            this.Load += Form1_Load;
            // Plocation is a field initializer and has already run, so these paths start with the
            // application folder.
            pingses = Plocation + "sound1.wav";
            alarmses = Plocation + "Alarm 1.wav";
            dosyatam = Plocation + "networklog.txt";
            // The log stays open for the window's lifetime and is appended to, so earlier runs'
            // lines are kept.
            file = My.MyProject.Computer.FileSystem.OpenTextFileWriter(dosyatam, true);
            // The INI object must exist before InitializeComponent, because setting control values
            // there can fire handlers that read it.
            ini = new IniFile(Plocation + "ayarlar.ini");
            this.InitializeComponent();
        }

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Button btnstart;
        internal System.Windows.Forms.TextBox ip1;
        internal Timer Timer1;
        internal System.Windows.Forms.Button btnstop;
        internal System.Windows.Forms.CheckBox CheckBox1;
        internal System.Windows.Forms.CheckBox CheckBox2;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.CheckBox CheckBox3;
        internal System.Windows.Forms.CheckBox CheckBox4;
        internal System.Windows.Forms.CheckBox CheckBox5;
        internal System.Windows.Forms.CheckBox CheckBox6;
        internal System.Windows.Forms.ListBox ListBox1;
        internal System.Windows.Forms.GroupBox GroupBox3;
        internal System.Windows.Forms.TextBox saniye;
        internal System.Windows.Forms.CheckBox topcheck;
        internal System.Windows.Forms.GroupBox GroupBox4;
        internal System.Windows.Forms.Button btn_kaydet;
        internal System.Windows.Forms.CheckBox cbtr;
        internal System.Windows.Forms.CheckBox cbeng;
        internal Timer Timer2;
        internal System.Windows.Forms.TextBox txtnetkontrol;
        internal System.Windows.Forms.GroupBox GroupBox5;

        /// <summary>
        /// Ends with a backslash so file names can be appended directly.
        /// </summary>
        private string Plocation = Ping_Monitor.My.MyProject.Application.Info.DirectoryPath + @"\";
        /// <summary>
        /// Full path of the sound for a successful ping; an empty string means no sound is played.
        /// </summary>
        private string pingses; 
        /// <summary>
        /// Full path of the sound for a failed ping; an empty string means silence.
        /// </summary>
        private string alarmses; 
        private string dosyatam;

        private string mesaj01;
        private string mesaj02;

        /// <summary>
        /// Log message texts read from the INI "messages" section: 1 for success, 2 for failure, 3
        /// and 4 for whether the second address answered.
        /// </summary>
        string mesaj1;
        string mesaj2;
        string mesaj3;
        string mesaj4;
        

        /// <summary>
        /// Shared by the constructor, Start, Stop and every tick; Stop closes it and Start reopens
        /// it.
        /// </summary>
        System.IO.StreamWriter file;


        IniFile ini;

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Handlers are wired before property values are set, so setting saniye.Text to "5" fires
        /// saniye_TextChanged and changes Timer1's 2000 ms interval to 5000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btnstart = new System.Windows.Forms.Button();
            this.ip1 = new System.Windows.Forms.TextBox();
            this.Timer1 = new Timer(this.components);
            this.btnstop = new System.Windows.Forms.Button();
            this.CheckBox1 = new System.Windows.Forms.CheckBox();
            this.CheckBox2 = new System.Windows.Forms.CheckBox();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.CheckBox5 = new System.Windows.Forms.CheckBox();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.CheckBox6 = new System.Windows.Forms.CheckBox();
            this.CheckBox3 = new System.Windows.Forms.CheckBox();
            this.CheckBox4 = new System.Windows.Forms.CheckBox();
            this.ListBox1 = new System.Windows.Forms.ListBox();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.saniye = new System.Windows.Forms.TextBox();
            this.topcheck = new System.Windows.Forms.CheckBox();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.btn_kaydet = new System.Windows.Forms.Button();
            this.cbtr = new System.Windows.Forms.CheckBox();
            this.cbeng = new System.Windows.Forms.CheckBox();
            this.Timer2 = new Timer(this.components);
            this.txtnetkontrol = new System.Windows.Forms.TextBox();
            this.GroupBox5 = new System.Windows.Forms.GroupBox();
            this.btnstart.Click += new System.EventHandler(this.btnstart_Click);
            this.ip1.TextChanged += new System.EventHandler(this.ip1_TextChanged);
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            this.btnstop.Click += new System.EventHandler(this.btnstop_Click);
            this.CheckBox1.CheckedChanged += new System.EventHandler(this.CheckBox1_CheckedChanged);
            this.CheckBox2.CheckedChanged += new System.EventHandler(this.CheckBox2_CheckedChanged);
            this.CheckBox3.CheckedChanged += new System.EventHandler(this.CheckBox3_CheckedChanged);
            this.CheckBox4.CheckedChanged += new System.EventHandler(this.CheckBox4_CheckedChanged);
            this.CheckBox5.CheckedChanged += new System.EventHandler(this.CheckBox5_CheckedChanged);
            this.CheckBox6.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.saniye.TextChanged += new System.EventHandler(this.saniye_TextChanged);
            this.topcheck.CheckedChanged += new System.EventHandler(this.topcheck_CheckedChanged);
            this.btn_kaydet.Click += new System.EventHandler(this.btn_kaydet_Click);
            this.cbtr.CheckedChanged += new System.EventHandler(this.cbtr_CheckedChanged);
            this.cbeng.CheckedChanged += new System.EventHandler(this.cbeng_CheckedChanged);
            this.Timer2.Tick += new System.EventHandler(this.Timer2_Tick);
            this.GroupBox1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.GroupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnstart
            // 
            this.btnstart.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnstart.ForeColor = System.Drawing.Color.Green;
            this.btnstart.Location = new System.Drawing.Point(4, 62);
            this.btnstart.Name = "btnstart";
            this.btnstart.Size = new System.Drawing.Size(235, 28);
            this.btnstart.TabIndex = 0;
            this.btnstart.Text = "START";
            this.btnstart.UseVisualStyleBackColor = true;
            // 
            // ip1
            // 
            this.ip1.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.ip1.Location = new System.Drawing.Point(4, 20);
            this.ip1.MaxLength = 22;
            this.ip1.Name = "ip1";
            this.ip1.Size = new System.Drawing.Size(235, 40);
            this.ip1.TabIndex = 1;
            this.ip1.Text = "0.0.0.0";
            this.ip1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Timer1
            // 
            this.Timer1.Interval = 2000;
            // 
            // btnstop
            // 
            this.btnstop.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnstop.ForeColor = System.Drawing.Color.Red;
            this.btnstop.Location = new System.Drawing.Point(4, 63);
            this.btnstop.Name = "btnstop";
            this.btnstop.Size = new System.Drawing.Size(235, 27);
            this.btnstop.TabIndex = 2;
            this.btnstop.Text = "STOP";
            this.btnstop.UseVisualStyleBackColor = true;
            this.btnstop.Visible = false;
            // 
            // CheckBox1
            // 
            this.CheckBox1.AutoSize = true;
            this.CheckBox1.Checked = true;
            this.CheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBox1.Location = new System.Drawing.Point(15, 19);
            this.CheckBox1.Name = "CheckBox1";
            this.CheckBox1.Size = new System.Drawing.Size(66, 17);
            this.CheckBox1.TabIndex = 5;
            this.CheckBox1.Text = "Sound 1";
            this.CheckBox1.UseVisualStyleBackColor = true;
            // 
            // CheckBox2
            // 
            this.CheckBox2.AutoSize = true;
            this.CheckBox2.Location = new System.Drawing.Point(15, 42);
            this.CheckBox2.Name = "CheckBox2";
            this.CheckBox2.Size = new System.Drawing.Size(66, 17);
            this.CheckBox2.TabIndex = 6;
            this.CheckBox2.Text = "Sound 2";
            this.CheckBox2.UseVisualStyleBackColor = true;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.CheckBox5);
            this.GroupBox1.Controls.Add(this.CheckBox1);
            this.GroupBox1.Controls.Add(this.CheckBox2);
            this.GroupBox1.ForeColor = System.Drawing.Color.White;
            this.GroupBox1.Location = new System.Drawing.Point(4, 92);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(113, 86);
            this.GroupBox1.TabIndex = 7;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Ping Ses";
            // 
            // CheckBox5
            // 
            this.CheckBox5.AutoSize = true;
            this.CheckBox5.Location = new System.Drawing.Point(15, 65);
            this.CheckBox5.Name = "CheckBox5";
            this.CheckBox5.Size = new System.Drawing.Size(74, 17);
            this.CheckBox5.TabIndex = 7;
            this.CheckBox5.Text = "No Sound";
            this.CheckBox5.UseVisualStyleBackColor = true;
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.CheckBox6);
            this.GroupBox2.Controls.Add(this.CheckBox3);
            this.GroupBox2.Controls.Add(this.CheckBox4);
            this.GroupBox2.ForeColor = System.Drawing.Color.White;
            this.GroupBox2.Location = new System.Drawing.Point(126, 92);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(113, 86);
            this.GroupBox2.TabIndex = 8;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Alarm Ses";
            // 
            // CheckBox6
            // 
            this.CheckBox6.AutoSize = true;
            this.CheckBox6.Location = new System.Drawing.Point(15, 65);
            this.CheckBox6.Name = "CheckBox6";
            this.CheckBox6.Size = new System.Drawing.Size(74, 17);
            this.CheckBox6.TabIndex = 8;
            this.CheckBox6.Text = "No Sound";
            this.CheckBox6.UseVisualStyleBackColor = true;
            // 
            // CheckBox3
            // 
            this.CheckBox3.AutoSize = true;
            this.CheckBox3.Checked = true;
            this.CheckBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBox3.Location = new System.Drawing.Point(15, 19);
            this.CheckBox3.Name = "CheckBox3";
            this.CheckBox3.Size = new System.Drawing.Size(66, 17);
            this.CheckBox3.TabIndex = 5;
            this.CheckBox3.Text = "Sound 1";
            this.CheckBox3.UseVisualStyleBackColor = true;
            // 
            // CheckBox4
            // 
            this.CheckBox4.AutoSize = true;
            this.CheckBox4.Location = new System.Drawing.Point(15, 42);
            this.CheckBox4.Name = "CheckBox4";
            this.CheckBox4.Size = new System.Drawing.Size(66, 17);
            this.CheckBox4.TabIndex = 6;
            this.CheckBox4.Text = "Sound 2";
            this.CheckBox4.UseVisualStyleBackColor = true;
            // 
            // ListBox1
            // 
            this.ListBox1.AllowDrop = true;
            this.ListBox1.BackColor = System.Drawing.Color.OliveDrab;
            this.ListBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ListBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.ListBox1.ForeColor = System.Drawing.Color.White;
            this.ListBox1.FormattingEnabled = true;
            this.ListBox1.ItemHeight = 16;
            this.ListBox1.Location = new System.Drawing.Point(245, 3);
            this.ListBox1.Name = "ListBox1";
            this.ListBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.ListBox1.Size = new System.Drawing.Size(765, 274);
            this.ListBox1.TabIndex = 9;
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.saniye);
            this.GroupBox3.ForeColor = System.Drawing.Color.White;
            this.GroupBox3.Location = new System.Drawing.Point(4, 182);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(113, 47);
            this.GroupBox3.TabIndex = 10;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = "Kontrol Saniye";
            // 
            // saniye
            // 
            this.saniye.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.saniye.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.saniye.Location = new System.Drawing.Point(18, 17);
            this.saniye.MaxLength = 2;
            this.saniye.Name = "saniye";
            this.saniye.Size = new System.Drawing.Size(75, 23);
            this.saniye.TabIndex = 0;
            this.saniye.Text = "5";
            this.saniye.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // topcheck
            // 
            this.topcheck.AutoSize = true;
            this.topcheck.ForeColor = System.Drawing.Color.White;
            this.topcheck.Location = new System.Drawing.Point(134, 3);
            this.topcheck.Name = "topcheck";
            this.topcheck.Size = new System.Drawing.Size(107, 17);
            this.topcheck.TabIndex = 0;
            this.topcheck.Text = "Always Top Most";
            this.topcheck.UseVisualStyleBackColor = true;
            // 
            // GroupBox4
            // 
            this.GroupBox4.Controls.Add(this.btn_kaydet);
            this.GroupBox4.ForeColor = System.Drawing.Color.White;
            this.GroupBox4.Location = new System.Drawing.Point(123, 181);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(113, 47);
            this.GroupBox4.TabIndex = 11;
            this.GroupBox4.TabStop = false;
            this.GroupBox4.Text = "Ayarları Kaydet";
            // 
            // btn_kaydet
            // 
            this.btn_kaydet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_kaydet.ForeColor = System.Drawing.Color.White;
            this.btn_kaydet.Location = new System.Drawing.Point(15, 18);
            this.btn_kaydet.Name = "btn_kaydet";
            this.btn_kaydet.Size = new System.Drawing.Size(83, 22);
            this.btn_kaydet.TabIndex = 0;
            this.btn_kaydet.Text = "Kaydet";
            this.btn_kaydet.UseVisualStyleBackColor = true;
            // 
            // cbtr
            // 
            this.cbtr.AutoSize = true;
            this.cbtr.ForeColor = System.Drawing.Color.White;
            this.cbtr.Location = new System.Drawing.Point(4, 3);
            this.cbtr.Name = "cbtr";
            this.cbtr.Size = new System.Drawing.Size(60, 17);
            this.cbtr.TabIndex = 12;
            this.cbtr.Text = "Türkçe";
            this.cbtr.UseVisualStyleBackColor = true;
            // 
            // cbeng
            // 
            this.cbeng.AutoSize = true;
            this.cbeng.ForeColor = System.Drawing.Color.White;
            this.cbeng.Location = new System.Drawing.Point(67, 3);
            this.cbeng.Name = "cbeng";
            this.cbeng.Size = new System.Drawing.Size(60, 17);
            this.cbeng.TabIndex = 13;
            this.cbeng.Text = "English";
            this.cbeng.UseVisualStyleBackColor = true;
            // 
            // Timer2
            // 
            this.Timer2.Enabled = true;
            this.Timer2.Interval = 500;
            // 
            // txtnetkontrol
            // 
            this.txtnetkontrol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtnetkontrol.Location = new System.Drawing.Point(6, 19);
            this.txtnetkontrol.MaxLength = 22;
            this.txtnetkontrol.Name = "txtnetkontrol";
            this.txtnetkontrol.Size = new System.Drawing.Size(220, 21);
            this.txtnetkontrol.TabIndex = 14;
            this.txtnetkontrol.Text = "8.8.8.8";
            this.txtnetkontrol.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // GroupBox5
            // 
            this.GroupBox5.Controls.Add(this.txtnetkontrol);
            this.GroupBox5.ForeColor = System.Drawing.Color.White;
            this.GroupBox5.Location = new System.Drawing.Point(4, 230);
            this.GroupBox5.Name = "GroupBox5";
            this.GroupBox5.Size = new System.Drawing.Size(232, 47);
            this.GroupBox5.TabIndex = 12;
            this.GroupBox5.TabStop = false;
            this.GroupBox5.Text = "Internet Kontrol İP";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.OliveDrab;
            this.ClientSize = new System.Drawing.Size(1017, 284);
            this.Controls.Add(this.GroupBox5);
            this.Controls.Add(this.cbeng);
            this.Controls.Add(this.cbtr);
            this.Controls.Add(this.GroupBox4);
            this.Controls.Add(this.topcheck);
            this.Controls.Add(this.GroupBox3);
            this.Controls.Add(this.ListBox1);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.ip1);
            this.Controls.Add(this.btnstart);
            this.Controls.Add(this.btnstop);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Opacity = 0.98D;
            this.Text = "Ping Control Example Software    www.examplesoft.example              ";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox5.ResumeLayout(false);
            this.GroupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // This key is read before the file-exists check, so it is assigned even when the INI
            // file is missing.
            txtnetkontrol.Text = ini.ReadValue("NETKONTROL", "1");
            if (My.MyProject.Computer.FileSystem.FileExists(Plocation + "ayarlar.ini"))
            {

                ip1.Text = ini.ReadValue("ipadresler", "1");
                // The save button writes these values with Convert.ToString, giving "True" or
                // "False", which ToBoolean reads back.
                CheckBox1.Checked = Conversions.ToBoolean(ini.ReadValue("alarmses", "1"));
                CheckBox2.Checked = Conversions.ToBoolean(ini.ReadValue("alarmses", "2"));
                CheckBox5.Checked = Conversions.ToBoolean(ini.ReadValue("alarmses", "3"));
                CheckBox3.Checked = Conversions.ToBoolean(ini.ReadValue("pingses", "1"));
                CheckBox4.Checked = Conversions.ToBoolean(ini.ReadValue("pingses", "2"));
                CheckBox6.Checked = Conversions.ToBoolean(ini.ReadValue("pingses", "3"));
                topcheck.Checked = Conversions.ToBoolean(ini.ReadValue("HERZAMANUSTTE", "1"));
                // Changing the text fires saniye_TextChanged, so the stored interval takes effect
                // right away.
                saniye.Text = ini.ReadValue("KONTROLSURE", "1");
                mesaj1 = ini.ReadValue("messages", "1");
                mesaj2 = ini.ReadValue("messages", "2");
                mesaj3 = ini.ReadValue("messages", "3");
                mesaj4 = ini.ReadValue("messages", "4");

                // Setting Checked fires cbtr_CheckedChanged and cbeng_CheckedChanged, which
                // already relabel the controls; the block below applies the same texts again.
                cbtr.Checked = Conversions.ToBoolean(ini.ReadValue("DIL", "1"));
                cbeng.Checked = Conversions.ToBoolean(ini.ReadValue("DIL", "2"));
                cbeng.Text = ini.ReadValue("DIL", "4");
                cbtr.Text = ini.ReadValue("DIL", "3");


            }
            else
            {
                Interaction.MsgBox("Ayarlar.ini Dosyanıza ulaşılamadı.");
            }

            // Labels are only replaced when a language box is checked; otherwise the designer
            // texts remain.
            if (cbtr.Checked)
            {


                btnstart.Text = ini.ReadValue("TR", "1");
                btnstop.Text = ini.ReadValue("TR", "2");
                GroupBox1.Text = ini.ReadValue("TR", "3");
                GroupBox2.Text = ini.ReadValue("TR", "4");
                GroupBox3.Text = ini.ReadValue("TR", "5");
                GroupBox4.Text = ini.ReadValue("TR", "6");
                btn_kaydet.Text = ini.ReadValue("TR", "7");
                topcheck.Text = ini.ReadValue("TR", "8");
                CheckBox1.Text = ini.ReadValue("TR", "9");
                CheckBox2.Text = ini.ReadValue("TR", "10");
                CheckBox5.Text = ini.ReadValue("TR", "11");
                CheckBox3.Text = ini.ReadValue("TR", "9");
                CheckBox4.Text = ini.ReadValue("TR", "10");
                CheckBox6.Text = ini.ReadValue("TR", "11");




            }
            else
            {
                if (cbeng.Checked)
                {

                    btnstart.Text = ini.ReadValue("ENG", "1");
                    btnstop.Text = ini.ReadValue("ENG", "2");
                    GroupBox1.Text = ini.ReadValue("ENG", "3");
                    GroupBox2.Text = ini.ReadValue("ENG", "4");
                    GroupBox3.Text = ini.ReadValue("ENG", "5");
                    GroupBox4.Text = ini.ReadValue("ENG", "6");
                    btn_kaydet.Text = ini.ReadValue("ENG", "7");
                    topcheck.Text = ini.ReadValue("ENG", "8");
                    CheckBox1.Text = ini.ReadValue("ENG", "9");
                    CheckBox2.Text = ini.ReadValue("ENG", "10");
                    CheckBox5.Text = ini.ReadValue("ENG", "11");
                    CheckBox3.Text = ini.ReadValue("ENG", "9");
                    CheckBox4.Text = ini.ReadValue("ENG", "10");
                    CheckBox6.Text = ini.ReadValue("ENG", "11");

                }
            }








        }

        private void btnstart_Click(object sender, EventArgs e)

        {



            // After the writer is closed by Stop, its BaseStream is null, so the log is reopened
            // in append mode here.
            if (file.BaseStream == null)
                file = My.MyProject.Computer.FileSystem.OpenTextFileWriter(dosyatam, true);
            Timer1.Enabled = true;
            btnstart.Visible = false;
            btnstop.Visible = true;

            Ping_Monitor.My.MySettingsProperty.Settings.ipadressyaz = ip1.Text;
            // The address box is locked while monitoring, so every logged line refers to the same
            // address.
            this.ip1.Enabled = false;
        }

        private void btnstop_Click(object sender, EventArgs e)
        {

            this.ip1.Enabled = true;

            // The timer is disabled before the writer is closed, so no later tick writes to the
            // closed log.
            Timer1.Enabled = false;
            btnstart.Visible = true;

            btnstop.Visible = false;
            this.file.Close();

        }

        /// <summary>
        /// The ping-sound boxes act as a radio group: checking one unchecks the others, whose
        /// handlers then do nothing. Unchecking the checked box leaves the last path in place.
        /// </summary>
        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBox1.Checked)
            {
                pingses = Plocation + "sound1.wav";

                CheckBox2.Checked = false;
                CheckBox5.Checked = false;

            }
        }

        private void CheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBox2.Checked)
            {
                pingses = Plocation + "sound2.wav";

                CheckBox1.Checked = false;
                CheckBox5.Checked = false;
            }
        }

        /// <summary>
        /// Same radio-group behaviour for the alarm sounds; CheckBox6 clears the path so nothing is
        /// played.
        /// </summary>
        private void CheckBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBox3.Checked)
            {
                alarmses = Plocation + "Alarm 1.wav";
                CheckBox4.Checked = false;
                CheckBox6.Checked = false;
            }
        }

        private void CheckBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBox4.Checked)
            {
                alarmses = Plocation + "Alarm 2.wav";
                CheckBox3.Checked = false;
                CheckBox6.Checked = false;
            }
        }

        private void CheckBox6_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBox6.Checked)
            {
                alarmses = "";
                CheckBox4.Checked = false;
                CheckBox3.Checked = false;
            }
        }

        private void CheckBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBox5.Checked)
            {
                pingses = "";
                CheckBox1.Checked = false;
                CheckBox2.Checked = false;
            }
        }

        private void topcheck_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the window above other windows while the box is checked.
            if (topcheck.CheckState == CheckState.Checked)
                TopMost = true;
            else
            {
                TopMost = false;
            }
        }

        private void ip1_TextChanged(object sender, EventArgs e)
        {
            Ping_Monitor.My.MySettingsProperty.Settings.ipadressyaz = ip1.Text;
        }

        private void Button3_Click(object sender, EventArgs e)
        {
            Ping_Monitor.My.MySettingsProperty.Settings.ipadressyaz = ip1.Text;

            Ping_Monitor.My.MySettingsProperty.Settings.Save();
        }

        private void btn_kaydet_Click(object sender, EventArgs e)
        {
          
            // Settings are written one key at a time; the language caption keys DIL 3 and 4 are
            // read on load but not written here.
            ini.WriteValue("ipadresler", "1", ip1.Text);
            ini.WriteValue("alarmses", "1", Convert.ToString(CheckBox1.Checked));
            ini.WriteValue("alarmses", "2", Convert.ToString(CheckBox2.Checked));
            ini.WriteValue("alarmses", "3", Convert.ToString(CheckBox5.Checked));
            ini.WriteValue("pingses", "1", Convert.ToString(CheckBox3.Checked));
            ini.WriteValue("pingses", "2", Convert.ToString(CheckBox4.Checked));
            ini.WriteValue("pingses", "3", Convert.ToString(CheckBox6.Checked));
            ini.WriteValue("HERZAMANUSTTE", "1", Convert.ToString(topcheck.Checked));
            ini.WriteValue("KONTROLSURE", "1", saniye.Text);
            ini.WriteValue("NETKONTROL", "1", txtnetkontrol.Text);

            ini.WriteValue("DIL", "1", Convert.ToString(cbtr.Checked));
            ini.WriteValue("DIL", "2", Convert.ToString(cbeng.Checked));

        }

     
        /// <summary>
        /// Unchecking the English box fires its handler, which does nothing because that box is now
        /// unchecked, so there is no loop.
        /// </summary>
        private void cbtr_CheckedChanged(object sender, EventArgs e)
        {
            if (cbtr.Checked)
            {
                cbeng.CheckState =System.Windows.Forms.CheckState.Unchecked;

                // The keys follow a fixed layout: 1 and 2 are the buttons, 3 to 6 the group
                // titles, 7 save, 8 topmost, and 9 to 11 the three sound choices, shared by both
                // groups.
                btnstart.Text = ini.ReadValue("TR", "1");
                btnstop.Text = ini.ReadValue("TR", "2");
                GroupBox1.Text = ini.ReadValue("TR", "3");
                GroupBox2.Text = ini.ReadValue("TR", "4");
                GroupBox3.Text = ini.ReadValue("TR", "5");
                GroupBox4.Text = ini.ReadValue("TR", "6");
                btn_kaydet.Text = ini.ReadValue("TR", "7");
                topcheck.Text = ini.ReadValue("TR", "8");
                CheckBox1.Text = ini.ReadValue("TR", "9");
                CheckBox2.Text = ini.ReadValue("TR", "10");
                CheckBox5.Text = ini.ReadValue("TR", "11");
                CheckBox3.Text = ini.ReadValue("TR", "9");
                CheckBox4.Text = ini.ReadValue("TR", "10");
                CheckBox6.Text = ini.ReadValue("TR", "11");
            }
        }

        private void cbeng_CheckedChanged(object sender, EventArgs e)
        {
            if (cbeng.Checked)
            {
                cbtr.Checked = false;

                btnstart.Text = ini.ReadValue("ENG", "1");
                btnstop.Text = ini.ReadValue("ENG", "2");
                GroupBox1.Text = ini.ReadValue("ENG", "3");
                GroupBox2.Text = ini.ReadValue("ENG", "4");
                GroupBox3.Text = ini.ReadValue("ENG", "5");
                GroupBox4.Text = ini.ReadValue("ENG", "6");
                btn_kaydet.Text = ini.ReadValue("ENG", "7");
                topcheck.Text = ini.ReadValue("ENG", "8");
                CheckBox1.Text = ini.ReadValue("ENG", "9");
                CheckBox2.Text = ini.ReadValue("ENG", "10");
                CheckBox5.Text = ini.ReadValue("ENG", "11");
                CheckBox3.Text = ini.ReadValue("ENG", "9");
                CheckBox4.Text = ini.ReadValue("ENG", "10");
                CheckBox6.Text = ini.ReadValue("ENG", "11");
            }
        }

        private void saniye_TextChanged(object sender, EventArgs e)
        {
            int sure;
            // Seconds become milliseconds; for example "10" gives 10000 ms. Empty, non-numeric or
            // zero input is ignored and the previous interval stays. MaxLength 2 limits the value
            // to 99 seconds.
            if (int.TryParse(saniye.Text, out sure) && sure >= 1)
                Timer1.Interval = sure * 1000;
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            // Each line is the current time, the address and then the message, separated by three
            // spaces.
            string satir = DateAndTime.Now + "   " + ip1.Text + "   ";
            if (Cevap(ip1.Text))
            {
                satir += mesaj1;
                if (pingses != "")
                    My.MyProject.Computer.Audio.Play(pingses);
            }
            else
            {
                // On failure the second address is pinged too, to tell a target-only outage
                // (mesaj3) from a wider one (mesaj4); both pings block this thread for up to one
                // second each.
                satir += mesaj2 + "   " + (Cevap(txtnetkontrol.Text) ? mesaj3 : mesaj4);
                if (alarmses != "")
                    My.MyProject.Computer.Audio.Play(alarmses);
            }
            ListBox1.Items.Add(satir);
            // Flushing on every tick puts each line on disk at once, because the writer stays open
            // between ticks.
            file.WriteLine(satir);
            file.Flush();
        }

        // True when the address answers a ping within a second; an address that can't be resolved doesn't.
        private bool Cevap(string adres)
        {
            try
            {
                using (System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping())
                    return ping.Send(adres, 1000).Status == System.Net.NetworkInformation.IPStatus.Success;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void Timer2_Tick(object sender, EventArgs e)
        {
            // Moves the first character to the end every 500 ms, so "abc" becomes "bca" and the
            // title scrolls.
            Text = Text.Substring(1) + Text.Substring(0, 1);
        }
    }
}
