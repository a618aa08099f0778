/*
 * Turns unit-bearing value-object DTOs into display strings through extension methods, with one
 * static class per DTO type. Each method returns the empty string for a null object. Otherwise it
 * passes Value and a digit count Dit to one of the UIData.NumberOpt helpers (NumberValidBit,
 * NumberAfterdecimalBit, ParseDecimal or ParseDecimalValid), and the unit variants append a space
 * and UnitText. Default Dit differs by type, and some methods ignore Dit and write Value through
 * string.Format instead. The classes share no state, and private methods can be called only from
 * inside their own class.
 */
using ALRITRA.Dtos;

namespace AirCooledProductSelectSystem
{
    /// <summary>
    /// 质量参数对象Dto扩展
    /// </summary>
    public static class MassValueObjectDtoExtension
    {
        /// <summary>
        /// 解析数值保留小数点前后几位
        /// </summary>
        public static string ParsDitValue(this MassValueObjectDto thisobj, int Dit = 2)
        {
            // A null DTO gives "" instead of a NullReferenceException; every method in this file
            // opens with the same guard.
            if (thisobj == null)
            {
                return "";
            }
            // The ?? turns a null result from NumberValidBit into "", so this method never returns
            // null; with no argument the helper receives Dit 2.
            return UIData.NumberOpt.NumberValidBit(thisobj.Value, Dit) ?? "";
        }

        /// <summary>
        /// 解析数值和单位，保留小数位后N位(如果是22 转成22.00 )
        /// </summary>
        public static string ValueUnitText(this MassValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            // Calls the same helper with the same default Dit as ValidBitValueUnitText below, so
            // both return identical text for one object. A null helper result becomes empty text
            // in the concatenation, which leaves a leading space before UnitText.
            return UIData.NumberOpt.NumberValidBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }

        /// <summary>
        /// 解析数值和单位，保留小数位有效N位
        /// </summary>
        public static string ValidBitValueUnitText(this MassValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            return UIData.NumberOpt.NumberValidBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }

        /// <summary>
        /// 解析数值和单位，保留小数后N位
        /// </summary>
        private static string AfterValidBitValueUnitText(this MassValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            // Uses NumberAfterdecimalBit instead of NumberValidBit; being a private extension, it
            // can be called only from inside this class.
            return UIData.NumberOpt.NumberAfterdecimalBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }

        /// <summary>
        /// 解析数值保留小数点前后几位和单位
        /// </summary>
        private static string ParseDecimalValueUnitText(this MassValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            // string.Format writes a null argument as empty text, so the result always keeps the
            // space and UnitText.
            return string.Format("{0} {1}", UIData.NumberOpt.ParseDecimal(thisobj.Value, Dit), thisobj.UnitText);
        }
    }

    /// <summary>
    /// COP values get all three formatting routes, NumberValidBit, NumberAfterdecimalBit and
    /// ParseDecimal, each with default Dit 2.
    /// </summary>
    public static class CoefficientOfPerformanceValueObjectDtoExtension 
    {
        /// <summary>
        /// 解析数值和单位，保留小数位有效N位
        /// </summary>
        public static string ValidBitValueUnitText(this CoefficientOfPerformanceValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            return UIData.NumberOpt.NumberValidBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }

        /// <summary>
        /// 解析数值和单位，保留小数后N位
        /// </summary>
        public static string AfterValidBitValueUnitText(this CoefficientOfPerformanceValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            return UIData.NumberOpt.NumberAfterdecimalBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }

        /// <summary>
        /// 解析数值保留小数点前后几位和单位
        /// </summary>
        public static string ParseDecimalValueUnitText(this CoefficientOfPerformanceValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            return string.Format("{0} {1}", UIData.NumberOpt.ParseDecimal(thisobj.Value, Dit), thisobj.UnitText);
        }
    }

