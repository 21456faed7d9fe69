// Stand-in for the maker's licence client library (C_UsLib). Its licence server can't be had
// here, so this client always answers "not licensed": the program runs in TrialExpired.
using System;
using System.Windows.Forms;

namespace C_UsLib
{
    public class C_AppInfo
    {
        /// <summary>
        /// What the licence server says about this installation.
        /// </summary>
        public class TStatValue
        {
            public bool Valid;
            public string Code;
            public string ApplicationName;
            public string ApplicationDetails;
            public string PurchaseUrl;
        }
    }

    /// <summary>
    /// Licence client: once the owner's window is up it hands it the server's (refused) answer.
    /// </summary>
    public class C_UsLibClientPublic
    {
        public C_UsLibClientPublic(PhotoResizer.FormMain owner, string productCodes, string orderUrl)
        {
            C_AppInfo.TStatValue statValue = new C_AppInfo.TStatValue();
            statValue.Valid = false;
            statValue.ApplicationName = Application.ProductName;
            statValue.PurchaseUrl = orderUrl;
            owner.BeginInvoke(new Action<C_AppInfo.TStatValue>(owner.Lup), statValue);
        }
    }
}
