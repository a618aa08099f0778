/*
 * Carries a project's name and file path for display, raising a change notification when either is
 * set through ProjectName or FilePath. Writing the public _FilePath property directly stores the
 * path without any notification.
 */
namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 文件信息类
    /// </summary>
    public class OpenFileInfo : Basics.Models.NotificationObject
    {
        private string _ProjectName { get; set; }

        public string _FilePath { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName
        {
            get { return _ProjectName; }
            set { _ProjectName = value; RaisePropertyChanged("ProjectName"); }
        }

        /// <summary>
        /// 项目路径
        /// </summary>
        public string FilePath
        {
            get { return _FilePath; }
            set { _FilePath = value; RaisePropertyChanged("FilePath"); }
        }
    }
}
