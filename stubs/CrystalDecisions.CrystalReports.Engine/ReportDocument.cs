// Stand-in for Crystal Reports by SAP, which no package registry here serves: only what this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>
    /// A report: keeps the file, data, parameters and print settings given to it. The report
    /// engine that lays a report out is not here, so exporting and printing throw.
    /// </summary>
    public class ReportDocument : Component
    {
        private const string NoEngine = "The Crystal Reports engine is not available on this machine.";
        private readonly Dictionary<string, object> parameterValues = new Dictionary<string, object>();
        private readonly List<ReportDocument> subreports = new List<ReportDocument>();
        private string fileName;
        private IEnumerable dataSource;

        public ReportDocument()
        {
            PrintOptions = new PrintOptions();
            ReportDefinition = new ReportDefinition();
            Subreports = new Subreports(subreports);
        }

        /// <summary>Name of the report (for a subreport, its name in the main report).</summary>
        public string Name { get; set; }

        public PrintOptions PrintOptions { get; private set; }

        public ReportDefinition ReportDefinition { get; private set; }

        /// <summary>The reports embedded in this one; none are read from a file here.</summary>
        public Subreports Subreports { get; private set; }

        public void Load(string filename)
        {
            if (!File.Exists(filename)) throw new FileNotFoundException("Report file not found.", filename);
            fileName = filename;
        }

        public void SetDataSource(IEnumerable enumerable)
        {
            dataSource = enumerable;
        }

        public void SetParameterValue(string name, object val)
        {
            parameterValues[name] = val;
        }

        public void Export(ExportOptions options)
        {
            throw new NotSupportedException(NoEngine);
        }

        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            throw new NotSupportedException(NoEngine);
        }
    }

    /// <summary>A report compiled into an assembly as a resource.</summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }
    }

    /// <summary>The subreports of a report, by position.</summary>
    public class Subreports
    {
        private readonly IList<ReportDocument> items;
        internal Subreports(IList<ReportDocument> items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public ReportDocument this[int index] { get { return items[index]; } }
    }

    /// <summary>Printer settings of a report.</summary>
    public class PrintOptions
    {
        public PaperSource PaperSource { get; set; }
        public string PrinterName { get; set; }
    }

    /// <summary>The layout of a report.</summary>
    public class ReportDefinition
    {
        public ReportDefinition() { Sections = new Sections(); }
        public Sections Sections { get; private set; }
    }

    /// <summary>The sections of a report layout, by position.</summary>
    public class Sections
    {
        private readonly List<Section> items = new List<Section>();
        public int Count { get { return items.Count; } }
        public Section this[int index] { get { return items[index]; } }
    }

    /// <summary>One band of a report layout.</summary>
    public class Section
    {
    }
}
