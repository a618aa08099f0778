/*
 * On startup, after the base handling, creates an AutofacContainer and calls BeginStartAsync on it
 * without awaiting. On exit it disposes the container, if one was created, before the base exit
 * handling runs.
 */
using System.Windows;

namespace AirCooledProductSelectSystem
{
    /// <summary>
    /// 程序入口：启动时创建容器并打开登录窗体，退出时释放容器
    /// </summary>
    public partial class App : Application
    {
        private AutofacContainer _container;

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            _container = new AutofacContainer();
            _container.BeginStartAsync();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            _container?.Dispose();
            base.OnExit(e);
        }
    }
}
