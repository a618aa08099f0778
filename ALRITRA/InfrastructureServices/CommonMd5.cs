/*
 * Computes an MD5 hash either of in-memory bytes (built from a prefixed UTF-8 string when none are
 * given) or of a file read by path, and wraps it in a result object. One MD5 instance from the
 * constructor serves every call, and file errors are logged, then rethrown.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using log4net;
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    /// <summary>
    /// MD5实现类
    /// </summary>
    public class CommonMd5 : IMd5
    {
        private readonly ILog _log;
        private readonly MD5 _md5;
        /// <summary>
        /// CommonMd5实例化
        /// </summary>
        public CommonMd5(ILog log)
        {
            _md5 = MD5.Create();
            _log = log;
        }
       /// <summary>
        /// 获取MD5值
       /// </summary>
        public Md5ResultValueObject GetMd5(Md5SourceValueObject source)
        {
            // 如果传入的不是文件则直接加密
            if (!source.IsFile)
            {
                if (source.Data == null)
                {
                    // The bytes are stored back on source, so a later call with the same source
                    // hashes them even if DataString has changed.
                    source.Data = Encoding.UTF8.GetBytes(ALRITRAConsts.Md5Prefix+source.DataString);
                }
                return new Md5ResultValueObject
                {
                    Hash = _md5.ComputeHash(source.Data)
                };
            }
            //传入的是文件，根据文件路径获取文件流生成MD5值

            FileStream file = null;
            try
            {
                // In file mode DataString holds the path; a missing file throws here and goes to
                // the catch.
                file = new FileStream(source.DataString, FileMode.Open, FileAccess.Read);
                var hash = _md5.ComputeHash(file);
                return new Md5ResultValueObject
                {
                    Hash = hash
                };
            }
            catch (Exception ex)
            {
                _log.Error(string.Format("GetMd5:{0}", ex));
                // Callers get a plain Exception carrying only the original message text.
                throw new Exception("GetMd5 fail,error:" + ex.Message); 
            }
            finally
            {
                // file stays null when opening failed, so Close is skipped.
                if(file!=null)
                file.Close();
            }
        }
    }
}
