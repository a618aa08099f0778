namespace ALRITRA.Dtos
{
    public class MachineParamValueDto
    {
        public int Id
        {
            get;
            set;
        }
        /// <summary>
        /// 机组参数ID
        /// </summary>
        public int ParamId
        {
            // ParamId and Key both point to the parent parameter. Nothing here checks that they
            // agree.
            get;
            set;
        }
        /// <summary>
        /// 值m => 参数key
        /// </summary>
        public string Key
        {
            get;
            set;
        }
        /// <summary>
        /// 值m => 参数值key
        /// </summary>
        public string ValueKey
        {
            get;
            set;
        }
    }
}