    /// <summary>
    /// Heating capacity defaults to Dit 4, twice the Mass default, when the caller passes none.
    /// </summary>
    public static class HeatingCapacityValueObjectDtoExtension 
    {
        /// <summary>
        /// 解析数值和单位，保留小数位有效N位
        /// </summary>
        public static string ValidBitValueUnitText(this HeatingCapacityValueObjectDto thisobj, int Dit = 4)
        {
            if (thisobj == null)
            {
                return "";
            }
            return UIData.NumberOpt.NumberValidBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }
    }

    /// <summary>
    /// Same shape and default Dit 4 as the heating capacity extension.
    /// </summary>
    public static class RefrigeratingCapacityValueObjectDtoExtension 
    {
        /// <summary>
        /// 解析数值和单位，保留小数位有效N位
        /// </summary>
        public static string ValidBitValueUnitText(this RefrigeratingCapacityValueObjectDto thisobj, int Dit = 4)
        {
            if (thisobj == null)
            {
                return "";
            }
            return UIData.NumberOpt.NumberValidBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }
    }

    public static class AcreageValueObjectDtoExtension
    {
        /// <summary>
        /// 解析数值和单位，保留小数位后N位(如果是22 转成22.00 )
        /// </summary>
        public static string ValueUnitText(this AcreageValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            // Dit is not read here: Value goes through string.Format with its type's default
            // formatting in the current culture, and NumberOpt is bypassed, so Value 22 is written
            // as "22" before the space and UnitText.
            return string.Format("{0} {1}",thisobj.Value, thisobj.UnitText);
        }

        /// <summary>
        /// 解析数值和单位，保留小数位有效N位
        /// </summary>
        private static string ValidBitValueUnitText(AcreageValueObjectDto thisobj, int Dit = 2)
        {
            // This one and the two below have no this modifier, so they are ordinary private
            // static helpers, callable only inside this class with the DTO passed as an argument.
            if (thisobj == null)
            {
                return "";
            }
            return UIData.NumberOpt.NumberValidBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }

        /// <summary>
        /// 解析数值和单位，保留小数后N位
        /// </summary>
        private static string AfterValidBitValueUnitText(AcreageValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            // Same pattern as ValidBitValueUnitText above, but calls NumberAfterdecimalBit instead
            // of NumberValidBit.
            return UIData.NumberOpt.NumberAfterdecimalBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }

        /// <summary>
        /// 解析数值保留小数点前后几位和单位
        /// </summary>
        private static string ParseDecimalValueUnitText(AcreageValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            return string.Format("{0} {1}", UIData.NumberOpt.ParseDecimal(thisobj.Value, Dit), thisobj.UnitText);
        }
    }

    /// <summary>
    /// 温度参数对象Dto扩展
    /// </summary>
    public static class TemperatureValueObjectDtoExtension
    {
        /// <summary>
        /// 解析数值保留小数点前后几位
        /// </summary>
        public static string ParsDitAfterValidBitValue(this TemperatureValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            // Uses NumberAfterdecimalBit, unlike the Mass ParsDitValue; the ?? again maps a null
            // result to "".
            return UIData.NumberOpt.NumberAfterdecimalBit(thisobj.Value, Dit)?? "";
        }

        /// <summary>
        /// 解析数值和单位，保留小数后N位
        /// </summary>
        public static string AfterValidBitValueUnitText(this TemperatureValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            return UIData.NumberOpt.NumberAfterdecimalBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }
    }

    /// <summary>
    /// 体积流量参数对象Dto扩展
    /// </summary>
    public static class VolumeFlowrateValueObjectDtoExtension
    {
        /// <summary>
        /// 解析数值保留小数点前后几位
        /// </summary>
        public static string ParsDitValue(this VolumeFlowrateValueObjectDto thisobj, int Dit = 4)
        {
            if (thisobj == null)
            {
                return "";
            }
            // Volume flow rate defaults to Dit 4; this and ValidBitValueUnitText differ only in
            // the appended space and UnitText.
            return UIData.NumberOpt.NumberValidBit(thisobj.Value, Dit)??"";
        }

