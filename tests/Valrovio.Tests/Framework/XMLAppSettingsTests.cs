/*
 * Checks that XMLAppSettings writes each saved value to its file at once, so a second instance on
 * the same folder and file name reads the latest values back.
 */
using System;
using System.IO;
using Valrovio.Framework.Configuration;
using Xunit;

namespace Valrovio.Tests.Framework
{
    public class XMLAppSettingsTests
    {
        [Fact]
        public void SavedSettingsAreReadBackFromANewFile()
        {
            // A GUID folder under the temp path with a named folder inside, which need not exist
            // beforehand; the finally block deletes the GUID folder and everything in it.
            string directory = Path.Combine(Path.GetTempPath(), "fw2b-" + Guid.NewGuid().ToString("N"), "ScheduFlow16");
            try
            {
                XMLAppSettings settings = new XMLAppSettings(directory, "ScheduFlow16.config");
                // A missing key returns the default given.
                Assert.Equal("30 minutes", settings.GetSetting("comboTimeScale", "30 minutes"));

                settings.SaveSetting("comboTimeScale", "15 Minutes");
                // Quotes, ampersands and angle brackets must survive the file, and a second save
                // of a key replaces its earlier value.
                settings.SaveSetting("txSubject", "Check-up <\"&\">");
                settings.SaveSetting("comboTimeScale", "1 Hour");

                XMLAppSettings reread = new XMLAppSettings(directory, "ScheduFlow16.config");
                Assert.Equal("1 Hour", reread.GetSetting("comboTimeScale", "30 minutes"));
                Assert.Equal("Check-up <\"&\">", reread.GetSetting("txSubject", ""));
                Assert.Null(reread.GetSetting("spinWeekCount", null));
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(directory), true);
            }
        }
    }
}
