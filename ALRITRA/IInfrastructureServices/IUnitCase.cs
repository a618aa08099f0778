namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// 单位换算的接口
    /// class XXXValueObject:IUnitCase<XXXValueObject>{}
    /// </summary>
    /// <typeparam name="TUnit"></typeparam>
    public interface IUnitCase<TUnit>
        where TUnit : class
    {
        /// <summary>
        /// 单位换算,转换成要转换的单位
        /// </summary>
        /// <param name="input">输入的单位集合 如：重量toKg(enum)</param>
        /// <param name="value">输入的值</param>
        /// <param name="output">输出的单位集合 如：重量toKg(enum)</param>
        /// <returns></returns>
        decimal CaseTo(int input,decimal value,int output);
        /// <summary>
        /// 获取该类型的单位们
        /// </summary>
        /// <returns></returns>
        string[] GetUnits();
    }
}
