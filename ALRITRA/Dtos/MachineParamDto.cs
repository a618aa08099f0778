using ALRITRA.Enums;
using System;

namespace ALRITRA.Dtos
{
    public class MachineParamDto
    {
        public int Id
        {
            get;
            set;
        }
        /// <summary>
        /// 参数类型 0 => 单选类型 1 => 多选类型 2 => 下拉列表类型
        /// </summary>
        public MachineParamType Type
        {
            // Type decides whether a parameter takes one value, several values, or a choice from a
            // drop-down list.
            get;
            set;
        }
        /// <summary>
        /// 参数名称
        /// </summary>
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// 参数 Key
        /// </summary>
        public string Key
        {
            // This Key is the value that MachineParamValueDto.Key and
            // QueryMachineParamValueDto.Key refer to.
            get;
            set;
        }
        /// <summary>
        /// 参数备注
        /// </summary>
        public string Remarks
        {
            get;
            set;
        }
    }
}
