using System;

namespace AirCooledProductSelectSystem.Command
{
    /// <summary>
    /// 事件命令参数：触发事件的控件、事件参数和绑定的命令参数
    /// </summary>
    public class ExCommandParameter
    {
        /// <summary>
        /// 触发事件的控件
        /// </summary>
        public object Sender { get; set; }

        /// <summary>
        /// 事件参数
        /// </summary>
        public EventArgs EventArgs { get; set; }

        /// <summary>
        /// 绑定的命令参数
        /// </summary>
        public object Parameter { get; set; }
    }
}