        /// <summary>
        /// 解析数值和单位，保留小数位有效N位
        /// </summary>
        public static string ValidBitValueUnitText(this VolumeFlowrateValueObjectDto thisobj, int Dit = 4)
        {
            if (thisobj == null)
            {
                return "";
            }
            return UIData.NumberOpt.NumberValidBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }
    }

    public static class WaterPressureDropValueObjectDtoExtension 
    {
        /// <summary>
        /// 解析数值保留小数点前后几位
        /// </summary>
        public static string ParsDitValidBitValue(this WaterPressureDropValueObjectDto thisobj, int Dit = 3)
        {
            if (thisobj == null)
            {
                return "";
            }
            // Water pressure drop defaults to Dit 3 in both of its methods.
            return UIData.NumberOpt.NumberValidBit(thisobj.Value, Dit) ?? "";
        }

        /// <summary>
        /// 解析数值和单位，保留小数位有效N位
        /// </summary>
        public static string ValidBitValueUnitText(this WaterPressureDropValueObjectDto thisobj, int Dit = 3)
        {
            if (thisobj == null)
            {
                return "";
            }
            // Gives ParsDitValidBitValue's text plus a space and UnitText whenever the helper
            // returns non-null.
            return UIData.NumberOpt.NumberValidBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }
    }

    public static class LengthValueObjectDtoExtension
    {
        /// <summary>
        /// 解析数值保留小数点前后几位
        /// </summary>
        public static string ParsDitValue(this LengthValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            // Dit is ignored; Value is written by string.Format as is, the same text ValueUnitText
            // places before its unit.
            return string.Format("{0}", thisobj.Value);
        }

        /// <summary>
        /// 解析数值和单位，保留小数位后N位(如果是22 转成22.00 )
        /// </summary>
        public static string ValueUnitText(this LengthValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            return string.Format("{0} {1}",thisobj.Value, thisobj.UnitText);
        }

        /// <summary>
        /// 解析数值，保留小数位有效N位
        /// </summary>
        public static string ValidBitValueUnitText(this LengthValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            // No unit is appended here; adding "" turns a null helper result into "", as ?? does
            // in other classes.
            return UIData.NumberOpt.NumberValidBit(thisobj.Value, Dit) + "";
        }

        /// <summary>
        /// 解析数值和单位，保留小数位有效N位
        /// </summary>
        public static string AfterValidBitValueUnitText(this LengthValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            // Calls NumberValidBit, not NumberAfterdecimalBit, so the result is
            // ValidBitValueUnitText's text followed by a space and UnitText.
            return UIData.NumberOpt.NumberValidBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }

        /// <summary>
        /// 解析数值保留小数点前后几位和单位
        /// </summary>
        private static string ParseDecimalValueUnitText(this LengthValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            return string.Format("{0} {1}", UIData.NumberOpt.ParseDecimal(thisobj.Value, Dit), thisobj.UnitText);
        }
    }

    public static class DiameterValueObjectDtoExtension
    {
        /// <summary>
        /// 解析数值保留小数点前后几位
        /// </summary>
        public static string ParsDitValue(this DiameterValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            // Diameter mirrors Length method by method, with the same defaults and the same
            // ignored Dit in ParsDitValue and ValueUnitText.
            return string.Format("{0}", thisobj.Value);
        }

        /// <summary>
        /// 解析数值和单位，保留小数位后N位(如果是22 转成22.00 )
        /// </summary>
        public static string ValueUnitText(this DiameterValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            return string.Format("{0} {1}",thisobj.Value, thisobj.UnitText);
        }

        /// <summary>
        /// 解析数值，保留小数位有效N位
        /// </summary>
        public static string ValidBitValueUnitText(this DiameterValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            return UIData.NumberOpt.NumberValidBit(thisobj.Value, Dit) + "";
        }

