/*
 * A WPF user control for an accessories gadget page that loads localized XML content and manages a
 * reminder checkbox tied to a scheduled task named after the gadget's item. On initialization it
 * points two XML data providers at localized files. On load it binds the main grid to item nodes
 * from the accessories file and labels the checkbox from DataItemGadget. DataItemGadget must be
 * set before loading, and IParent.Parent must be set before the home button is used.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using taltaVel.CeeWriter;
using taltaVel.Interfaces;
using taltaVel.Utilities;
using taltaVel.Utilities.PromoLibrary;

namespace Accessories
{
    /// <summary>
    /// Interaction logic for AccessoriesCtrl.xaml
    /// </summary>
    public partial class AccessoriesCtrl : UserControl, IGadget, IParent
    {
        /// <summary>
        /// Defaults to null, so it has to be assigned before OnLoaded or any reminder member reads
        /// it.
        /// </summary>
        public static readonly DependencyProperty DataItemGadgetProperty = DependencyProperty.Register("DataItemGadget", typeof (DataItem), typeof (AccessoriesCtrl),
                                                                                                       new PropertyMetadata(null));

        private Reminder objReminder = new Reminder();

        private IOwner parentCtrl;
        private XmlDataProvider xdpAccessoriesXmlContent;
        private XmlDataProvider xdpGadgetXmlContent;

        public AccessoriesCtrl()
        {
            InitializeComponent();
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);

            // Resources are looked up after base.OnInitialized; if a resource is missing or is not
            // an XmlDataProvider, that provider stays null and its Source is never set.
            xdpGadgetXmlContent = FindResource("GadgetXmlContent") as XmlDataProvider;
            if (xdpGadgetXmlContent != null)
            {
                xdpGadgetXmlContent.Source = new Uri(HPCultureInfo.GetHPFileMUIPath("Gadgets.xml"), UriKind.Absolute);
            }


            xdpAccessoriesXmlContent = FindResource("AccessoriesXmlContent") as XmlDataProvider;
            if (xdpAccessoriesXmlContent != null)
            {
                xdpAccessoriesXmlContent.Source = new Uri(HPCultureInfo.GetHPFileMUIPath("Gadgets\\Morpheus.Accessories.xml"), UriKind.Absolute);
            }

            // A routed handler added this way also receives SelectionChanged events bubbling up
            // from selectors nested inside the list.
            listMyGadgetItem.AddHandler(Selector.SelectionChangedEvent, new RoutedEventHandler(L2RecordTouchPointInfo.OnSelectionChanged));
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The XPath picks the Item nodes under the Element whose ID attribute is
            // L2MainContent, and that node set becomes the grid's DataContext for relative child
            // bindings.
            var bindL2Main = new Binding {Source = xdpAccessoriesXmlContent, XPath = "Elements/Element[@ID='L2MainContent']/ItemCollection/Item"};
            gridMain.SetBinding(FrameworkElement.DataContextProperty, bindL2Main);

            checkBoxReminder.Content = DataItemGadget.ItemReminderText;
        }

        #region IGadget Members

        /// <summary>
        /// Handlers added to these interface events are discarded, so subscribers are never
        /// invoked.
        /// </summary>
        event taltaVel.Interfaces.EventHandler IGadget.closeGadget
        {
            add { }
            remove { }
        }

        event taltaVel.Interfaces.EventHandler IGadget.clickGadget
        {
            add { }
            remove { }
        }

        string IGadget.HomeBttnContent
        {
            get { return (string) home_button.Content; }
            set { home_button.Content = value; }
        }

        string IGadget.GUID
        {
            // Always empty.
            get { return string.Empty; }
        }

        void IGadget.InitUI()
        {
            InitializeComponent();
        }

        void IGadget.ShowUI()
        {
            Visibility = Visibility.Visible;
        }

        void IGadget.Release()
        {
        }

        #endregion

        #region IParent Members

        IOwner IParent.Parent
        {
            get { return parentCtrl; }
            set { parentCtrl = value; }
        }

        #endregion

        public DataItem DataItemGadget
        {
            get { return (DataItem) GetValue(DataItemGadgetProperty); }
            set { SetValue(DataItemGadgetProperty, value); }
        }


        public string ReminderName
        {
            get { return DataItemGadget.ItemName; }
        }

        public bool ReminderStatus
        {
            get { return TaskService.IsTaskExist(ReminderName); }
        }

        /// <summary>
        /// Write-only. False hides the checkbox. True sets its checked state to whether a task with
        /// the item's name already exists.
        /// </summary>
        public bool Reminder
        {
            set
            {
                if (!value)
                {
                    checkBoxReminder.Visibility = Visibility.Collapsed;
                    return;
                }

                checkBoxReminder.IsChecked = ReminderStatus;
            }
        }

        private void OnClickReminder(object sender, RoutedEventArgs e)
        {
           
            var chkBox = sender as CheckBox;
            if (chkBox == null)
                return;

            // A checked box creates the reminder only if no task with that name exists, so
            // repeated checks never duplicate it. An unchecked or indeterminate (null) state goes
            // to the else branch and deletes any existing task.
            if (chkBox.IsChecked == true && chkBox.IsChecked != null)
            {
                if (TaskService.IsTaskExist(ReminderName))
                    return;
                SetReminder();
            }
            else
            {
                if (TaskService.IsTaskExist(ReminderName))
                {
                        TaskService.DeleteTask(ReminderName);
                }
            }
        }

        /// <summary>
        /// Both calls are keyed by the item name, which is the same name TaskService uses to test
        /// for and delete the task.
        /// </summary>
        private void SetReminder()
        {
            objReminder.SetCurrentDateTime(ReminderName);
            objReminder.SetXmlReminderByAttribute(ReminderName);
        }

        private void home_button_Click(object sender, RoutedEventArgs e)
        {
            // The touch is logged before navigating. GoBack needs parentCtrl to have been set
            // through IParent.Parent.
            L2RecordTouchPointInfo.RecordTouchPointInfo("Home Button", "MainFrame", "Accessories");
            parentCtrl.GoBack();
        }
    }
}
