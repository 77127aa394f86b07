using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class LoggerTests
    {
        [Fact]
        public void MessageAtConfiguredLevelReachesConfiguredFile()
        {
            // The logger configures itself once per AppDomain, from the config of the assembly that
            // first touches it: a fresh domain makes this test assembly that caller.
            string marker = "logged-" + Guid.NewGuid();
            AppDomain domain = AppDomain.CreateDomain("logger", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.SetData("marker", marker);
                domain.DoCallBack(LogMarker);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
            string text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tests.log"));
            Assert.Contains("INFO Tests " + marker, text);
            Assert.DoesNotContain("below-level-" + marker, text);
        }

        private static void LogMarker()
        {
            string marker = (string)AppDomain.CurrentDomain.GetData("marker");
            com.commons.logger.log.Info(marker);
            com.commons.logger.log.Debug("below-level-" + marker);
        }
    }
}