        /// <summary>
        /// 解析数值和单位，保留小数位有效N位
        /// </summary>
        public static string AfterValidBitValueUnitText(this DiameterValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            return UIData.NumberOpt.NumberValidBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }

        /// <summary>
        /// 解析数值保留小数点前后几位和单位
        /// </summary>
        private static string ParseDecimalValueUnitText(this DiameterValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            return string.Format("{0} {1}", UIData.NumberOpt.ParseDecimal(thisobj.Value, Dit), thisobj.UnitText);
        }
    }
    /// <summary>
    /// 功率参数对象Dto扩展
    /// </summary>
    public static class PowerValueObjectDtoExtension
    {
        /// <summary>
        /// 解析数值保留小数点前后几位
        /// </summary>
        public static string ParsDitValue(this PowerValueObjectDto thisobj, int Dit = 4)
        {
            if (thisobj == null)
            {
                return "";
            }
            // There is no ?? fallback here, so a null from NumberValidBit reaches the caller as
            // null, unlike the Mass, flow-rate and pressure-drop versions.
            return UIData.NumberOpt.NumberValidBit(thisobj.Value, Dit);
        }

        /// <summary>
        /// 解析数值和单位，保留小数位有效N位
        /// </summary>
        public static string ValidBitValueUnitText(this PowerValueObjectDto thisobj, int Dit = 4)
        {
            if (thisobj == null)
            {
                return "";
            }
            // Same default Dit 4 as ParsDitValue, so the number part of both matches.
            return UIData.NumberOpt.NumberValidBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }
    }

    /// <summary>
    /// 污垢系数参数对象Dto扩展
    /// </summary>
    public static class FoulingFactorValueObjectDtoExtension
    {
        /// <summary>
        /// 解析数值和单位，保留小数位有效N位
        /// </summary>
        public static string ValidBitValueUnitText(this FoulingFactorValueObjectDto thisobj, int Dit = 3)
        {
            if (thisobj == null)
            {
                return "";
            }
            // Fouling factor shares the water pressure drop default of 3 digits.
            return UIData.NumberOpt.NumberValidBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }
    }

    /// <summary>
    /// 体积参数对象Dto扩展
    /// </summary>
    public static class VolumeValueObjectDtoExtension
    {
        /// <summary>
        /// 解析数值保留小数点前后几位
        /// </summary>
        public static string ParsDitValue(this VolumeValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            // Dit is ignored, as in the Length and Diameter versions.
            return string.Format("{0}", thisobj.Value);
        }

        /// <summary>
        /// 解析数值和单位，保留小数位后N位(如果是22 转成22.00 )
        /// </summary>
        public static string ValueUnitText(this VolumeValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            return string.Format("{0} {1}",thisobj.Value, thisobj.UnitText);
        }

        /// <summary>
        /// 解析数值和单位，保留小数位有效N位
        /// </summary>
        private static string ValidBitValueUnitText(this VolumeValueObjectDto thisobj, int Dit = 3)
        {
            if (thisobj == null)
            {
                return "";
            }
            // Private with default Dit 3, while the other Volume helpers default to 2.
            return UIData.NumberOpt.NumberValidBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }

        /// <summary>
        /// 解析数值和单位，保留小数后N位
        /// </summary>
        private static string AfterValidBitValueUnitText(this VolumeValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            return UIData.NumberOpt.NumberAfterdecimalBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }

        /// <summary>
        /// 解析数值保留小数点前后几位和单位
        /// </summary>
        private static string ParseDecimalValueUnitText(this VolumeValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            return string.Format("{0} {1}", UIData.NumberOpt.ParseDecimal(thisobj.Value, Dit), thisobj.UnitText);
        }
    }

