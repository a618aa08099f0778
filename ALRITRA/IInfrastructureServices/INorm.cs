using ALRITRA.ValueObjects;
using System;
using System.Collections.Generic;

namespace ALRITRA.IInfrastructureServices
{
   /// <summary>
   /// Only the NPLV lookup takes an environment temperature; IPLV norm rows are selected by name
   /// alone.
   /// </summary>
   public interface INorm
    {

        /// <summary>
        /// 根据基准表的名称获取基准值
        /// </summary>
        /// <param name="normName"></param>
        /// <param name="environmentTemperature"></param>
        /// <returns></returns>
       IList<NPLVNormValueObject> GetNPLVNorms(String normName, decimal environmentTemperature);

        /// <summary>
        /// 根据基准表的名称获取基准值
        /// </summary>
        /// <param name="normName"></param>
        /// <returns></returns>
        IList<IPLVNormValueObject> GetIPLVNorms(String normName);
    }
}
