using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Web;
using BibliotekaWeb.DAL;
using BibliotekaWeb.ObjectModel;

namespace BibliotekaWeb.Example
{
    /// <summary>
    /// Plays the part of a portal page: gives the data-access layer a request context, adds the
    /// cantons named on the command line and lists every canton.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Mono puts System.Web's configuration system in place when the first HttpContext is
            // made outside ASP.NET; the program's own configuration is set back right after.
            FieldInfo configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            object saved = configSystem.GetValue(null);
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
            configSystem.SetValue(null, saved);

            foreach (string name in args)
                CantonData.Insert(new KANTONI { NAZIV = name });
            foreach (spCantonsGetAll_Result canton in CantonData.GetAll())
                Console.WriteLine(canton.ID_KANTONA + "\t" + canton.NAZIV);
        }
    }
}
