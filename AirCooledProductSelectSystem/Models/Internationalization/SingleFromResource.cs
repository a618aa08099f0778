/*
 * Supplies the settings, unit, update, license and price texts as static string properties, each
 * seeded with a Chinese default. Assigning a property stores the new text and calls
 * RegisterPropertyChanged, which raises the static StaticPropertyChanged event so WPF bindings on
 * static properties re-read that name. Many getters return derived text rather than the raw field:
 * they append a colon, map null to an empty string, or fill placeholders from the UIUserInfoData
 * singleton at read time. F_UpdateCurrVersion and F_Price_Unit are built from other texts, so the
 * setters that feed them also raise notifications for them.
 */
using System;
using System.ComponentModel;
using AirCooledProductSelectSystem.UIData;

namespace AirCooledProductSelectSystem.Models.Internationalization
{
    /// <summary>
    /// 设置界面 国际化
    /// </summary>
    public class SingleFromResource
    {
        // 该事件将会向界面发出属性发生更改的通知
        public static event EventHandler<PropertyChangedEventArgs> StaticPropertyChanged;

        // 该方法调用时将会通知界面触发数据^_^
        public static void RegisterPropertyChanged(string PropertyName)
        {
            // The sender is null because the properties are static, and with no subscribers the
            // call does nothing. Each class in this folder has its own event, so a subscriber here
            // hears only this class's names.
            StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(PropertyName));
        }

        /// <summary>
        /// 【软件更新】
        /// </summary>
        private static string _F_Update = "软件更新";
        /// <summary>
        /// Each setter here stores first and notifies second, so a handler that reads the property
        /// during the event already sees the new text. No setter compares the old and new values,
        /// so assigning the same text still notifies.
        /// </summary>
        public static string F_Update
        {
            get => _F_Update;
            set
            {
                _F_Update = value;
                RegisterPropertyChanged(nameof(F_Update));
            }
        }

        /// <summary>
        /// 【自动更新】
        /// </summary>
        private static string _F_AutoUpdate = "自动更新";
        /// <summary>
        /// Auto and manual update texts are returned exactly as stored, so an assigned null reads
        /// back as null, unlike the ??-guarded properties further down.
        /// </summary>
        public static string F_AutoUpdate
        {
            get => _F_AutoUpdate;
            set
            {
                _F_AutoUpdate = value;
                RegisterPropertyChanged(nameof(F_AutoUpdate));
            }
        }

        /// <summary>
        /// 【手动更新】
        /// </summary>
        private static string _F_ManulUpdate = "手动更新";
        public static string F_ManulUpdate
        {
            get => _F_ManulUpdate;
            set
            {
                _F_ManulUpdate = value;
                RegisterPropertyChanged(nameof(F_ManulUpdate));
            }
        }

        /// <summary>
        /// 【语言设置】
        /// </summary>
        private static string _F_Language = "语言设置";
        public static string F_Language
        {
            get => _F_Language;
            set
            {
                _F_Language = value;
                RegisterPropertyChanged(nameof(F_Language));
            }
        }

        /// <summary>
        /// 【单位组设置】
        /// </summary>
        private static string _F_Unit = "单位组设置";
        public static string F_Unit
        {
            get => _F_Unit;
            set
            {
                _F_Unit = value;
                RegisterPropertyChanged(nameof(F_Unit));
            }
        }

        /// <summary>
        /// 【当前单位组】
        /// </summary>
        private static string _F_CurrUnitGroop = "当前单位组";
        /// <summary>
        /// Unit-group texts: F_CurrUnitGroop, F_AddGroup and F_EditGroup are returned as stored,
        /// while F_SelectGroup and F_GroupName below add a colon.
        /// </summary>
        public static string F_CurrUnitGroop
        {
            get => _F_CurrUnitGroop;
            set
            {
                _F_CurrUnitGroop = value;
                RegisterPropertyChanged(nameof(F_CurrUnitGroop));
            }
        }

        /// <summary>
        /// 【新增单位组】
        /// </summary>
        private static string _F_AddGroup = "新增单位组";
        public static string F_AddGroup
        {
            get => _F_AddGroup;
            set
            {
                _F_AddGroup = value;
                RegisterPropertyChanged(nameof(F_AddGroup));
            }
        }

