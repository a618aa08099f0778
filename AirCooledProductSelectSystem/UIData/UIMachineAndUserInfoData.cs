/*
 * Holds application-wide data for the selection UI. UIMachineData is a static cache of reference
 * lists, IPLV/NPLV norm values and coefficient limits, and its Check methods compare a user entry
 * against those limits. UIUserInfoData is a lazily created shared instance that holds the
 * logged-in user and the authorization data. Permission checks, authorized brand series and
 * authorization dates and periods are read from it. Both classes rely on other code filling their
 * members first; until then the Check methods return Fail, CheckPermission returns false and Brand
 * returns an empty array.
 */
using ALRITRA.ValueObjects;
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using ALRITRA.Dtos;
using System.Linq;
using AirCooledProductSelectSystem.Entities;
using AirCooledProductSelectSystem.Enums;

namespace AirCooledProductSelectSystem.UIData
{
    public static class UIMachineData
    {
        #region 基础数据

        /// <summary>
        /// UI底层单位组单位，单机组的单位数据来源
        /// 由于单位组要求单位数据一致，原则上选择机组修改单位后可以用该缓存转换成其他单位组
        /// </summary>
        public static UnitGroupDto DefSysUnitGroup { get; set; }
        /// <summary>
        /// 修正系数提示范围
        /// </summary>
        public static CoefficientLimitRangDto LimitRangCoefficient { get; set; }
        /// <summary>
        /// 检查冷冻水出水温度、冷却温度的输入范围
        /// </summary>
        /// <param name="Key">输入框的key</param>
        /// <param name="Concentration">浓度</param>
        /// <returns>检查对象</returns>
        public static InputCheckResult CheckColdCorrectsInputRange(string Key, decimal Concentration)
        {
            // The result starts as Fail with max and min set to 0. Result changes only when the
            // entry lies below Min (LowerLimit) or above Max (UpperLimit), and max and min are not
            // filled in here.
            InputCheckResult entity = new InputCheckResult() { Result = Enums.EnumInputRange.Fail, max = 0, min = 0 };
            // If either the limits or the concentration table is missing, the result stays at
            // Fail.
            if (LimitRangCoefficient == null || LimitRangCoefficient.ColdConcentrations == null)
            {
                return entity;
            }
            LimitRangDto limitRangDto = null;
            // The key selects which input box's range applies; an unknown key also returns Fail.
            if (LimitRangCoefficient.ColdConcentrations.ContainsKey(Key))
            {
                limitRangDto = LimitRangCoefficient.ColdConcentrations[Key];
            }
            if (limitRangDto == null)
            {
                return entity;
            }
            // The comparisons are strict, so an entry equal to Min or Max leaves Result unchanged.
            if (Concentration < limitRangDto.Min)
            {
                entity.Result = EnumInputRange.LowerLimit;
            }
            if (Concentration > limitRangDto.Max)
            {
                entity.Result = EnumInputRange.UpperLimit;
            }
            return entity;
        }
        /// <summary> 
        /// 检查海拔修正系数的输入范围 
        /// </summary> 
        /// <param name="AltitudeCorrect">输入框的value</param> 
        /// <returns>检查对象</returns> 
        public static InputCheckResult CheckAltitudeCorrectInputRange(decimal AltitudeCorrect)
        {
            // Follows the same pattern as the concentration check, but uses the single Elevation
            // range instead of a keyed one.
            InputCheckResult entity = new InputCheckResult() { Result = Enums.EnumInputRange.Fail, max = 0, min = 0 };
            if (LimitRangCoefficient == null || LimitRangCoefficient.Elevation == null)
            {
                return entity;
            }
            if (AltitudeCorrect < LimitRangCoefficient.Elevation.Min)
            {
                entity.Result = EnumInputRange.LowerLimit;
            }
            if (AltitudeCorrect > LimitRangCoefficient.Elevation.Max)
            {
                entity.Result = EnumInputRange.UpperLimit;
            }
            return entity;
        }
        /// <summary>
        /// 检查污垢修正系数输入范围
        /// </summary>
        public static InputCheckResult CheckFoulingCorrectInputRange(decimal FoulingCorrect)
        {
            InputCheckResult entity = new InputCheckResult() { Result = Enums.EnumInputRange.Fail, max = 0, min = 0 };
            if (LimitRangCoefficient == null || LimitRangCoefficient.Fouling == null)
            {
                return entity;
            }
            if (FoulingCorrect < LimitRangCoefficient.Fouling.Min)
            {
                entity.Result = EnumInputRange.LowerLimit;
            }
            if (FoulingCorrect > LimitRangCoefficient.Fouling.Max)
            {
                entity.Result = EnumInputRange.UpperLimit;
            }
            return entity;
        }
        /// <summary>
        /// 检查流量修正系数输入范围
        /// </summary>
        public static InputCheckResult CheckFlowCorrectInputRange(decimal FoulingCorrect)
        {
            // Compares against the Flow range; the parameter name is reused from the fouling
            // check.
            InputCheckResult entity = new InputCheckResult() { Result = Enums.EnumInputRange.Fail, max = 0, min = 0 };
            if (LimitRangCoefficient == null || LimitRangCoefficient.Flow == null)
            {
                return entity;
            }
            if (FoulingCorrect < LimitRangCoefficient.Flow.Min)
            {
                entity.Result = EnumInputRange.LowerLimit;
            }
            if (FoulingCorrect > LimitRangCoefficient.Flow.Max)
            {
                entity.Result = EnumInputRange.UpperLimit;
            }
            return entity;
        }
        #endregion

