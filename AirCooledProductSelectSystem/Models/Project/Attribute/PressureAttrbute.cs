/*
 * An attribute that tags classes, constructors, fields, methods or properties, possibly several
 * times on one target, with a ControlType and an optional PrintAttribute string. The nested
 * GetCorrectPressure class supplies a ControlType constant for use in those tags.
 */
using System;

namespace AirCooledProductSelectSystem.Models.Project.Attribute
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor |
        AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Property,
       AllowMultiple = true)]
    public class PressureAttrbute : System.Attribute
    {
        private ControlType _controlType;

        public PressureAttrbute(ControlType controlType)
        {
            this._controlType = controlType;
        }

        /// <summary>
        /// Leaves ControlType at the enum's zero default until it is set, for example as a named
        /// argument.
        /// </summary>
        public PressureAttrbute() { }

        public ControlType ControlType
        {
            get { return _controlType; }
            set { _controlType = value; }
        }
        public string PrintAttribute { get; set; }

        /// <summary>
        /// 压力/压差量度
        /// </summary>
        public static class GetCorrectPressure
        {
            /// <summary>
            /// 量度选择（下拉框），报表中不打印
            /// </summary>
            public const ControlType Measuring = ControlType.Combox;
        }
    }
}
