// Stand-in for FastReport .NET (the WinForms report engine, not served on NuGet). It does not lay
// out or print reports: it loads a plain .frx XML file for its pages and named objects, keeps the
// data sources and parameter values the program registers, and Show() opens a preview window that
// lists them (the visible pages' texts with [Parameter] and [Source.Field] filled in, and one grid
// per data source the visible pages name). Design() opens the .frx XML in an editor that saves it.
//
// .frx layout read here:
//   <Report>
//     <ReportPage Name="PageEn" Visible="true">
//       <TextObject Name="txtTitle" Text="From [FrmDate] to [ToDate]" />
//       <DataBand Name="Data1" DataSource="MySaccounts" />
//     </ReportPage>
//   </Report>
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace FastReport
{
    /// <summary>A named object of a report.</summary>
    public class Base
    {
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class TextObject : Base
    {
        public string Text { get; set; }
    }

    /// <summary>Lists the rows of a registered data source.</summary>
    public class DataBand : Base
    {
        public string DataSource { get; set; }
    }

    public class ReportPage : Base
    {
        public List<Base> Objects { get; } = new List<Base>();
    }

    public class Report : IDisposable
    {
        internal readonly Dictionary<string, IEnumerable> Data = new Dictionary<string, IEnumerable>();
        internal readonly Dictionary<string, object> Parameters = new Dictionary<string, object>();

        /// <summary>Kept for the callers; the stand-in never stores the layout in resources.</summary>
        public bool StoreInResources { get; set; }
        internal string FileName { get; private set; }
        public List<ReportPage> Pages { get; } = new List<ReportPage>();

        public void Load(string fileName)
        {
            // The program builds these paths with '\'.
            if (!File.Exists(fileName) && Path.DirectorySeparatorChar == '/') fileName = fileName.Replace('\\', '/');
            var root = XDocument.Load(fileName).Root;
            FileName = fileName;
            Pages.Clear();
            foreach (var p in root.Elements("ReportPage"))
            {
                var page = new ReportPage { Name = (string)p.Attribute("Name"), Visible = (bool?)p.Attribute("Visible") ?? true };
                foreach (var o in p.Elements())
                {
                    Base obj = o.Name == "TextObject" ? new TextObject { Text = (string)o.Attribute("Text") }
                        : o.Name == "DataBand" ? new DataBand { DataSource = (string)o.Attribute("DataSource") }
                        : new Base();
                    obj.Name = (string)o.Attribute("Name");
                    obj.Visible = (bool?)o.Attribute("Visible") ?? true;
                    page.Objects.Add(obj);
                }
                Pages.Add(page);
            }
        }

        public void RegisterData(IEnumerable data, string name) => Data[name] = data;

        public void SetParameterValue(string complexName, object value) => Parameters[complexName] = value;

        /// <summary>The page or object of that name, or null.</summary>
        public Base FindObject(string name) =>
            Pages.Cast<Base>().Concat(Pages.SelectMany(p => p.Objects)).FirstOrDefault(o => o.Name == name);

        /// <summary>Opens the preview window and waits until it is closed.</summary>
        public void Show()
        {
            using (var form = new PreviewForm(this)) form.ShowDialog();
        }

        /// <summary>Opens the .frx file in an XML editor; saving writes the file and reloads it.</summary>
        public void Design()
        {
            using (var form = new DesignForm(this)) form.ShowDialog();
        }

        /// <summary>
        /// A text with [Parameter] and [Source.Field] (first row of a registered source) filled in;
        /// dates are written without their time.
        /// </summary>
        internal string Fill(string text) => Regex.Replace(text ?? "", @"\[([\w]+)(?:\.([\w]+))?\]", m =>
        {
            object value = null;
            if (!m.Groups[2].Success) Parameters.TryGetValue(m.Groups[1].Value, out value);
            else if (Data.TryGetValue(m.Groups[1].Value, out var rows))
            {
                var first = rows.Cast<object>().FirstOrDefault();
                value = first?.GetType().GetProperty(m.Groups[2].Value)?.GetValue(first);
            }
            return value is DateTime d ? d.ToShortDateString() : value?.ToString() ?? "";
        });

        public void Dispose()
        {
            Data.Clear();
        }
    }
}
