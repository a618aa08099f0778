/*
 * Sets up the Autofac registrations and starts the UI. The module registers App and pulls in three
 * further modules. AutofacContainer builds the container into the static Container property and
 * opens a root lifetime scope. BeginStartAsync loads system data before it resolves the windows
 * and shows the login window, and Dispose ends the root scope.
 */
using Autofac;
using ALRITRA;
using AirCooledProductSelectSystem.ViewModels;
using AirCooledProductSelectSystem.Views;

namespace AirCooledProductSelectSystem
{
    public class AirCooledProductSelectSystemModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<App>();

            builder.RegisterModule<ALRITRAApplicationModule>();
            builder.RegisterModule<ViewModule>();
            builder.RegisterModule<ViewModelModule>();
        }

    }

    /// <summary>
    /// Autofac容器
    /// </summary>
    public class AutofacContainer
    {
        //容器生命周期
        private ILifetimeScope _scop;

        public static IContainer Container { get; set; }
        /// <summary>
        /// 初始化一个<see cref="AutofacContainer"/>类型的新实例
        /// </summary>
        public AutofacContainer()
        {
            //注册一个ContainerBuilder  
            ContainerBuilder builder = new ContainerBuilder();
            builder.RegisterModule<AirCooledProductSelectSystemModule>();

            // Container has to be assigned before GetLifetimeScope(null) runs, because that call
            // begins the scope from this static property.
            Container = builder.Build();
            //获取容器生命周期
            this._scop = this.GetLifetimeScope(null);
        }

        /// <summary>
        /// 获取容器生命周期
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        private ILifetimeScope GetLifetimeScope(ILifetimeScope parent)
        {
            if (parent == null)
            {
                return Container.BeginLifetimeScope();
            }
            return parent.BeginLifetimeScope();
        }

        public void BeginStartAsync()
        {
            // The child scope opened here is disposed when the block ends, but every Resolve below
            // goes through _scop, so the windows belong to the root scope and live until Dispose.
            using (GetLifetimeScope(_scop))
            {
                // Wait blocks until the data load finishes, so the windows are resolved only after
                // it. Running on a pool thread keeps the awaited continuation off the blocked
                // calling thread. A failed load surfaces from Wait as an AggregateException.
                System.Threading.Tasks.Task.Run(async () =>
                {
                    await _scop.Resolve<UIData.InitSystemData>().LoadSystemInitDataAsync();
                }).Wait();
                var m = _scop.Resolve<MainWindow>();
                var login= _scop.Resolve<LoginWindow>();
                var mask = _scop.Resolve<MaskWindow>();
                login.Show();
            }
        }

        #region 释放资源
        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            if (_scop != null)
            {
                _scop.Dispose();
            }
        }
        #endregion
    }
}
