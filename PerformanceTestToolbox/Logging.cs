/*
 * Writes section banners and timed lines to the given ILogfileWriter. StartSection sets the
 * section name and writes its banner, Start records a timestamp, and WriteSpan writes a label with
 * the milliseconds elapsed since the latest Start. Call Start before WriteSpan, or the span is
 * measured from DateTime's default value.
 */
using System;
using Dorrinex.EnterpriseManager.Foundation.LogManager;

namespace Dorrinex.EnterpriseManager.Plugins.PerformanceTestToolbox
{
    class Logging
    {
        private string _section = "";
        private string _separator = "";
        private ILogfileWriter _logFile;
        private DateTime _start;
        private double _span;

        public Logging(ILogfileWriter logWriter)
        {
            _logFile = logWriter;
        }

        public void StartSection(string section)
        {
            Section = section;
            _logFile.WriteLine(_separator);
        }

        public void Start()
        {
            _start = DateTime.Now;
        }

        public void Write(object content)
        {
            _logFile.WriteLine(content.ToString());
        }

        public void WriteSpan(object content)
        {
            // The span runs from the last Start call, so several WriteSpan calls after one Start
            // give growing times.
            _span = DateTime.Now.Subtract(_start).TotalMilliseconds;
            _logFile.WriteLine(content + ": " + _span.ToString());
        }

        public string CurrentLog { get; set; }

        public void Close()
        {
        }

        public string Section
        {
            get { return _section; }
            set
            {
                _section = value;
                _separator = "******************************************************* " + _section + " *******************************************************";
                // Trimming half the name's length from each end keeps the banner width nearly
                // constant: a 4-character name removes 2 stars per side. A null name throws here.
                int halflength = value.Length / 2;
                _separator = _separator.Remove(0, halflength);
                _separator = _separator.Remove(_separator.Length - halflength, halflength);
            }
        }
    }
}
