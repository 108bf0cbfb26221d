// Stands in for the host shell that loads the Accessories gadget: it does the host's part, hands
// the gadget its item and itself as owner, and shows it in a window.
using System;
using System.Windows;
using Accessories;
using taltaVel.Interfaces;
using taltaVel.Utilities;

namespace Example
{
    public class Program : Window, IOwner
    {
        public void GoBack()
        {
            Close();
        }

        [STAThread]
        public static void Main()
        {
            var application = new Application();
            var host = new Program();
            var gadget = new AccessoriesCtrl();
            gadget.DataItemGadget = new DataItem {ItemName = "Accessories", ItemReminderText = "Remind me daily about accessories"};
            ((IParent) gadget).Parent = host;
            ((IGadget) gadget).HomeBttnContent = "Home";
            gadget.Reminder = true;
            ((IGadget) gadget).ShowUI();
            host.Content = gadget;
            application.Run(host);
        }
    }
}