        #region IPLV
        /// <summary>
        /// Each string key maps to a list of IPLV norm values. The property has no initializer, so
        /// it is null until assigned.
        /// </summary>
        public static System.Collections.Generic.IDictionary<string,IList<PLVNormValueObject>> IPLVColdNormValues
        {
            set;
            get;
        }
        #endregion
        
        #region NPLV
        /// <summary>
        /// The NPLV counterpart of IPLVColdNormValues; it is also null until assigned.
        /// </summary>
        public static System.Collections.Generic.IDictionary<string, IList<NPLVNormValueObject>> NPLVColdNormValues
        {
            set;
            get;
        }
        #endregion

        #region 选型


        /// <summary>
        /// 系列描述
        /// </summary>
        public static System.Collections.Generic.IList<SeriesDto> Series { set; get; } = new System.Collections.Generic.List<SeriesDto>();

        /// <summary>
        /// 机组列表
        /// </summary>
        public static System.Collections.Generic.IList<MachineDto> MachineInfos { set; get; } = new System.Collections.Generic.List<MachineDto>();

        /// <summary>
        /// 机型列表
        /// </summary>
        public static System.Collections.Generic.IList<MachineBrandCrewModelDto> MachineBrandCrewModels { set; get; } = new System.Collections.Generic.List<MachineBrandCrewModelDto>();

        /// <summary>
        /// 机型价格列表
        /// </summary>
        public static System.Collections.Generic.IList<CrewModelPriceDto> MachinePriceDataList = new System.Collections.Generic.List<CrewModelPriceDto>();

        /// <summary>
        /// 冷媒列表
        /// </summary>
        public static System.Collections.Generic.IList<MachineParamValueDto> RefrigeratingsList = new System.Collections.Generic.List<MachineParamValueDto>();

        /// <summary>
        /// 电源集合
        /// </summary>
        public static IList<VoltageSupplyDto> VoltageSupplies { get; set; } = new List<VoltageSupplyDto>();

        /// <summary>
        /// 载冷剂集合
        /// </summary>
        public static System.Collections.Generic.IList<MachineParamValueDto> CryogenList = new System.Collections.Generic.List<MachineParamValueDto>();
        #endregion

        #region ComboxList

        /// <summary>
        /// 控制方式
        /// </summary>
        public static IList<MachineParamValueDto> ControlModeList = new List<MachineParamValueDto>();


        /// <summary>
        /// 压操作范围
        /// </summary>
        public static IList<MachineParamValueDto> OperatingRangeList = new List<MachineParamValueDto>();

        /// <summary>
        /// 启动方式
        /// </summary>
        public static IList<MachineParamValueDto> StartingModeList = new List<MachineParamValueDto>();

        /// <summary>
        /// 扬程list
        /// </summary>
        public static IList<MachineParamValueDto> liftList = new List<MachineParamValueDto>();

        /// <summary>
        /// 水泵数量list
        /// </summary>
        public static IList<MachineParamValueDto> NumberOfPumpsList = new List<MachineParamValueDto>();

        /// <summary>
        /// 水泵类型
        /// </summary>
        public static IList<MachineParamValueDto> PumpTypeList = new List<MachineParamValueDto>();

        /// <summary>
        /// 换热器类型
        /// </summary>
        public static IList<MachineParamValueDto> HeatExchangerTypeList = new List<MachineParamValueDto>();

        /// <summary>
        /// 换热器型号
        /// </summary>
        public static IList<MachineParamValueDto> HeatExchangerCodeList = new List<MachineParamValueDto>();

        /// <summary>
        /// 冷水接管方式
        /// </summary>
        public static IList<MachineParamValueDto> WaterHeatConnectionTypeList = new List<MachineParamValueDto>();

        /// <summary>
        /// 压缩机类型
        /// </summary>
        public static IList<MachineParamValueDto> CompressorTypeList = new List<MachineParamValueDto>();

        /// <summary>
        /// 压缩机品牌
        /// </summary>
        public static IList<MachineParamValueDto> CompressorBrandList = new List<MachineParamValueDto>();
        #endregion
    }

    /// <summary>
    /// A single shared holder of login data, obtained through GetInstance.
    /// </summary>
    public class UIUserInfoData
    {
        private static UIUserInfoData _uIUserInfoData;
        private UserInfomationDto _userInfo;
        private AccreditInfomationDto _accreditinfo;

        /// <summary>
        /// Creates the instance on the first call and returns that same instance afterwards.
        /// </summary>
        public static UIUserInfoData GetInstance()
        {
            if (_uIUserInfoData == null)
            {
                _uIUserInfoData = new UIUserInfoData();
            }
            return _uIUserInfoData;
        }