        /// <summary>
        /// 【编辑单位组】
        /// </summary>
        private static string _F_EditGroup = "编辑单位组";
        public static string F_EditGroup
        {
            get => _F_EditGroup;
            set
            {
                _F_EditGroup = value;
                RegisterPropertyChanged(nameof(F_EditGroup));
            }
        }

        //选择单位组
        private static string _F_SelectGroup = "选择单位组";
        public static string F_SelectGroup
        {
            // The colon is added on read and never stored, so assign the bare label: "Select
            // group" reads back as "Select group:", and a value that already ends with ':' reads
            // back with two.
            get => _F_SelectGroup+":";
            set
            {
                _F_SelectGroup = value;
                RegisterPropertyChanged(nameof(F_SelectGroup));
            }
        }

        //单位组名称
        private static string _F_GroupName = "单位组名称";
        public static string F_GroupName
        {
            get => _F_GroupName+":";
            set
            {
                _F_GroupName = value;
                RegisterPropertyChanged(nameof(F_GroupName));
            }
        }

        /// <summary>
        /// 【单位设置】
        /// </summary>
        private static string _F_UnitSetting = "单位设置";
        public static string F_UnitSetting
        {
            get => _F_UnitSetting;
            set
            {
                _F_UnitSetting = value;
                RegisterPropertyChanged(nameof(F_UnitSetting));
            }
        }

        /// <summary>
        /// 【系统设置】
        /// </summary>
        private static string _F_SystemSettings = "系统设置";
        public static string F_SystemSettings
        {
            get => _F_SystemSettings;
            set
            {
                _F_SystemSettings = value;
                RegisterPropertyChanged(nameof(F_SystemSettings));
            }
        }

        /// <summary>
        /// 【请选择单位组】
        /// </summary>
        private static string _F_PleaseSelectUnitGroup = "请选择单位组";
        /// <summary>
        /// Same colon-on-read rule; the summary shows the text without its colon, which is the form
        /// to assign.
        /// </summary>
        public static string F_PleaseSelectUnitGroup
        {
            get => _F_PleaseSelectUnitGroup + ":";
            set
            {
                _F_PleaseSelectUnitGroup = value;
                RegisterPropertyChanged(nameof(F_PleaseSelectUnitGroup));
            }
        }

        /// <summary>
        /// 【请输入数值】
        /// </summary>
        private static string _F_PleaseentertheNumber = "请输入数值";
        public static string F_PleaseentertheNumber
        {
            // The ?? only changes what readers see: after a null assignment the field holds null
            // and the getter returns an empty string instead.
            get => _F_PleaseentertheNumber??"";
            set
            {
                _F_PleaseentertheNumber = value;
                RegisterPropertyChanged(nameof(F_PleaseentertheNumber));
            }
        }

        #region 物理量不带单位名称
        //压力
        private static string _F_Pressure = "压力";
        /// <summary>
        /// Quantity labels in this region omit unit names and all get a trailing colon on read.
        /// Assigning null reads back as ":" since concatenation treats null as empty.
        /// </summary>
        public static string F_Pressure
        {
            get => _F_Pressure+":";
            set
            {
                _F_Pressure = value;
                RegisterPropertyChanged(nameof(F_Pressure));
            }
        }

        //压降
        private static string _F_PressureDrop = "压降";
        public static string F_PressureDrop
        {
            get => _F_PressureDrop + ":";
            set
            {
                _F_PressureDrop = value;
                RegisterPropertyChanged(nameof(F_PressureDrop));
            }
        }

        //水压降
        private static string _F_WaterPressureDrop = "水压降";
        public static string F_WaterPressureDrop
        {
            get => _F_WaterPressureDrop + ":";
            set
            {
                _F_WaterPressureDrop = value;
                RegisterPropertyChanged(nameof(F_WaterPressureDrop));
            }
        }

        private static string _F_Power = "功率";
        public static string F_Power
        {
            get => _F_Power+":";
            set
            {
                _F_Power = value;
                RegisterPropertyChanged(nameof(F_Power));
            }
        }

