/*
 * Schedules a daily task that starts this process's executable again, keyed by a name.
 * SetCurrentDateTime must be called for a name before SetXmlReminderByAttribute. The first records
 * the start time. The second builds Task Scheduler XML from that time and the current executable's
 * path, writes it to a temp file and registers it through TaskService.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml.Linq;

namespace taltaVel.Utilities
{
    /// <summary>
    /// Sets up a daily scheduled task that starts the running program again.
    /// </summary>
    public class Reminder
    {
        private static readonly XNamespace taskNamespace = "http://schemas.microsoft.com/windows/2004/02/mit/task";

        /// <summary>
        /// Start times by task name; a repeated call for the same name overwrites the earlier time,
        /// and reading a name never set throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<string, DateTime> startTimes = new Dictionary<string, DateTime>();

        public void SetCurrentDateTime(string name)
        {
            startTimes[name] = DateTime.Now;
        }

        public void SetXmlReminderByAttribute(string name)
        {
            // The calendar trigger starts at the recorded time in sortable "s" format and repeats
            // every single day.
            var task = new XElement(taskNamespace + "Task", new XAttribute("version", "1.2"),
                                    new XElement(taskNamespace + "Triggers",
                                                 new XElement(taskNamespace + "CalendarTrigger",
                                                              new XElement(taskNamespace + "StartBoundary", startTimes[name].ToString("s")),
                                                              new XElement(taskNamespace + "ScheduleByDay",
                                                                           new XElement(taskNamespace + "DaysInterval", 1)))),
                                    new XElement(taskNamespace + "Actions",
                                                 new XElement(taskNamespace + "Exec",
                                                              new XElement(taskNamespace + "Command", Process.GetCurrentProcess().MainModule.FileName))));

            // The XML is written to the temp folder as UTF-16 and passed to schtasks by path; this
            // code does not delete the file, and the tests read it back.
            var xmlFile = Path.Combine(Path.GetTempPath(), name + ".xml");
            File.WriteAllText(xmlFile, task.ToString(), Encoding.Unicode);
            TaskService.CreateTask(name, xmlFile);
        }
    }
}
