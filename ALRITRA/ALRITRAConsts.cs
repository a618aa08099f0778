using System;
using System.IO;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ALRITRA
{
    /// <summary>
    /// 系统常量与路径
    /// </summary>
    public static class ALRITRAConsts
    {
        #region 路径

        /// <summary>
        /// 程序数据目录（默认为程序目录下的 AppData，测试时可指向临时目录）
        /// </summary>
        public static string AppData { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppData");

        /// <summary>
        /// 主数据（机组数据）数据库
        /// </summary>
        public static string MainSQLite => Path.Combine(AppData, "ALRITRA.db");

        /// <summary>
        /// 个人数据数据库
        /// </summary>
        public static string UserSQLite => Path.Combine(AppData, "User.db");

        /// <summary>
        /// 用户注册文件，授权文件 {Guid}.auth 保存在同一目录
        /// </summary>
        public static string RegisterFile => Path.Combine(AppData, "Accredit", "register.json");

        /// <summary>
        /// 语言包目录
        /// </summary>
        public static string InternationalizationPath => Path.Combine(AppData, "Languages");

        /// <summary>
        /// 单位组目录
        /// </summary>
        public static string UnitGroupPath => Path.Combine(AppData, "UnitGroups");

        /// <summary>
        /// 系统设置文件
        /// </summary>
        public static string SettingsFile => Path.Combine(AppData, "Settings.json");

        /// <summary>
        /// 品牌设置文件
        /// </summary>
        public static string BrandFile => Path.Combine(AppData, "Brand.txt");

        /// <summary>
        /// 项目打开历史文件
        /// </summary>
        public static string HistoryFile => Path.Combine(AppData, "History.json");

        /// <summary>
        /// 报告页眉图片目录
        /// </summary>
        public static string RepoartHeadPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "Report") + Path.DirectorySeparatorChar;

        /// <summary>
        /// 报告图片目录
        /// </summary>
        public static string RepoartIamgePath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources") + Path.DirectorySeparatorChar;

        #endregion

        #region 资源

        /// <summary>
        /// 资源版本（资源文件所在子目录）
        /// </summary>
        public const string ResourceVer = "1.0";

        /// <summary>
        /// Bare file names with no directory. Callers must combine them with a folder before
        /// opening.
        /// </summary>
        public const string NormFile = "Norm.json";
        public const string NPLVNormFile = "NPLVNorm.json";
        public const string IPLVNormFile = "IPLVNorm.json";

        /// <summary>
        /// 默认单位组名称
        /// </summary>
        public const string DefaultUnitGroupName = "default";

        /// <summary>
        /// 项目打开历史保留条数
        /// </summary>
        public const int HistoryTotal = 10;

        #endregion

        #region 数据库

        /// <summary>
        /// 数据表前缀
        /// </summary>
        public const string DbTablePrefix = "t";

        /// <summary>
        /// 数据表名格式
        /// </summary>
        public const string DbTableMargin = "_{0}";

        /// <summary>
        /// 将属性名、表名转为数据库命名（MachineId → machine_id）
        /// </summary>
        public static string ConvertWord(string word)
        {
            // The lookbehind inserts "_" only before a capital that follows a lowercase letter or
            // digit, then the whole string is lowercased. "MachineId" gives "machine_id" and
            // "Machine2Dto" gives "machine2_dto", but a run of capitals stays together: "PLVData"
            // gives "plvdata". A leading capital gets no underscore, and a null word makes
            // Regex.Replace throw ArgumentNullException.
            return Regex.Replace(word, "(?<=[a-z0-9])([A-Z])", "_$1").ToLowerInvariant();
        }

        #endregion

        #region 授权

        /// <summary>
        /// Md5 盐值（产品原值不在源码中，发行时填入原值才能校验厂商签发的授权文件）
        /// </summary>
        public const string Md5Prefix = "";

        /// <summary>
        /// 密码前缀（同上，产品原值不在源码中）
        /// </summary>
        public const string DbPasswordPrefix = "";

        /// <summary>
        /// 授权信息序列化时的时间格式
        /// </summary>
        public static readonly JsonConverter TimeConverter = new IsoDateTimeConverter { DateTimeFormat = "yyyy-MM-dd HH:mm:ss" };

        #endregion

        #region 运行时

        /// <summary>
        /// 当前品牌
        /// </summary>
        public static int BrandId { get; set; }

        /// <summary>
        /// 当前语言
        /// </summary>
        public static string Lanaguage { get; set; } = "zh_CN";

        /// <summary>
        /// 品牌Logo（报告用）
        /// </summary>
        public static string BrandLogo { get; set; }

        /// <summary>
        /// 默认选型名称
        /// </summary>
        public static string DefaultSelectionText { get; set; }

        /// <summary>
        /// 程序版本
        /// </summary>
        public static string VersionText { get; set; } = typeof(ALRITRAConsts).Assembly.GetName().Version.ToString(3);

        /// <summary>
        /// 数据库版本
        /// </summary>
        public static decimal DbVer { get; set; } = 1.0m;

        #endregion
    }
}
