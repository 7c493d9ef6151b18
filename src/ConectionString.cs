/*
 * Builds the Jet OLE DB connection string for an Access database file under the user's
 * application-data folder, and reports the operating system's major version.
 */
using System;
using System.IO;
namespace TaldeVio
{
    class ConectionString
    {
         public  string ConnString()
        {
            string str = "";
            str = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Locale Identifier=1033;" + "Data Source=" + Path.GetFullPath(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)) + "\\PO Management\\POOrgData.mdb;" + "Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
            return str;
        }
         public string OSType()
         {
             OperatingSystem os = Environment.OSVersion;
             string str = os.Version.ToString();
             // Keeps only the text before the first dot.
             string[] x = str.Split('.');
             str = x[0].ToString();
             return str;
         }
    }
}
