/*
 * These tests run the web application's Application_Start through reflection and check the static
 * state it leaves: both WSE filter collections empty, Expect100Continue off, and the logger path
 * and level in Phrase. The second test runs startup in a new AppDomain whose config gives
 * CLIENT_LOGGING_LEVEL the non-numeric value "high", and it expects a FormatException in the log
 * file that this config names.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using Microsoft.Web.Services2.Configuration;
using Node.Core;
using Xunit;

namespace Web2.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartRemovesFiltersAndSetsLogging()
        {
            Start();
            Assert.Empty(WebServicesConfiguration.FilterConfiguration.InputFilters);
            Assert.Empty(WebServicesConfiguration.FilterConfiguration.OutputFilters);
            Assert.False(ServicePointManager.Expect100Continue);
            Assert.Equal("Client.log", Phrase.LoggerPath);
            Assert.Equal(3, Phrase.LoggerLevel);
        }

        [Fact]
        public void StartLogsBadLoggingLevel()
        {
            string log = Path.GetTempFileName();
            File.WriteAllText(log + ".config", "<configuration><appSettings><add key='LOG_PATH' value='" + log + "'/><add key='CLIENT_LOGGING_LEVEL' value='high'/></appSettings></configuration>");
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = log + ".config" };
            // The new domain reads that config file and has its own statics, so this domain's
            // settings stay unchanged.
            AppDomain.CreateDomain("bad", null, setup).DoCallBack(Start);
            Assert.Contains("System.FormatException", File.ReadAllText(log));
        }

        private static void Start()
        {
            // Application_Start is a non-public instance method, which is why these binding flags
            // are needed.
            typeof(ASP.global_asax).GetMethod("Application_Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new ASP.global_asax(), new object[] { null, EventArgs.Empty });
        }
    }
}