        /// <summary>
        /// Clears the user and authorization data but keeps the instance. A later GetInstance
        /// returns the same object with both members null.
        /// </summary>
        public static void Dispose()
        {
            if (_uIUserInfoData != null)
            {
                _uIUserInfoData._userInfo = null;
                _uIUserInfoData._accreditinfo = null;
            }
        }
        /// <summary>
        /// 用户信息数据，登陆成功后赋值
        /// </summary>
        public UserInfomationDto UserInfo

        {
            get { return _userInfo; }
            set { _userInfo = value; }
        }

        /// <summary>
        /// 授权信息，登陆成功后赋值
        /// </summary>
        public ALRITRA.Dtos.AccreditInfomationDto AccreditInfomation
        {
            get { return _accreditinfo; }
            set { _accreditinfo = value; }
        }

        /// <summary>
        /// 权限验证
        /// </summary>
        /// <param name="Key">权限枚举key，需要将下划线_替换为英文的.,也就是枚举值</param>
        public bool CheckPermission(EnumPermission Key)
        {
            // Without authorization data, every permission is denied.
            if (_accreditinfo == null)
            {
                return false;
            }
            // Enum names use underscores where permission keys use dots; for example, a member
            // named A_B is looked up as "A.B". Only the presence of the key matters, not its
            // value.
            string curKey = Key.ToString().Replace("_", ".");
            if (!_accreditinfo.Permission.ContainsKey(curKey))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取授权品牌系列
        /// </summary>
        public ALRITRA.Entities.MainEntities.BrandSeries[] Brand
        {
            get
            {
                // Before authorization data is set, this returns an empty array rather than null.
                if (_accreditinfo == null)
                {
                    return new ALRITRA.Entities.MainEntities.BrandSeries[0];
                }
                return _accreditinfo.Brand;
            }
        }

        /// <summary>
        /// 授权开始
        /// </summary>
        public string StartTime
        {
            get
            {
                // Formatted with the "d" short date pattern of the current culture; null when no
                // start time is set.
                DateTime? time = _accreditinfo.AuthStartTime;
                if (time == null)
                {
                    return null;
                }
                return time.Value.ToString("d");
            }
        }

        /// <summary>
        /// 授权结束
        /// </summary>
        public string ExpiresOn
        {
            get
            {
                DateTime? time = _accreditinfo.ExpiresOn;
                if (time == null)
                {
                    return null;
                }
                return time.Value.ToString("d");
            }
        }
        /// <summary>
        /// 授权开始时间
        /// </summary>
        public DateTime? StartTimeDate
        {
            get
            {
                return _accreditinfo.AuthStartTime;
            }
        }
        public DateTime? ExpiresOnDate
        {
            get
            {
                return _accreditinfo.ExpiresOn;
            }
        }

        /// <summary>
        /// 即将过期日期
        /// </summary>
        public int AboutToOverdueDays
        {
            // A fixed number of days: 7.
            get { return 7; }
        }

        /// <summary>
        /// 授权期间
        /// </summary>
        public int[] Authorizationperiod
        {
            get
            {
                if (_accreditinfo == null)
                {
                    return null;
                }
                // Asks for the whole years and months between the start and the expiry.
                return DateInterval(_accreditinfo.ExpiresOn.Value, _accreditinfo.AuthStartTime.Value, diffResultFormat.yymm);
            }
        }

        private int[] DateInterval(DateTime d1, DateTime d2, diffResultFormat drf)
        {
            // Orders the two dates so that t1 is the later one, making the result independent of
            // argument order.
            DateTime t1, t2;
            if (d1 > d2)
            {
                t1 = d1;
                t2 = d2;
            }
            else
            {
                t1 = d2;
                t2 = d1;
            }
            int y, m;
            var m1 = t1.Year;
            var m2 = t1.Month;
            // Borrows a year when the later date's month comes earlier in the calendar. For
            // example, start month 11 of year Y and end month 3 of year Y+2 give m1 = Y+1 and m2 =
            // 15, so y = 1 and m = 4. The day of the month is ignored in the yy, mm and yymm
            // results.
            if (t1.Month < t2.Month)
            {
                m1--;
                m2 += 12;
            }
            y = m1 - t2.Year;
            m = m2 - t2.Month;
            if (drf == diffResultFormat.dd)
            {
                // The dd format returns the whole days of the exact time difference instead of
                // using the year and month arithmetic.
                TimeSpan t = t1 - t2;
                return new[] { t.Days };
            }
            else if (drf == diffResultFormat.mm) return new[] { m + y * 12 };
            else if (drf == diffResultFormat.yy) return new[] { y };
            else return new[] { y, m };
        }

        /// <summary>
        /// Selects what DateInterval returns: yymm gives two elements, years then months, and the
        /// other formats give a single value.
        /// </summary>
        private enum diffResultFormat
        {
            yymm = 0,
            yy = 1,
            mm = 2,
            dd = 3
        }
    }
}
