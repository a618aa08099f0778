/*
 * Declares reading a file's text and writing a list of strings to a file, each in synchronous and
 * asynchronous forms.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// 文件工具接口
    /// </summary>
    public interface IFileTools
    {
        string ReadText(string file);
        Task<string> ReadTextAsync(string file);
        void WriteText(string file, IList<string> datas);
        Task WriteTextAsync(string file, IList<string> datas);
    }
}