    /// <summary>
    /// 电参数对象Dto扩展
    /// </summary>
    public static class ElectricityValueObjectDtoExtension
    {
        /// <summary>
        /// 解析数值保留小数点前后几位
        /// </summary>
        public static string ParsDitValue(this ElectricityValueObjectDto thisobj, int Dit = 1)
        {
            if (thisobj == null)
            {
                return "";
            }
            // Electricity defaults to Dit 1 throughout, and this method passes a null helper
            // result straight through.
            return UIData.NumberOpt.NumberAfterdecimalBit(thisobj.Value, Dit);
        }

        /// <summary>
        /// 解析数值和单位，保留小数位后N位(如果是22 转成22.00 )
        /// </summary>
        public static string ValueUnitText(this ElectricityValueObjectDto thisobj, int Dit = 1)
        {
            if (thisobj == null)
            {
                return "";
            }
            // Delegates to the private ParseDecimalValueUnitText below, which calls
            // NumberAfterdecimalBit instead of ParseDecimal; with the default Dit the helper
            // receives 1, and the result is its text, a space and UnitText. The guard above means
            // the helper's own null check is never reached from here.
            return ParseDecimalValueUnitText(thisobj, Dit);
        }

        /// <summary>
        /// 解析数值和单位，保留小数位有效N位
        /// </summary>
        private static string ValidBitValueUnitText(ElectricityValueObjectDto thisobj, int Dit = 1)
        {
            if (thisobj == null)
            {
                return "";
            }
            // The only call to ParseDecimalValid in this file; string.Format renders a null result
            // as empty text.
            return string.Format("{0} {1}", UIData.NumberOpt.ParseDecimalValid(thisobj.Value, Dit), thisobj.UnitText);
        }

        /// <summary>
        /// 解析数值和单位，保留小数后N位
        /// </summary>
        private static string AfterValidBitValueUnitText(ElectricityValueObjectDto thisobj, int Dit = 1)
        {
            if (thisobj == null)
            {
                return "";
            }
            return UIData.NumberOpt.NumberAfterdecimalBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }

        /// <summary>
        /// 解析数值和单位，保留小数后N位
        /// </summary>
        private static string ParseDecimalValueUnitText(ElectricityValueObjectDto thisobj, int Dit = 1)
        {
            if (thisobj == null)
            {
                return "";
            }
            // Same body as AfterValidBitValueUnitText above, so ValueUnitText returns the same
            // text that method would.
            return UIData.NumberOpt.NumberAfterdecimalBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }
    }

    public static class OutsidePressureValueObjectDtoExtension 
    {
        /// <summary>
        /// 解析数值和单位
        /// </summary>
        public static string ValueUnitText(this OutsidePressureValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            // Delegates to ParseDecimalValueUnitText, so outside pressure is shown through
            // NumberOpt.ParseDecimal with default Dit 2.
            return ParseDecimalValueUnitText(thisobj, Dit);
        }

        /// <summary>
        /// 解析数值和单位，保留小数位有效N位
        /// </summary>
        private static string ValidBitValueUnitText(this OutsidePressureValueObjectDto thisobj, int Dit = 3)
        {
            if (thisobj == null)
            {
                return "";
            }
            // Private, with default Dit 3 unlike the other outside-pressure methods.
            return UIData.NumberOpt.NumberValidBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }

        /// <summary>
        /// 解析数值和单位，保留小数后N位
        /// </summary>
        private static string AfterValidBitValueUnitText(this OutsidePressureValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            return UIData.NumberOpt.NumberAfterdecimalBit(thisobj.Value, Dit) + " " + thisobj.UnitText;
        }

        /// <summary>
        /// 解析数值保留小数点前后几位和单位
        /// </summary>
        private static string ParseDecimalValueUnitText(OutsidePressureValueObjectDto thisobj, int Dit = 2)
        {
            if (thisobj == null)
            {
                return "";
            }
            // Non-extension private helper that ValueUnitText calls with the caller's Dit.
            return string.Format("{0} {1}", UIData.NumberOpt.ParseDecimal(thisobj.Value, Dit), thisobj.UnitText);
        }
    }
}
