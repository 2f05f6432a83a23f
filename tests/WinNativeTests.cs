/*
 * Checks the private-profile read and write calls in WinNative against small temporary files. It
 * covers the lookup and rewrite rules that ThSettings rests on.
 */
using System.IO;
using System.Text;
using Xunit;
using ZalbeTra.CrBasic;

namespace TunerHelper.Tests
{
    // The private-profile rules that ThSettings rests on.
    public class WinNativeTests
    {
        /// <summary>
        /// Reads one key from the Tuner Helper Settings section into a 64-character buffer, passing
        /// 63 as its size. It returns the count the call gives back and hands out the text.
        /// </summary>
        private static int Get(string file, string key, string def, out string value)
        {
            StringBuilder sb = new StringBuilder(64);
            int n = WinNative.GetPrivateProfileString("Tuner Helper Settings", key, def, sb, 63, file);
            value = sb.ToString();
            return n;
        }

        [Fact]
        public void ReadsValuesDefaultsAndEmptyValues()
        {
            string file = Path.GetTempFileName();
            // Section and key names match regardless of case, and spaces around = are dropped, so
            // Baud Rate gives 19200, length 5. An empty value counts as found and gives 0, not the
            // default, while a missing key or missing file gives the default and its length.
            File.WriteAllText(file, "[Other]\nIP Port=1\n[tuner helper settings]\nip port=\nBaud Rate = 19200\n");
            string value;
            Assert.Equal(5, Get(file, "Baud Rate", "9600", out value));
            Assert.Equal("19200", value);
            Assert.Equal(0, Get(file, "IP Port", "0", out value));
            Assert.Equal(4, Get(file, "COM Port", "com1", out value));
            Assert.Equal("com1", value);
            Assert.Equal(5, Get(file + ".missing", "Debugging", "false", out value));
            File.Delete(file);
        }

        [Fact]
        public void WritingReplacesAKeyOrAddsTheKeyOrSection()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "[Tuner Helper Settings]\nCommunication=RS232\n\n[Other]\nX=1\n");
            // Writing an existing key replaces its line in place, with the name written as passed.
            // A new key goes after the section's last entry, before the blank line, and a new
            // section is appended at the end.
            Assert.True(WinNative.WritePrivateProfileString("Tuner Helper Settings", "communication", "IP", file));
            Assert.True(WinNative.WritePrivateProfileString("Tuner Helper Settings", "IP Port", "4001", file));
            Assert.True(WinNative.WritePrivateProfileString("New", "Y", "2", file));
            Assert.Equal(new string[] { "[Tuner Helper Settings]", "communication=IP", "IP Port=4001", "",
                "[Other]", "X=1", "[New]", "Y=2" }, File.ReadAllLines(file));
            File.Delete(file);
        }
    }
}