        //性能系数
        private static string _F_Coefficientofperformance = "性能系数";
        public static string F_Coefficientofperformance
        {
            get => _F_Coefficientofperformance + ":";
            set
            {
                _F_Coefficientofperformance = value;
                RegisterPropertyChanged(nameof(F_Coefficientofperformance));
            }
        }

        private static string _F_Diameter = "直径";
        public static string F_Diameter
        {
            get => _F_Diameter+":";
            set
            {
                _F_Diameter = value;
                RegisterPropertyChanged(nameof(F_Diameter));
            }
        }

        //比热容
        private static string _F_SpecificHeat = "比热容";
        public static string F_SpecificHeat
        {
            get => _F_SpecificHeat + ":";
            set
            {
                _F_SpecificHeat = value;
                RegisterPropertyChanged(nameof(F_SpecificHeat));
            }
        }

        //温度
        private static string _F_Temperature = "温度";
        public static string F_Temperature
        {
            get => _F_Temperature + ":";
            set
            {
                _F_Temperature = value;
                RegisterPropertyChanged(nameof(F_Temperature));
            }
        }

        //质量流量
        private static string _F_MassFlowRate = "质量流量";
        public static string F_MassFlowRate
        {
            get => _F_MassFlowRate + ":";
            set
            {
                _F_MassFlowRate = value;
                RegisterPropertyChanged(nameof(F_MassFlowRate));
            }
        }

        //面积
        private static string _F_Area = "面积";
        public static string F_Area
        {
            get => _F_Area + ":";
            set
            {
                _F_Area = value;
                RegisterPropertyChanged(nameof(F_Area));
            }
        }

        //制冷量
        private static string _F_CoolingCapacity = "制冷量";
        public static string F_CoolingCapacity
        {
            get => _F_CoolingCapacity + ":";
            set
            {
                _F_CoolingCapacity = value;
                RegisterPropertyChanged(nameof(F_CoolingCapacity));
            }
        }

        //制热量
        private static string _F_HeatingCapacity = "制热量";
        public static string F_HeatingCapacity
        {
            get => _F_HeatingCapacity + ":";
            set
            {
                _F_HeatingCapacity = value;
                RegisterPropertyChanged(nameof(F_HeatingCapacity));
            }
        }

        //电流
        private static string _F_ElectricCurrent = "电流";
        public static string F_ElectricCurrent
        {
            get => _F_ElectricCurrent + ":";
            set
            {
                _F_ElectricCurrent = value;
                RegisterPropertyChanged(nameof(F_ElectricCurrent));
            }
        }

        //转速
        private static string _F_Speed = "转速";
        public static string F_Speed
        {
            get => _F_Speed + ":";
            set
            {
                _F_Speed = value;
                RegisterPropertyChanged(nameof(F_Speed));
            }
        }

        //密度
        private static string _F_Density = "密度";
        public static string F_Density
        {
            get => _F_Density + ":";
            set
            {
                _F_Density = value;
                RegisterPropertyChanged(nameof(F_Density));
            }
        }

        //体积流量
        private static string _F_BrineFlowRate = "体积流量";
        /// <summary>
        /// The property name says brine, but the default text is the general volume-flow label.
        /// Bindings go by the name, so keep it when changing the text.
        /// </summary>
        public static string F_BrineFlowRate
        {
            get => _F_BrineFlowRate + ":";
            set
            {
                _F_BrineFlowRate = value;
                RegisterPropertyChanged(nameof(F_BrineFlowRate));
            }
        }

        //温差
        private static string _F_TemperatureDifference = "温差";
        public static string F_TemperatureDifference
        {
            get => _F_TemperatureDifference + ":";
            set
            {
                _F_TemperatureDifference = value;
                RegisterPropertyChanged(nameof(F_TemperatureDifference));
            }
        }

        //长度
        private static string _F_Length = "长度";
        public static string F_Length
        {
            get => _F_Length + ":";
            set
            {
                _F_Length = value;
                RegisterPropertyChanged(nameof(F_Length));
            }
        }

        //体积
        private static string _F_Volume = "体积";
        public static string F_Volume
        {
            get => _F_Volume + ":";
            set
            {
                _F_Volume = value;
                RegisterPropertyChanged(nameof(F_Volume));
            }
        }

