/*
 * Tests IniFile on its own file in the temp folder, named after the running test. The file is
 * deleted before and after each test, so every test starts with no file.
 */
using System.IO;
using NUnit.Framework;
using Setting;

namespace Ping_Monitor.Tests
{
    public class IniFileTests
    {
        string path;

        [SetUp]
        public void NewPath() { path = Path.Combine(Path.GetTempPath(), TestContext.CurrentContext.Test.Name + ".ini"); File.Delete(path); }

        [TearDown]
        public void DeleteFile() { File.Delete(path); }

        [Test]
        public void MissingFileSectionOrKeyReadsEmpty()
        {
            var ini = new IniFile(path);
            Assert.That(ini.ReadValue("DIL", "1"), Is.EqualTo(""));
            // The file is written with "\n" endings, which ReadAllLines splits the same way as
            // "\r\n".
            File.WriteAllText(path, "[DIL]\n1=True\n[TR]\n1=BAŞLAT\n");
            Assert.That(ini.ReadValue("DIL", "2"), Is.EqualTo(""));
            Assert.That(ini.ReadValue("ENG", "1"), Is.EqualTo(""));
            Assert.That(ini.ReadValue("TR", "1"), Is.EqualTo("BAŞLAT"));
        }

        [Test]
        public void WriteValueReplacesOrAddsAndKeepsEveryOtherLine()
        {
            var ini = new IniFile(path);
            // On a missing file, a write creates the section header and the entry.
            ini.WriteValue("DIL", "1", "False");
            Assert.That(File.ReadAllLines(path), Is.EqualTo(new[] { "[DIL]", "1=False" }));

            File.WriteAllText(path, "; ayarlar\n[DIL]\n1=False\n3=Türkçe\n\n[messages]\n1=Reply received\n");
            // Traced through Find, DIL's end stops after 3=Türkçe. So 2=False goes before the
            // blank line, and NETKONTROL, which is missing, is appended at the end.
            ini.WriteValue("DIL", "1", "True");
            ini.WriteValue("DIL", "2", "False");
            ini.WriteValue("NETKONTROL", "1", "127.0.0.1");
            Assert.That(File.ReadAllLines(path), Is.EqualTo(new[]
            {
                "; ayarlar", "[DIL]", "1=True", "3=Türkçe", "2=False", "", "[messages]", "1=Reply received", "[NETKONTROL]", "1=127.0.0.1"
            }));
            Assert.That(ini.ReadValue("DIL", "3"), Is.EqualTo("Türkçe"));
        }
    }
}
