/*
 * Builds the application's own container with its data folder redirected to a fresh temporary
 * directory, optionally with extra registrations. It deletes that directory on dispose.
 */
using System;
using System.IO;
using Autofac;
using Xunit;

// ALRITRAConsts 的路径是静态的：测试依次运行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ALRITRA.Tests
{
    /// <summary>
    /// 与程序相同的容器（ALRITRAApplicationModule），数据目录指向临时目录
    /// </summary>
    public sealed class TestContainer : IDisposable
    {
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "alritra-tests-" + Guid.NewGuid().ToString("N"));
        public IContainer Container { get; }

        /// <summary>
        /// AppData is static, so creating a container points the whole application at this folder.
        /// </summary>
        public TestContainer(Action<ContainerBuilder> configure = null)
        {
            Directory.CreateDirectory(Folder);
            ALRITRAConsts.AppData = Folder;
            var builder = new ContainerBuilder();
            builder.RegisterModule<ALRITRAApplicationModule>();
            // Extra registrations come after the module, so under Autofac they override its
            // defaults for the same service.
            configure?.Invoke(builder);
            Container = builder.Build();
        }

        /// <summary>
        /// 登录之后的容器：注册测试自己的授权
        /// </summary>
        public static TestContainer Licensed(TestAccredit accredit)
        {
            return new TestContainer(b => b.RegisterInstance(accredit).As<ALRITRA.IInfrastructureServices.IAccredit>());
        }

        public T Resolve<T>() => Container.Resolve<T>();

        public void Dispose()
        {
            Container.Dispose();
            // Deletion failures with IOException are ignored, so a locked file does not fail the
            // test; AppData is not reset.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