        //质量
        private static string _F_Quality = "质量";
        /// <summary>
        /// The default text is the Chinese word for mass; bindings use the property name as it
        /// stands.
        /// </summary>
        public static string F_Quality
        {
            get => _F_Quality + ":";
            set
            {
                _F_Quality = value;
                RegisterPropertyChanged(nameof(F_Quality));
            }
        }

        //污垢系数
        private static string _F_FoulingFactor = "污垢系数";
        public static string F_FoulingFactor
        {
            get => _F_FoulingFactor + ":";
            set
            {
                _F_FoulingFactor = value;
                RegisterPropertyChanged(nameof(F_FoulingFactor));
            }
        }

        //水侧承压
        private static string _F_WaterSideCompression = "水侧承压";
        public static string F_WaterSideCompression
        {
            get => _F_WaterSideCompression + ":";
            set
            {
                _F_WaterSideCompression = value;
                RegisterPropertyChanged(nameof(F_WaterSideCompression));
            }
        }

        //机外余压
        private static string _F_ExternalResidualPressure = "机外余压";
        public static string F_ExternalResidualPressure
        {
            get => _F_ExternalResidualPressure + ":";
            set
            {
                _F_ExternalResidualPressure = value;
                RegisterPropertyChanged(nameof(F_ExternalResidualPressure));
            }
        }

        //扬程
        private static string _F_Lift = "扬程";
        public static string F_Lift
        {
            get => _F_Lift + ":";
            set
            {
                _F_Lift = value;
                RegisterPropertyChanged(nameof(F_Lift));
            }
        }

        #endregion

        #region 更新窗口物理量
        //版本信息
        private static string _F_VersionInfo = "版本信息";
        /// <summary>
        /// Update-window texts; F_VersionInfo is returned bare, without a colon.
        /// </summary>
        public static string F_VersionInfo
        {
            get => _F_VersionInfo;
            set
            {
                _F_VersionInfo = value;
                RegisterPropertyChanged(nameof(F_VersionInfo));
            }
        }

        //当前版本
        private static string _F_CurrVersion = "当前版本";
        /// <summary>
        /// The colon is added only by this getter; F_UpdateCurrVersion reads the same field without
        /// it.
        /// </summary>
        public static string F_CurrVersion
        {
            get => _F_CurrVersion + ":";
            set
            {
                _F_CurrVersion = value;
                RegisterPropertyChanged(nameof(F_CurrVersion));
                // This second notification is needed because F_UpdateCurrVersion is computed from
                // the same field and has no setter logic of its own to announce the change.
                RegisterPropertyChanged(nameof(F_UpdateCurrVersion));
            }
        }
        /// <summary>
        /// Read-only in effect. The getter builds the text from the raw _F_CurrVersion field, not
        /// the F_CurrVersion getter, so no colon is added: "Current version" gives "(Current
        /// version". The setter discards whatever is assigned.
        /// </summary>
        public static string F_UpdateCurrVersion
        {
            get => "(" + _F_CurrVersion;
            set
            {
            }
        }
        //当前版本
        private static string _F_TheCurrentVersionIsUpToDate  = "当前版本";
        public static string F_TheCurrentVersionIsUpToDate
        {
            // The default text is the same as _F_CurrVersion's, and null reads back as an empty
            // string.
            get => _F_TheCurrentVersionIsUpToDate??"";
            set
            {
                _F_TheCurrentVersionIsUpToDate = value;
                RegisterPropertyChanged(nameof(F_TheCurrentVersionIsUpToDate));
                // Also announces F_UpdateCurrVersion, so bindings on that name re-read it after
                // this text changes.
                RegisterPropertyChanged(nameof(F_UpdateCurrVersion));
            }
        }
        #endregion

        #region 设置窗口物理量

        //授权信息
        private static string _F_AuthorizationImformation = "授权信息";
        /// <summary>
        /// Settings-window texts follow. The license period and date labels get a colon on read,
        /// and most others are returned as stored or with null mapped to empty.
        /// </summary>
        public static string F_AuthorizationImformation
        {
            get => _F_AuthorizationImformation;
            set
            {
                _F_AuthorizationImformation = value;
                RegisterPropertyChanged(nameof(F_AuthorizationImformation));
            }
        }

