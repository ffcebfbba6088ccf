// Stand-in for Microsoft's WSE 2.0, which no registry serves: only what Web2 calls.
using System;
using System.Collections.Generic;

namespace Microsoft.Web.Services2
{
    public class SoapInputFilterCollection : List<object>
    {
        public void Remove(Type type)
        {
            RemoveAll(filter => filter.GetType() == type);
        }
    }

    public class SoapOutputFilterCollection : List<object>
    {
        public void Remove(Type type)
        {
            RemoveAll(filter => filter.GetType() == type);
        }
    }
}

namespace Microsoft.Web.Services2.Configuration
{
    public static class WebServicesConfiguration
    {
        public static class FilterConfiguration
        {
            public static SoapInputFilterCollection InputFilters = new SoapInputFilterCollection { new Policy.PolicyVerificationInputFilter(), new Referral.ReferralInputFilter(), new Security.SecurityInputFilter() };
            public static SoapOutputFilterCollection OutputFilters = new SoapOutputFilterCollection { new Policy.PolicyEnforcementOutputFilter(), new Referral.ReferralOutputFilter(), new Security.SecurityOutputFilter() };
        }
    }
}

namespace Microsoft.Web.Services2.Policy
{
    /// <summary>
    /// These filter classes are empty here, unlike WSE, where they process SOAP messages.
    /// </summary>
    public class PolicyVerificationInputFilter { }
    public class PolicyEnforcementOutputFilter { }
}

namespace Microsoft.Web.Services2.Referral
{
    public class ReferralInputFilter { }
    public class ReferralOutputFilter { }
}

namespace Microsoft.Web.Services2.Security
{
    public class SecurityInputFilter { }
    public class SecurityOutputFilter { }
}
