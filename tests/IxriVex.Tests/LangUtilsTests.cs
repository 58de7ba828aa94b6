/*
 * Checks how LangUtils picks the interface language from lng.dat beside the test binaries and
 * loads that language's table from the lang folder. Each test sets up the files it needs, and
 * Dispose deletes both after every test.
 */
using System;
using System.IO;
using System.Text;
using LocalizeUtils;
using Xunit;

namespace IxriVex.Tests
{
    public class LangUtilsTests : IDisposable
    {
        private readonly string lngFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lng.dat");
        private readonly string langDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lang");

        public void Dispose()
        {
            File.Delete(lngFile);
            if (Directory.Exists(langDir)) Directory.Delete(langDir, true);
        }

        [Fact]
        public void DefaultIsSimplifiedChineseWithNoTable()
        {
            File.Delete(lngFile);
            Assert.Equal("zh-cn", LangUtils.GetCurrentLng());
            Assert.Null(LangUtils.GetDict());
            Assert.Contains("zh-cn", LangUtils.GetLngList().Keys);
        }

        [Fact]
        public void LanguageFileSelectsItsTable()
        {
            Directory.CreateDirectory(langDir);
            // A language file's first line is the display name that GetLngList shows. Each later
            // line maps a source text to its translation, split on a tab.
            File.WriteAllText(Path.Combine(langDir, "en-us.txt"), "English\n请选择交易所\tPlease choose an exchange\n", Encoding.UTF8);
            File.WriteAllText(lngFile, "EN-US");
            Assert.Equal("en-us", LangUtils.GetCurrentLng());
            Assert.Equal("English", LangUtils.GetLngList()["en-us"]);
            Assert.Equal("Please choose an exchange", LangUtils.GetDict()["请选择交易所"]);
        }
    }
}
