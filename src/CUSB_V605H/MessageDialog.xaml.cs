/*
 * Modal message window. Each constructor fills a MessageViewModel with its title, text, buttons,
 * icon and close-button flag, then Initialize wires a RoutedCommand that the dialog's buttons
 * invoke. The command's parameter is converted to an integer, cast to MessageBoxResult and stored
 * in Result before the window closes, so callers read Result after ShowDialog returns.
 */
namespace CUSB_V605H
{
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media;

    /// <summary>
    /// Interaction logic for MessageDialog.xaml
    /// </summary>
    public partial class MessageDialog : Window
    {
        MessageViewModel m_vmMessage = new MessageViewModel();

        public MessageDialog(string message, bool canClose = true)
        {
            InitializeComponent();
            m_vmMessage.Message = message;
            m_vmMessage.HasCloseButton = canClose;

            Initialize();
        }

        public MessageDialog(string title, string message, bool canClose = true)
        {
            InitializeComponent();
            m_vmMessage.Title = title;
            m_vmMessage.Message = message;
            m_vmMessage.HasCloseButton = canClose;

            Initialize();
        }

        /// <summary>
        /// The overloads that take buttons default canClose to false, unlike the two above.
        /// </summary>
        public MessageDialog(string title, string message, MessageButtonType buttons, bool canClose = false)
        {
            InitializeComponent();
            m_vmMessage.Title = title;
            m_vmMessage.Message = message;
            m_vmMessage.DisplayButtons = buttons;
            m_vmMessage.HasCloseButton = canClose;

            Initialize();
        }

        public MessageDialog(string title, string message, MessageButtonType buttons, MessageBoxImage type, ImageSource icon = null, bool canClose = false)
        {
            InitializeComponent();
            m_vmMessage.Title = title;
            m_vmMessage.Message = message;
            m_vmMessage.DisplayButtons = buttons;
            m_vmMessage.Icon = icon;
            m_vmMessage.HasCloseButton = canClose;

            Initialize();
        }

        void Initialize()
        {
            // A new command per dialog, bound only to this window, so button presses never reach
            // another dialog.
            m_vmMessage.ButtonCommand = new RoutedCommand();
            this.CommandBindings.Add(new CommandBinding(m_vmMessage.ButtonCommand, OnButtonCommand));
            // Set after ButtonCommand, which raises no change notification, so the buttons'
            // bindings read the command.
            this.DataContext = m_vmMessage;    // data binding
        }

        // Title bar ////////////////////////////////
        private void TitleBar_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Lets the custom title bar move the window; WPF's DragMove throws unless the left
            // mouse button is down.
            DragMove();
        }

        // command //////////////////////////////////
        void OnButtonCommand(object sender, ExecutedRoutedEventArgs e)
        {
            // A missing parameter gives None. Otherwise, a parameter of "1" becomes
            // MessageBoxResult.OK (1), and a non-numeric parameter makes Convert.ToInt32 throw.
            if (null == e || null == e.Parameter)
                Result = MessageBoxResult.None;
            else
                Result = (MessageBoxResult)System.Convert.ToInt32(e.Parameter);

            Close();
        }

        /// <summary>
        /// Stays None (0) when the window closes without a button command.
        /// </summary>
        public MessageBoxResult Result { get; private set; }
    }
}
