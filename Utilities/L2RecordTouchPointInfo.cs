/*
 * Appends one tab-separated line (a timestamp, the touch point, a frame name and a gadget name) to
 * a log file in local application data. The selection-changed handler works out the frame and
 * gadget from the list control and the user control around it, then writes one line for each newly
 * selected XmlNode.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;

namespace taltaVel.CeeWriter
{
    /// <summary>
    /// Records the touch points that a user taps, a line each, in the local application data folder.
    /// </summary>
    public static class L2RecordTouchPointInfo
    {
        public static void RecordTouchPointInfo(string touchPoint, string frame, string gadget)
        {
            var logFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TouchPointInfo.log");
            File.AppendAllText(logFile, string.Join("\t", DateTime.Now.ToString("s"), touchPoint, frame, gadget) + Environment.NewLine);
        }

        public static void OnSelectionChanged(object sender, RoutedEventArgs e)
        {
            var list = (FrameworkElement) sender;
            var args = (SelectionChangedEventArgs) e;

            var owner = list.Parent as FrameworkElement;
            // Walks up the logical Parent chain to the nearest UserControl; with none, the gadget
            // column is left empty.
            while (owner != null && !(owner is UserControl))
            {
                owner = owner.Parent as FrameworkElement;
            }
            var gadget = owner == null ? string.Empty : owner.GetType().Namespace;

            // Selected items that are not XmlNode objects are skipped and add no line.
            foreach (var node in args.AddedItems.OfType<XmlNode>())
            {
                RecordTouchPointInfo(node.InnerText, list.Name, gadget);
            }
        }
    }
}
