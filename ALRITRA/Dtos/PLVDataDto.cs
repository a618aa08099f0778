using System.Collections.Generic;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// IPLV/NPLV 数据
    /// </summary>
    public class PLVDataDto
    {
        #region 属性
        public PLVDataDto()
        {
            // Starts as an empty list so points can be added without a null check; the field can
            // still be reassigned.
            PLVValueObjectDtos = new List<PLVValueObjectDto>();
        }
        /// <summary>
        /// A public field rather than a property, so code that reflects only over properties will
        /// not see it.
        /// </summary>
        public IList<PLVValueObjectDto> PLVValueObjectDtos;

        /// <summary>
        /// 规范名称
        /// </summary>
        /// <remarks>无</remarks>
        public string NormName { get; set; }

        /// <summary>
        /// ptype 工况模式
        /// </summary>
        public ALRITRA.Enums.WorkingConditionModel ModelIndex { get; set; }

        /// <summary>
        /// 制冷下拉选项值
        /// </summary>
        /// <remarks>无</remarks>
        public string CoolingSelectItem { get; set; }

        /// <summary>
        /// 制热下拉选项值
        /// </summary>
        /// <remarks>无</remarks>
        public string HeatingSelectItem { get; set; }

        /// <summary>
        /// 记录名字
        /// </summary>
        /// <remarks>无</remarks>
        public string RecordName { get; set; }

        /// <summary>
        /// 图片地址
        /// </summary>
        /// <remarks>无</remarks>
        public string ImagePath { get; set; }
        #endregion
    }
}
