/*
 * Starts the application: it identifies the machine, reconciles and validates the registry
 * licence, and then runs either the registration form or the main form.
 */
using System;
using System.Windows.Forms;

namespace Whois_Extractor_v2._8
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            // The order matters: CustomerID feeds both later calls, and Check_Registry creates the
            // keys that RegistrationValidation requires.
            CommonClass.CustomerID = CommonClass.GetCustomerID();
            CommonClass.Check_Registry();
            CommonClass.IsRegistered = CommonClass.RegistrationValidation();

            if (CommonClass.IsRegistered == false)
            {
                Application.Run(new RegisForm1());
            }
            else
            {
                Application.Run(new Form1());
            }
        }
    }
}
