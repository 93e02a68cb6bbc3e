/*
 * Sends the single command-line argument as a panel name, along with a fixed owner name, as a form
 * to a remote install endpoint, then prints the reply text.
 */
using System;
using System.Text;
using System.Net;
using System.Collections.Specialized;


namespace Dradavik
{
    class DradaVik
    {
        static void Main(string[] args)
        {
            // Exactly one argument is accepted. With none or several, the program prints -2 and
            // exits without sending anything.
            if (args  == null || args.Length == 0 || args.Length > 1)
            {
                System.Console.WriteLine(-2);
                return;                       
            }
            
            using (WebClient request = new WebClient())
            {

                NameValueCollection parameters = new NameValueCollection();
                parameters["panel_name"] = args[0];
                parameters["zc_ownername"] = "sample_owner";

                // The base URL comes from an environment variable, or the default host when that
                // variable is unset. UploadValues sends a form-encoded POST and throws a
                // WebException on an error status.
                byte[] responseArray = request.UploadValues((Environment.GetEnvironmentVariable("ZOHO_CREATOR_URL") ?? "https://creator.zoho.com") + "/api/xml/opmanager/install/add/apikey=YOUR_API_KEY", parameters);
                // Decodes as UTF-8, not the machine's ANSI code page, so non-ASCII reply text does not come out
                // garbled.
                string result = System.Text.Encoding.UTF8.GetString(responseArray);

                System.Console.WriteLine(result);
            }                     
        }
    }
}
