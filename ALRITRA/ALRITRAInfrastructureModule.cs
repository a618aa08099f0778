/*
 * Wires the program's infrastructure into Autofac: a single shared log4net logger, SQLite
 * connections with the main context and unit of work, repositories and "Case" types found by name
 * scan, and calculation, norm-resource and utility services. Registrations without a lifetime use
 * Autofac's default, so each resolution builds a new instance.
 */
using Autofac;
using System.Data;
using System.Data.SQLite;
using log4net;
using ALRITRA.IInfrastructureServices;
using ALRITRA.InfrastructureServices;

namespace ALRITRA
{
    public class ALRITRAInfrastructureModule : Module
    {
        /// <summary>
        /// Autofac runs this when the module is added to a container builder, so these interfaces
        /// only become resolvable after that.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            //日志
            builder.Register(c => LogManager.GetLogger(typeof(ALRITRAInfrastructureModule))).As<ILog>().SingleInstance();

            //数据库：每个上下文使用自己的连接（上下文会改写连接字符串）
            builder.Register(c => new SQLiteConnection()).As<IDbConnection>();
            // With no lifetime given, each resolution gets a new context and, through it, a new
            // connection.
            builder.RegisterType<MainContext>().As<IMainContext>();
            builder.RegisterType<MainUnitOfWork>().As<IMainUnitOfWork>();

            //数据仓储、单位换算
            builder.RegisterAssemblyTypes(ThisAssembly)
                .Where(t => t.Name.EndsWith("Repository") || t.Name.EndsWith("Case"))
                .AsImplementedInterfaces();

            //计算
            builder.RegisterType<CalculateMachine>().As<ICalculateMachine>();
            builder.RegisterType<Correct>().As<ICorrect>();
            builder.RegisterType<InterpolationFunction>().As<IInterpolationFunction>();
            builder.RegisterType<WaterCalculate>().As<IWaterCalculate>();
            builder.RegisterType<PLV>().As<IPLV>();
            builder.RegisterType<PLVCd>().As<IPLVCd>();

            //标准资源
            builder.RegisterType<NormResource>().As<INormResource>();
            builder.RegisterType<NPLVNormResource>().As<INPLVNormResource>();
            builder.RegisterType<IPLVNormResource>().As<IIPLVNormResource>();

            //基础服务
            builder.RegisterType<FileTools>().As<IFileTools>();
            builder.RegisterType<CommonMd5>().As<IMd5>();
            builder.RegisterType<CommonBase64>().As<IBase64>();
            builder.RegisterType<Machine>().As<IMachine>();
            builder.RegisterType<AccreditFile>().As<IAccredit>();
            builder.RegisterType<Settings>().As<ISettings>();
            builder.RegisterType<BrandSetting>().As<IBrandSetting>();
            builder.RegisterType<ProjectManage>().As<IProjectManage>();
            builder.RegisterType<UnitGroupFile>().As<IUnitGroupFile>();
            // Autofac resolves the last registration of an interface, so these override any
            // earlier scanned registration of the same interface.
            builder.RegisterType<Language>().As<ILanguage>();
        }
    }
}
