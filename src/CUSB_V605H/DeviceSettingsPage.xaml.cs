/*
 * Code-behind for the settings page: on load it binds to the shared DeviceSettingsEx.MainControl.
 * Its text boxes commit typed numbers to their bindings only on Enter or when keyboard focus
 * changes. While a box holds keyboard focus the view model's PausePolling is set, and it is
 * cleared when focus leaves. Text that does not parse as an int is discarded by reloading the box
 * from its bound source.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Utility;
using Utility.Extensions;

namespace CUSB_V605H
{
    /// <summary>
    /// DeviceSettingsPage.xaml 的交互逻辑
    /// </summary>
    public partial class DeviceSettingsPage : Page
    {
        #region Constructor
        public DeviceSettingsPage()
        {
            InitializeComponent();
        }
        #endregion

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            //绑定ViewModel
            this.DataContext = DeviceSettingsEx.MainControl;
        }

        /// <summary>
        /// 输入框获取键盘以及失去获取键盘事件触发
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">元数据</param>
        private void TextBox_IsKeyboardFocusedChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // 通过获取输入框.IsKeyboardFocused的状态，如果正在输入，则暂停
            var viewModel = (this.DataContext) as MainViewModel;
            // The as-cast yields null when the data context is not a MainViewModel, and then
            // nothing is done.
            if (viewModel == null)
                return;

            // e.NewValue is true on gaining focus and false on losing it, so PausePolling follows
            // the focus state.
            viewModel.PausePolling = (bool)e.NewValue;

            // Runs on both gain and loss of focus: on loss it commits what was typed, and on gain
            // it re-pushes the current text if it is numeric.
            TextBoxBindingUpdate(sender as TextBox);
        }

        /// <summary>
        /// TextBox按键响应
        /// </summary>
        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only Return triggers a commit from this handler.
            if (System.Windows.Input.Key.Return == e.Key)
            {
                TextBoxBindingUpdate(sender as TextBox);
            }
        }

        /// <summary>
        /// 扩展TextBox文字绑定立刻更新功能
        /// </summary>
        private void TextBoxBindingUpdate(TextBox tb)
        {
            if (tb == null)
                return;

            // Null when Text has no binding, and then there is nothing to update.
            var bExpression = tb.GetBindingExpression(TextBox.TextProperty);
            if (bExpression == null)
                return;

            int value = 0;
            // Example: "42" parses and is written to the source, while "4x" or an empty box fails
            // and the box reloads the source value, dropping the edit.
            if (int.TryParse(tb.Text, out value))
                bExpression.UpdateSource();
            else
                bExpression.UpdateTarget();

        }
    }
}
