/*
 * Registers with Autofac every Window type in the Views namespace of this assembly, each built
 * anew on every resolve. It then registers MainWindow and MaskWindow again as single instances;
 * because Autofac uses the last registration, one shared instance of each is returned.
 */
using Autofac;
using AirCooledProductSelectSystem.Views;
using System.Windows;

namespace AirCooledProductSelectSystem
{
    /// <summary>
    /// 注册界面（窗体）
    /// </summary>
    public class ViewModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            //Views 命名空间下的窗体，每次解析创建新窗体
            builder.RegisterAssemblyTypes(ThisAssembly)
                .Where(t => t.Namespace == typeof(LoginWindow).Namespace && typeof(Window).IsAssignableFrom(t));

            //主窗体和遮罩窗体在程序中只有一个
            builder.RegisterType<MainWindow>().SingleInstance();
            builder.RegisterType<MaskWindow>().SingleInstance();
        }
    }
}
