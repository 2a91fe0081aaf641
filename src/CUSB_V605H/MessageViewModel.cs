/*
 * Holds the state a MessageDialog binds to: caption, icon, message, close-button visibility, which
 * buttons show and the command they run. Each setter returns early on an equal value and otherwise
 * raises PropertyChanged with its property's name. ButtonCommand is the exception: as an
 * auto-property it raises nothing, so it must be assigned before the view reads it.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

using Utility;

namespace CUSB_V605H
{
    /// <summary>
    /// MessageViewModel
    /// </summary>
    public class MessageViewModel : ViewModel
    {
        /// <summary>
        /// Null until a constructor that takes a title sets it; the message-only dialog constructor
        /// leaves it unset.
        /// </summary>
        private string m_strTitle;
        private ImageSource m_imgIcon;
        /// <summary>
        /// Starts empty rather than null, so bindings always get a string.
        /// </summary>
        private string m_strMessage = string.Empty;
        private bool m_bHasCloseButton;
        /// <summary>
        /// Holds the enum's zero value until a constructor that takes buttons assigns it.
        /// </summary>
        private MessageButtonType m_eDisplayButtons;


        public string Title
        {
            get { return m_strTitle; }
            set
            {
                if (m_strTitle == value) return;
                m_strTitle = value;
                OnPropertyChanged("Title");
            }
        }

        public ImageSource Icon
        {
            get { return m_imgIcon; }
            set
            {
                // The icon is compared by reference, so a different ImageSource object counts as a
                // change.
                if (m_imgIcon == value) return;
                m_imgIcon = value;
                OnPropertyChanged("Icon");
            }
        }

        public string Message
        {
            get { return m_strMessage; }
            set
            {
                if (m_strMessage == value) return;
                m_strMessage = value;
                OnPropertyChanged("Message");
            }
        }
      
        public bool HasCloseButton
        {
            get { return m_bHasCloseButton; }
            set
            {
                if (m_bHasCloseButton == value) return;
                m_bHasCloseButton = value;
                OnPropertyChanged("HasCloseButton");
            }
        }

        public MessageButtonType DisplayButtons
        {
            get { return m_eDisplayButtons; }
            set
            {
                if (m_eDisplayButtons == value) return;
                m_eDisplayButtons = value;
                OnPropertyChanged("DisplayButtons");
            }
        }
        
        public RoutedCommand ButtonCommand { get; set; }
    }
}