        //授权周期
        private static string _F_AuthorizationDate = "授权周期";
        /// <summary>
        /// Period, start and end labels read with a colon: an assigned "Start date" reads as "Start
        /// date:".
        /// </summary>
        public static string F_AuthorizationDate
        {
            get => _F_AuthorizationDate+":";
            set
            {
                _F_AuthorizationDate = value;
                RegisterPropertyChanged(nameof(F_AuthorizationDate));
            }
        }

        //授权开始日期
        private static string _F_AuthStart = "授权开始日期";
        public static string F_AuthStart
        {
            get => _F_AuthStart+":";
            set
            {
                _F_AuthStart = value;
                RegisterPropertyChanged(nameof(F_AuthStart));
            }
        }

        //授权结束日期
        private static string _F_AuthEnd = "授权结束日期";
        public static string F_AuthEnd
        {
            get => _F_AuthEnd+":";
            set
            {
                _F_AuthEnd = value;
                RegisterPropertyChanged(nameof(F_AuthEnd));
            }
        }
        
        //默认品牌设置
        private static string _F_DefaultBrandSetting = "默认品牌设置";
        /// <summary>
        /// Default-brand texts map null to empty on read and are returned without a colon.
        /// </summary>
        public static string F_DefaultBrandSetting
        {
            get => _F_DefaultBrandSetting??"";
            set
            {
                _F_DefaultBrandSetting = value;
                RegisterPropertyChanged(nameof(F_DefaultBrandSetting));
            }
        }
        //您还没有设置默认展示品牌，设置后才能使用软件，请在下方设置！
        private static string _F_BrandSettingTip = "您还没有设置默认展示品牌，设置后才能使用软件，请在下方设置！";
        public static string F_BrandSettingTip
        {
            get => _F_BrandSettingTip??"";
            set
            {
                _F_BrandSettingTip = value;
                RegisterPropertyChanged(nameof(F_BrandSettingTip));
            }
        }
        //您好{{name}}
        private static string _F_HelloName = "{$Name}，您好！";
        public static string F_HelloName
        {
            // The {$Name} token is replaced on every read with the current user's name from the
            // UIUserInfoData singleton: "{$Name}, hello" with user "abc" gives "abc, hello". When
            // UserInfo is null, the null replacement removes the token. Only the setter raises a
            // notification, so a binding re-reads the name when the template is set or when other
            // code calls RegisterPropertyChanged with this name. A translated template must keep
            // the {$Name} token.
            get => _F_HelloName.Replace("{$Name}", UIData.UIUserInfoData.GetInstance().UserInfo?.Username)??"";
            set
            {
                _F_HelloName = value;
                RegisterPropertyChanged(nameof(F_HelloName));
            }
        }
        //您的账户授权
        private static string _F_AccountAuthAboutExpireBegin = "您的账户授权";
        public static string F_AccountAuthAboutExpireBegin
        {
            get => _F_AccountAuthAboutExpireBegin??"";
            set
            {
                _F_AccountAuthAboutExpireBegin = value;
                RegisterPropertyChanged(nameof(F_AccountAuthAboutExpireBegin));
            }
        }
        //{$N}日后({$Y-M-D})
        private static string _F_AccountAuthAboutExpire = "{$N}日后({$Y_M_D})";
        public static string F_AccountAuthAboutExpire
        {
            // Built on each read. {$N} becomes the days left until ExpiresOnDate as a fractional
            // double: exactly 36 hours left gives "1.5", and a past date gives a negative number.
            // {$Y_M_D} becomes the ExpiresOn string. ExpiresOnDate must have a value when this is
            // read, since .Value on an empty nullable throws. Translations must keep both tokens
            // exactly as the code spells them.
            get => _F_AccountAuthAboutExpire.Replace("{$N}", (UIData.UIUserInfoData.GetInstance().ExpiresOnDate.Value-DateTime.Now).TotalDays.ToString()).Replace("{$Y_M_D}", UIData.UIUserInfoData.GetInstance().ExpiresOn);
            set
            {
                _F_AccountAuthAboutExpire = value;
                RegisterPropertyChanged(nameof(F_AccountAuthAboutExpire));
            }
        }
        //即将到期，请尽快处理！
        private static string _F_AccountAuthAboutExpireEnd = "即将到期，请尽快处理！";
        /// <summary>
        /// Returned without a colon and with null mapped to empty, like the texts around it.
        /// </summary>
        public static string F_AccountAuthAboutExpireEnd
        {
            get => _F_AccountAuthAboutExpireEnd??"";
            set
            {
                _F_AccountAuthAboutExpireEnd = value;
                RegisterPropertyChanged(nameof(F_AccountAuthAboutExpireEnd));
            }
        }
        //过期提醒
        private static string _F_OverdueReminder = "过期提醒";
        public static string F_OverdueReminder
        {
            get => _F_OverdueReminder??"";
            set
            {
                _F_OverdueReminder = value;
                RegisterPropertyChanged(nameof(F_OverdueReminder));
            }
        }
        //抱歉，您的账号授权已经过期，如需继续使用，请更新授权或重新注册！
        private static string _F_AccountAuthExpire = "抱歉，您的账号授权已经过期，如需继续使用，请更新授权或重新注册！";
        public static string F_AccountAuthExpire
        {
            get => _F_AccountAuthExpire??"";
            set
            {
                _F_AccountAuthExpire = value;
                RegisterPropertyChanged(nameof(F_AccountAuthExpire));
            }
        }

