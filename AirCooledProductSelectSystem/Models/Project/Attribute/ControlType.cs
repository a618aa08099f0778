namespace AirCooledProductSelectSystem.Models.Project.Attribute
{
    /// <summary>
    /// 属性在界面上的控件类型
    /// </summary>
    public enum ControlType
    {
        /// <summary>
        /// 文本框
        /// </summary>
        TextBox,

        /// <summary>
        /// 下拉框
        /// </summary>
        Combox
    }
}
