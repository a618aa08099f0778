/*
 * Autofac module that registers the UI services, the project conversion types and the view models,
 * with UILanguage and the other UI services as single instances.
 */
using Autofac;
using AutoMapper;
using AirCooledProductSelectSystem.Utility.ProjectMapperConverts;
using AirCooledProductSelectSystem.Models.Internationalization;
using AirCooledProductSelectSystem.Utility;
using AirCooledProductSelectSystem.ViewModels;

namespace AirCooledProductSelectSystem
{
    /// <summary>
    /// 注册视图模型及其使用的界面服务
    /// </summary>
    public class ViewModelModule : Module
    {
        /// <summary>
        /// The scanned view models get a new instance on each resolution. MainWindowViewModel is
        /// registered again after the scan, and in Autofac the later registration is the default,
        /// so it resolves as one shared instance.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            //界面服务
            builder.RegisterType<UILanguage>().SingleInstance();
            builder.RegisterType<FromInternationalization>().SingleInstance();
            builder.RegisterType<DataQuery>().SingleInstance();
            builder.RegisterType<UnitConvert>().SingleInstance();
            builder.RegisterType<UIData.InitSystemData>().SingleInstance();

            //项目文件与界面数据的转换；其映射在后端的映射（ALRITRAMappingProfile）之外加上界面的映射（UIMappingProfile），由后端合成一个 IMapper
            builder.RegisterType<ProjectUIToDtoConvert>();
            builder.RegisterType<ProjectDtoToUIConvert>();
            // Exposed only as Profile, so it is reached through Profile resolution and not by its
            // own type.
            builder.RegisterType<UIMappingProfile>().As<Profile>();

            //ViewModels 命名空间下的视图模型
            builder.RegisterAssemblyTypes(ThisAssembly)
                .Where(t => t.Namespace == typeof(TipsWindowViewModel).Namespace && t.Name.EndsWith("ViewModel"));

            //主窗体的视图模型只有一个
            builder.RegisterType<MainWindowViewModel>().SingleInstance();
        }
    }
}
