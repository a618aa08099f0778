/*
 * Yes/no prompt whose answer is read from windowResult after it closes. The constructor fills the
 * buttons, title and message from the given UILanguage by key. The write-only properties let a
 * caller replace any of these texts afterwards. Each button records its answer and then closes the
 * window.
 */
using AirCooledProductSelectSystem.CustomControls.BasicsWindow;
using AirCooledProductSelectSystem.Utility;
using System.Windows;

namespace AirCooledProductSelectSystem.Views
{
    public enum WindowResult
    {
        NO,
        Ok
    }

    /// <summary>
    /// TipsWindowYesANo.xaml 的交互逻辑
    /// </summary>
    public partial class TipsWindowYesANo : Window
    {
        private UILanguage _language;
        public string YesText
        {
            set
            {
                _btnOk.Content = value;
            }
        }
        public string NoText
        {
            set
            {
                _btnNo.Content = value;
            }

        }
        public string WIndowTitle
        {
            set
            {
                Title = value;
            }
        }

        public string Text
        {
            set
            {
                _tbInfo.Text = value;
            }
        }

        /// <summary>
        /// Starts as NO, so any way of closing the window other than the Ok button reads as a
        /// refusal.
        /// </summary>
        public WindowResult windowResult { get; set; } = WindowResult.NO;
        public TipsWindowYesANo(UILanguage language)
        {
            InitializeComponent();
            _language = language;
            // The default texts come from the open-report-file language keys; set the text
            // properties after construction to reuse the dialog for another question.
            YesText = _language.GetLangText("R_open");
            NoText = _language.GetLangText("R_cancel");
            WIndowTitle = _language.GetLangText("R_information");
            this.Text = _language.GetLangText("R_OpenReportFile");
        }

        private void _btnOk_Click(object sender, RoutedEventArgs e)
        {
            windowResult = WindowResult.Ok;
            Close();
        }

        private void _btnNo_Click(object sender, RoutedEventArgs e)
        {
            windowResult = WindowResult.NO;
            Close();
        }
    }
}
