using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;

namespace CodeTecUpdate
{
    /// <summary>What the updater needs to know of the program (FrmMain gives it).</summary>
    public interface ICodeTecUpdater
    {
        Icon ApplicationIcon { get; }
        string ApplicationId { get; }
        string ApplicationName { get; }
        Version ApplicationVersion { get; }
        Form Context { get; }
        Uri UpdateXmlLocation { get; }
    }

    /// <summary>
    /// Checks the update XML for a newer version of the program. The XML holds one "update"
    /// element per program, its appId attribute naming it (ApplicationId):
    /// <code>
    /// &lt;updates&gt;
    ///   &lt;update appId="DalnoTec"&gt;
    ///     &lt;version&gt;1.2.0.0&lt;/version&gt;
    ///     &lt;url&gt;http://.../Setup.msi&lt;/url&gt;
    ///     &lt;description&gt;What is new&lt;/description&gt;
    ///   &lt;/update&gt;
    /// &lt;/updates&gt;
    /// </code>
    /// </summary>
    public class CodeTecUpdater
    {
        private readonly ICodeTecUpdater _app;

        public CodeTecUpdater(ICodeTecUpdater app)
        {
            _app = app;
        }

        /// <summary>
        /// Reads the update XML and tells the user whether a newer version exists, offering to
        /// open its download; or that the update information could not be reached.
        /// </summary>
        public void DoUpdate()
        {
            XElement update;
            try
            {
                update = GetNewerUpdate();
            }
            catch (Exception ex) when (ex is WebException || ex is System.Xml.XmlException || ex is FormatException ||
                                       ex is ArgumentException || ex is System.IO.IOException)
            {
                MessageBox.Show(_app.Context, "The update information could not be reached:" + Environment.NewLine + ex.Message,
                    _app.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (update == null)
            {
                MessageBox.Show(_app.Context, $"{_app.ApplicationName} {_app.ApplicationVersion} is the latest version.",
                    _app.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var url = (string)update.Element("url");
            var text = $"Version {(string)update.Element("version")} of {_app.ApplicationName} is available (you have {_app.ApplicationVersion})." +
                       Environment.NewLine + (string)update.Element("description");
            if (string.IsNullOrEmpty(url))
            {
                MessageBox.Show(_app.Context, text, _app.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show(_app.Context, text + Environment.NewLine + Environment.NewLine + "Download it now?", _app.ApplicationName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                Process.Start(url);
        }

        /// <summary>
        /// The program's "update" element of the XML when its version is newer than
        /// ApplicationVersion, else null. Throws when the XML cannot be read.
        /// </summary>
        internal XElement GetNewerUpdate()
        {
            var request = WebRequest.Create(_app.UpdateXmlLocation);
            request.Timeout = 15000;
            XDocument xml;
            using (var response = request.GetResponse())
            using (var stream = response.GetResponseStream())
                xml = XDocument.Load(stream);

            var update = xml.Descendants("update").FirstOrDefault(u => (string)u.Attribute("appId") == _app.ApplicationId);
            if (update == null) return null;
            return Version.Parse(((string)update.Element("version") ?? "").Trim()) > _app.ApplicationVersion ? update : null;
        }
    }
}
