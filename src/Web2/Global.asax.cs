/*
 * Sets up process-wide state when the web application starts. It removes the WSE policy, referral
 * and security filters from the SOAP input and output pipelines, turns off the HTTP Expect:
 * 100-continue handshake, and sets the static logging path and level from app settings and
 * SystemConfiguration. The other application and session handlers are empty. A separate factory
 * class builds the application object through its parameterless constructor.
 */
using System; 
using System.Web; 
using System.Web.SessionState;
using System.Net;
using System.Configuration;
using Node.Core;
using Node.Core.Biz.Objects;
using Node.Core.Logging;
using Microsoft.Web.Services2;


namespace ASP
{
    [System.Runtime.CompilerServices.CompilerGlobalScope]
    public class global_asax : System.Web.HttpApplication
    {
        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return (System.Web.Profile.DefaultProfile)this.Context.Profile;
            }
        }

        private void Application_Start(object sender, EventArgs e)
        {
            // Remove default WSE input filters
            SoapInputFilterCollection inputFilters = Microsoft.Web.Services2.Configuration.WebServicesConfiguration.FilterConfiguration.InputFilters;
            // Filters are removed by type from the static WSE filter configuration, so the change
            // applies to SOAP messages processed after startup, not just to this instance.
            inputFilters.Remove(typeof(Microsoft.Web.Services2.Policy.PolicyVerificationInputFilter));
            inputFilters.Remove(typeof(Microsoft.Web.Services2.Referral.ReferralInputFilter));
            inputFilters.Remove(typeof(Microsoft.Web.Services2.Security.SecurityInputFilter));

            // Remove default WSE output filters
            SoapOutputFilterCollection outputFilters = Microsoft.Web.Services2.Configuration.WebServicesConfiguration.FilterConfiguration.OutputFilters;
            outputFilters.Remove(typeof(Microsoft.Web.Services2.Policy.PolicyEnforcementOutputFilter));
            outputFilters.Remove(typeof(Microsoft.Web.Services2.Referral.ReferralOutputFilter));
            outputFilters.Remove(typeof(Microsoft.Web.Services2.Security.SecurityOutputFilter));

            // Turn off Expect100Continue
            ServicePointManager.Expect100Continue = false;

            // Set log file path and logging level
            try
            {
                SystemConfiguration systemCfg = new SystemConfiguration();
                // The path is assigned before the level lookup, so a failure in GetLoggingLevel
                // can still be logged to the configured path; if the SystemConfiguration
                // constructor throws, the path is still unset.
                Phrase.LoggerPath = ConfigurationManager.AppSettings["LOG_PATH"];
                Phrase.LoggerLevel = systemCfg.GetLoggingLevel("Client");
            }
            catch (Exception ex)
            {
                // The exception is logged with level 5 and is not rethrown, so startup carries on
                // with whatever logging settings were already assigned.
                Logger logger = new Logger(Phrase.LoggerPath, 5);
                logger.Log(ex);
            }
        }

        private void Application_End(object sender, EventArgs e)
        {
        }

        private void Application_Error(object sender, EventArgs e)
        {
        }

        private void Session_Start(object sender, EventArgs e)
        {
        }

        private void Session_End(object sender, EventArgs e)
        {
        }

        #region Generated code
        [System.Diagnostics.DebuggerNonUserCode()]
        public global_asax()
        {
            // The flag is static, so only the first instance created in the app domain sets it.
            if ((__initialized == false))
            {
                __initialized = true;
            }
        }
        #endregion

        #region Fields
        private static bool __initialized;
        #endregion
    }
}

namespace __ASP
{
    internal class FastObjectFactory_app_global_asax
    {
        private FastObjectFactory_app_global_asax()
        {
        }

        /// <summary>
        /// Builds the application object with the parameterless constructor, which runs the static
        /// flag check above.
        /// </summary>
        private static object Create_ASP_global_asax()
        {
            return new ASP.global_asax();
        }
    }
}
