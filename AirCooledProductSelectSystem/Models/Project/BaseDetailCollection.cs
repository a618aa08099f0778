namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 集合类
    /// </summary>
   public class BaseDetailCollection
    {

        /// <summary>
        /// 列表
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<string> Items { get; set; } = new System.Collections.ObjectModel.ObservableCollection<string>();

        /// <summary>
        /// 头部
        /// </summary>
        public string Head { get; set; }

        /// <summary>
        /// 默认的值
        /// </summary>
        public string DefualtValue { get; set; }

        /// <summary>
        /// 是否显示
        /// </summary>
        public bool IsVisibility { get; set; } = true;
    }

}