        //价格
        private static string _F_Price = "价格";
        /// <summary>
        /// Setting the price label also rebuilds the combined F_Price_Unit text from the new label,
        /// the UIConstant separator and the current unit, then notifies F_Price and F_Price_Unit in
        /// that order.
        /// </summary>
        public static string F_Price
        {
            get => _F_Price ?? "";
            set
            {
                _F_Price = value;
                RegisterPropertyChanged(nameof(F_Price));
                // Reads F_PriceUnit through its getter, so a null unit contributes an empty
                // string. Label "Price" with unit "USD" gives "Price", then the separator, then
                // "USD".
                _F_Price_Unit = value + UIConstant.DEF_PRINTSEPARATOR_SYSTEM +F_PriceUnit;
                RegisterPropertyChanged(nameof(F_Price_Unit));
            }
        }
        //价格单位
        private static string _F_PriceUnit = "元";
        public static string F_PriceUnit
        {
            get => _F_PriceUnit ?? "";
            set
            {
                _F_PriceUnit = value;
                RegisterPropertyChanged(nameof(F_PriceUnit));
                // Mirror of the F_Price setter: the new unit is appended after the current label,
                // so the combined text stays in step whichever part changes last.
                _F_Price_Unit = F_Price + UIConstant.DEF_PRINTSEPARATOR_SYSTEM + value;
                RegisterPropertyChanged(nameof(F_Price_Unit));
            }
        }
        /// <summary>
        /// Seed used only until F_Price or F_PriceUnit is first set. It is not derived from the two
        /// defaults at run time; it changes only through those setters.
        /// </summary>
        private static string _F_Price_Unit = "价格/元";
        public static string F_Price_Unit
        {
            get => _F_Price_Unit ?? "";
            // Assignments are ignored; the combined text changes only through the F_Price and
            // F_PriceUnit setters.
            set
            {
            }
        }
        //请输入价格
        private static string _F_PleaseEnterPrice = "请输入价格";
        /// <summary>
        /// Prompt text kept separate from F_Price, so changing it does not touch F_Price_Unit.
        /// </summary>
        public static string F_PleaseEnterPrice
        {
            get => _F_PleaseEnterPrice ?? "";
            set
            {
                _F_PleaseEnterPrice = value;
                RegisterPropertyChanged(nameof(F_PleaseEnterPrice));
            }
        }
        //操作
        private static string _F_Operation = "操作";
        public static string F_Operation
        {
            get => _F_Operation ?? "";
            set
            {
                _F_Operation = value;
                RegisterPropertyChanged(nameof(F_Operation));
            }
        }

        #endregion
    }
}
