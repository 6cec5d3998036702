/*
 * Drives Form1 through its public controls and checks what it shows, saves and logs. All tests
 * share ayarlar.ini and networklog.txt in the run's folder. SetUp writes the ini back to its
 * shipped content before every test, so a save made by one test never becomes another test's
 * starting point. The ping tests press START and then pump window messages until Timer1's tick
 * adds a list line. Each test leaves through TearDown, which closes the form's log writer and
 * disposes the window.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Setting;

namespace Ping_Monitor.Tests
{
    // Form1 as Program.Main creates it, beside the shipped ayarlar.ini; pings reach only this machine.
    public class Form1Tests
    {
        static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string Ini = Path.Combine(Folder, "ayarlar.ini");
        string shipped;
        Form1 form;

        /// <summary>
        /// Runs once before any test, so shipped holds the file as it was before any test changed
        /// it.
        /// </summary>
        [OneTimeSetUp]
        public void KeepShippedIni() { shipped = File.ReadAllText(Ini); }

        [SetUp]
        public void RestoreShippedIni() { File.WriteAllText(Ini, shipped); }

        [TearDown]
        public void CloseForm() { Close(); }

        Form1 Open()
        {
            form = new Form1();
            form.Show();
            return form;
        }

        void Close()
        {
            // Setting form to null makes a second call do nothing; the private StreamWriter "file"
            // is closed before Dispose.
            if (form == null) return;
            ((StreamWriter)Field("file")).Close();
            form.Dispose();
            form = null;
        }

        object Field(string name)
        {
            // GetField returns null for an unknown name, so a misspelt field fails here with a
            // NullReferenceException.
            return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // Opens the window and presses START on the address, with a tick every second.
        void Start(string address, string control)
        {
            Open();
            form.ip1.Text = address;
            form.txtnetkontrol.Text = control;
            // As SaniyeSetsTheIntervalOnlyForAWholeNumberFromOne shows, "1" gives a 1000 ms tick,
            // well inside NextLine's 10 second wait.
            form.saniye.Text = "1";
            form.btnstart.PerformClick();
        }

        // Runs the window's messages until Timer1 adds the next line to the list.
        string NextLine()
        {
            // The count taken before waiting is also the index of the first new line, which is
            // returned.
            int count = form.ListBox1.Items.Count;
            DateTime end = DateTime.Now.AddSeconds(10);
            while (form.ListBox1.Items.Count == count && DateTime.Now < end)
            {
                // Timer1 ticks only while this thread handles messages, so DoEvents is what lets
                // the tick run during the wait.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.That(form.ListBox1.Items.Count, Is.GreaterThan(count), "no line in the list");
            return (string)form.ListBox1.Items[count];
        }

        static string Log()
        {
            // FileShare.ReadWrite lets the file open while the form's writer still holds it for
            // writing.
            using (var reader = new StreamReader(new FileStream(Path.Combine(Folder, "networklog.txt"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }

        [Test]
        public void LoadShowsTheIniSettingsAndLanguage()
        {
            Open();
            Assert.That(form.ip1.Text, Is.EqualTo("0.0.0.0"));
            Assert.That(form.Timer1.Interval, Is.EqualTo(5000));
            Assert.That(form.cbeng.Checked && !form.cbtr.Checked);
            Assert.That(form.GroupBox1.Text, Is.EqualTo("Ping Sound"));
            Assert.That(form.CheckBox6.Text, Is.EqualTo("No Sound"));
            Assert.That(form.cbtr.Text, Is.EqualTo("Türkçe"));
        }

        [Test]
        public void KaydetWritesTheSettingsThatANewWindowReads()
        {
            Open();
            form.ip1.Text = "127.0.0.1";
            form.saniye.Text = "7";
            form.txtnetkontrol.Text = "localhost";
            form.CheckBox2.Checked = true;
            form.CheckBox6.Checked = true;
            form.topcheck.Checked = true;
            form.cbtr.Checked = true;
            // The saved file is then read by a fresh window, after the first one has been closed.
            form.btn_kaydet.PerformClick();
            Close();

            Open();
            Assert.That(form.ip1.Text, Is.EqualTo("127.0.0.1"));
            Assert.That(form.Timer1.Interval, Is.EqualTo(7000));
            Assert.That(form.txtnetkontrol.Text, Is.EqualTo("localhost"));
            // Checking CheckBox2 and CheckBox6 must also leave CheckBox1 and CheckBox3 unchecked
            // after the reload.
            Assert.That(form.CheckBox2.Checked && !form.CheckBox1.Checked && form.CheckBox6.Checked && !form.CheckBox3.Checked);
            Assert.That(form.TopMost);
            Assert.That(form.cbtr.Checked && !form.cbeng.Checked);
            Assert.That(form.btnstart.Text, Is.EqualTo("BAŞLAT"));
            var ini = new IniFile(Ini);
            // These entries are read straight from the file and must hold these texts after the
            // save.
            Assert.That(ini.ReadValue("messages", "1"), Is.EqualTo("Reply received"));
            Assert.That(ini.ReadValue("DIL", "3"), Is.EqualTo("Türkçe"));
            Assert.That(ini.ReadValue("ENG", "11"), Is.EqualTo("No Sound"));
        }

        [Test]
        public void LanguageBoxesSwitchTheLabelsAndUncheckEachOther()
        {
            Open();
            form.cbtr.Checked = true;
            Assert.That(form.cbeng.Checked, Is.False);
            Assert.That(new[] { form.btnstop.Text, form.GroupBox3.Text, form.topcheck.Text, form.CheckBox4.Text },
                Is.EqualTo(new[] { "DURDUR", "Kontrol Saniye", "Her Zaman Üstte", "Ses 2" }));
            form.cbeng.Checked = true;
            Assert.That(form.cbtr.Checked, Is.False);
            Assert.That(new[] { form.btnstop.Text, form.GroupBox3.Text, form.topcheck.Text, form.CheckBox4.Text },
                Is.EqualTo(new[] { "STOP", "Check Seconds", "Always Top Most", "Sound 2" }));
        }

        [Test]
        public void EachSoundBoxUnchecksTheOthersOfItsGroupAndChoosesTheFile()
        {
            Open();
            string here = (string)Field("Plocation");
            // For each group the boxes are listed in order, each with the path it must put in the
            // private field; the middle box gives "".
            var groups = new[]
            {
                new { field = "pingses", boxes = new[] { form.CheckBox2, form.CheckBox5, form.CheckBox1 }, files = new[] { here + "sound2.wav", "", here + "sound1.wav" } },
                new { field = "alarmses", boxes = new[] { form.CheckBox4, form.CheckBox6, form.CheckBox3 }, files = new[] { here + "Alarm 2.wav", "", here + "Alarm 1.wav" } },
            };
            foreach (var group in groups)
                for (int i = 0; i < 3; i++)
                {
                    group.boxes[i].Checked = true;
                    // After each check, only the box just checked is still checked in its group.
                    Assert.That(Array.FindAll(group.boxes, box => box.Checked), Is.EqualTo(new[] { group.boxes[i] }));
                    Assert.That(Field(group.field), Is.EqualTo(group.files[i]));
                }
        }

        [Test]
        public void TopcheckSetsTopMost()
        {
            Open();
            form.topcheck.Checked = true;
            Assert.That(form.TopMost, Is.True);
            form.topcheck.Checked = false;
            Assert.That(form.TopMost, Is.False);
        }

        [Test]
        public void StartLogsEachReplyInTheListAndTheLog()
        {
            Start("127.0.0.1", "127.0.0.1");
            string line = NextLine();
            StringAssert.EndsWith("127.0.0.1   Reply received", line);
            // StringAssert.Contains takes the expected part first, so this checks that the list
            // line also appears in the log.
            StringAssert.Contains(line, Log());
        }

        [Test]
        public void NoReplyAddsWhetherTheInternetControlAddressReplied()
        {
            // Names in the reserved .invalid domain never resolve, so this address always gets no
            // reply.
            Start("nohost.invalid", "127.0.0.1");
            StringAssert.EndsWith("nohost.invalid   No reply   Internet connection is up", NextLine());
            // The control address is changed while Timer1 runs, so the next line shows it is read
            // again on each tick.
            form.txtnetkontrol.Text = "nocontrol.invalid";
            string line = NextLine();
            StringAssert.EndsWith("nohost.invalid   No reply   Internet connection is down", line);
            StringAssert.Contains(line, Log());
        }

        [Test]
        public void StartAfterStopGoesOnLogging()
        {
            Start("127.0.0.1", "127.0.0.1");
            NextLine();
            form.btnstop.PerformClick();
            // Stop only disables Timer1; START again must keep writing to the same log.
            Assert.That(form.Timer1.Enabled, Is.False);
            form.btnstart.PerformClick();
            StringAssert.Contains(NextLine(), Log());
        }

        [Test]
        public void SaniyeSetsTheIntervalOnlyForAWholeNumberFromOne()
        {
            Open();
            form.saniye.Text = "3";
            Assert.That(form.Timer1.Interval, Is.EqualTo(3000));
            // Neither "" nor "0" changes the interval, so the 3000 ms set before stays.
            form.saniye.Text = "";
            Assert.That(form.Timer1.Interval, Is.EqualTo(3000));
            form.saniye.Text = "0";
            Assert.That(form.Timer1.Interval, Is.EqualTo(3000));
        }
    }
}
