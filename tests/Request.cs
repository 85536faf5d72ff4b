using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Web;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BibliotekaWeb.Tests
{
    /// <summary>
    /// The caller's part: each test runs in a web request of its own, as a portal page would, and
    /// the request's context is disposed when the test ends.
    /// </summary>
    public abstract class Request : IDisposable
    {
        protected Request()
        {
            // Mono puts System.Web's configuration system in place when the first HttpContext is
            // made outside ASP.NET; the test host's own configuration is set back right after.
            FieldInfo configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            object saved = configSystem.GetValue(null);
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
            configSystem.SetValue(null, saved);
        }

        public void Dispose()
        {
            var context = HttpContext.Current.Items["context"] as IDisposable;
            if (context != null)
                context.Dispose();
            HttpContext.Current = null;
        }

        /// <summary>A name no earlier run has stored.</summary>
        protected static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}
