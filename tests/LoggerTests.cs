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
            string marker = "logged-" + Guid.NewGuid();
            com.commons.logger.log.Info(marker);
            com.commons.logger.log.Debug("below-level-" + marker);
            string text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tests.log"));
            Assert.Contains("INFO", text);
            Assert.Contains(marker, text);
            Assert.DoesNotContain("below-level-" + marker, text);
        }
    }
}
