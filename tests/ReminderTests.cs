/*
 * Registers a real scheduled task through Reminder, checks that it exists and that its start
 * boundary falls between the moment before and now, then deletes it and checks it is gone.
 */
using System;
using System.IO;
using System.Xml.Linq;
using taltaVel.Utilities;
using Xunit;

namespace Tests
{
    public class ReminderTests
    {
        [Fact]
        public void ReminderSetsUpTheTaskThatDeleteTaskRemoves()
        {
            var name = "AccessoriesTest" + Guid.NewGuid().ToString("N");
            // A one-second margin covers the "s" format dropping fractions: a time recorded at
            // 10:00:00.700 is written as 10:00:00, which is earlier than a "before" taken at
            // 10:00:00.500.
            var before = DateTime.Now.AddSeconds(-1);
            var reminder = new Reminder();
            reminder.SetCurrentDateTime(name);
            reminder.SetXmlReminderByAttribute(name);

            Assert.True(TaskService.IsTaskExist(name));
            var task = XDocument.Load(Path.Combine(Path.GetTempPath(), name + ".xml"));
            XNamespace ns = "http://schemas.microsoft.com/windows/2004/02/mit/task";
            var start = DateTime.Parse(task.Root.Element(ns + "Triggers").Element(ns + "CalendarTrigger").Element(ns + "StartBoundary").Value);
            Assert.InRange(start, before, DateTime.Now);

            TaskService.DeleteTask(name);
            Assert.False(TaskService.IsTaskExist(name));
        }

        [Fact]
        public void ANameNeverSetIsNotFound()
        {
            // A fresh GUID name should match no existing task.
            Assert.False(TaskService.IsTaskExist("AccessoriesTest" + Guid.NewGuid().ToString("N")));
        }
    }
}
