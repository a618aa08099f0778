/*
 * Reads and writes whole files as byte arrays or UTF-8 text, with matching synchronous and
 * asynchronous versions. Reads pull the file in fixed-size chunks into a list, and MergerDatas
 * joins the chunks into one array. Writes create the parent directory if needed, empty or create
 * the file, and write each chunk in list order. The text methods wrap the byte methods. Each I/O
 * exception is logged through the injected logger and rethrown, and the stream is closed in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using log4net;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.InfrastructureServices
{
    public class FileTools : IFileTools
    {
        /// <summary>
        /// Used only to record exceptions just before they are rethrown.
        /// </summary>
        private readonly ILog _log;

        public FileTools(ILog log)
        {
            _log = log;
        }

        /// <summary>
        /// 合并数据
        /// </summary>
        /// <param name="datas">数据</param>
        /// <returns></returns>
        public byte[] MergerDatas(IList<byte[]> datas)
        {
            // The result is sized from the total chunk length up front: chunks of 4, 4 and 2 bytes
            // give a 10-byte array, and an empty list gives a zero-length array.
            byte[] bytes = new byte[datas.Sum(o => o.Length)];
            int index = 0;
            for (int i = 0; i < datas.Count; i++)
            {
                // index is the running write offset, advanced by the previous chunk's length, so
                // chunks of 4, 4 and 2 bytes land at offsets 0, 4 and 8.
                if (i > 0)
                {
                    index += datas[i - 1].Length;
                }
                datas[i].CopyTo(bytes, index);
            }
            return bytes;
        }

        /// <summary>
        /// 同步读取文件
        /// </summary>
        /// <param name="file">文件</param>
        /// <param name="bufferLen">读取数据块大小</param>
        /// <returns></returns>
        public byte[] ReadBytes(string file, int bufferLen)
        {
            IList<byte[]> datas = new List<byte[]>();
            FileInfo fileInfo = new FileInfo(file);
            // A missing file leaves the list empty, so the method returns an empty array instead
            // of throwing.
            if (fileInfo.Exists)
            {
                FileStream fs = null;
                try
                {
                    fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read);
                    // bufferLen is the chunk size; it must be non-negative, because a negative
                    // value makes the array allocation throw.
                    var data = new byte[bufferLen];
                    int read;
                    while (0 < (read = fs.Read(data, 0, data.Length)))
                    {
                        // A read can return fewer bytes than requested, usually on the last chunk,
                        // so the buffer is cut to the bytes actually read. Otherwise MergerDatas
                        // would copy unused zero bytes. For a 10-byte file with bufferLen 4, the
                        // reads return 4, 4 and 2, and the last buffer is trimmed to 2.
                        if (read < data.Length)
                        {
                            Array.Resize(ref data, read);
                        }
                        datas.Add(data);
                        // A new buffer is needed on each pass because the list keeps a reference
                        // to the previous one; reusing it would overwrite chunks already stored.
                        data = new byte[bufferLen];
                    }
                }
                catch (Exception e)
                {
                    _log.Error($"{e}");
                    // A bare throw rethrows the original exception with its stack trace, so
                    // callers still see the failure after it is logged.
                    throw;
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
            return MergerDatas(datas);
        }

        /// <summary>
        /// 异步读取文件
        /// </summary>
        /// <param name="file">文件</param>
        /// <param name="bufferLen">读取数据块大小</param>
        /// <returns></returns>
        public async Task<byte[]> ReadBytesAsync(string file, int bufferLen)
        {
            IList<byte[]> datas = new List<byte[]>();
            FileInfo fileInfo = new FileInfo(file);
            if (fileInfo.Exists)
            {
                FileStream fs = null;
                try
                {
                    fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read);
                    var data = new byte[bufferLen];
                    int read;
                    // Same chunking and trimming as ReadBytes, with each read awaited.
                    while (0 < (read = await fs.ReadAsync(data, 0, data.Length)))
                    {
                        if (read < data.Length)
                        {
                            Array.Resize(ref data, read);
                        }
                        datas.Add(data);
                        data = new byte[bufferLen];
                    }
                }
                catch (Exception e)
                {
                    _log.Error($"{e}");
                    throw;
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
            return MergerDatas(datas);
        }

        /// <summary>
        /// 写入文件
        /// </summary>
        /// <param name="file">文件</param>
        /// <param name="datas">数据</param>
        public void WriteBytes(string file, IList<byte[]> datas)
        {
            FileInfo fileInfo = new FileInfo(file);
            // The parent directory is created first so that opening a file in a folder that does
            // not exist yet succeeds.
            if (!fileInfo.Directory.Exists)
            {
                fileInfo.Directory.Create();
            }
            FileStream fs = null;
            try
            {
                // An existing file is opened with Truncate, which empties it so no old bytes are
                // left past the end of the new content. A missing file is opened with CreateNew.
                // FileShare.None blocks any other open handle while writing.
                if (fileInfo.Exists)
                {
                    fs = new FileStream(file, FileMode.Truncate, FileAccess.Write, FileShare.None);
                }
                else
                {
                    fs = new FileStream(file, FileMode.CreateNew, FileAccess.Write, FileShare.None);
                }
                // Chunks are written back to back in list order with nothing between them; an
                // empty list leaves an empty file.
                foreach (var data in datas)
                {
                    fs.Write(data, 0, data.Length);
                }
                fs.Flush();
            }
            catch (Exception e)
            {
                _log.Error($"{e}");
                throw;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 异步写入文件
        /// </summary>
        /// <param name="file">文件</param>
        /// <param name="datas">数据</param>
        public async Task WriteBytesAsync(string file, IList<byte[]> datas)
        {
            FileInfo fileInfo = new FileInfo(file);
            if (!fileInfo.Directory.Exists)
            {
                fileInfo.Directory.Create();
            }
            FileStream fs = null;
            try
            {
                if (fileInfo.Exists)
                {
                    fs = new FileStream(file, FileMode.Truncate, FileAccess.Write, FileShare.None);
                }
                else
                {
                    fs = new FileStream(file, FileMode.CreateNew, FileAccess.Write, FileShare.None);
                }
                foreach (var data in datas)
                {
                    // Same order as WriteBytes, with each write and the final flush awaited.
                    await fs.WriteAsync(data, 0, data.Length);
                }
                await fs.FlushAsync();
            }
            catch (Exception e)
            {
                _log.Error($"{e}");
                throw;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 读取文本
        /// </summary>
        /// <param name="file">文件</param>
        /// <returns></returns>
        public string ReadText(string file)
        {
            FileInfo fileInfo = new FileInfo(file);
            if (fileInfo.Exists)
            {
                // The chunk size is set to the file length, so the whole file usually arrives in
                // one read. Convert.ToInt32 throws OverflowException for files larger than
                // int.MaxValue bytes. An empty file gives bufferLen 0 and an empty string.
                return Encoding.UTF8.GetString(ReadBytes(file, Convert.ToInt32(fileInfo.Length)));
            }
            return string.Empty;
        }

        /// <summary>
        /// 读取文本
        /// </summary>
        /// <param name="file">文件</param>
        /// <returns></returns>
        public async Task<string> ReadTextAsync(string file)
        {
            FileInfo fileInfo = new FileInfo(file);
            if (fileInfo.Exists)
            {
                // Same sizing as ReadText, through the asynchronous reader.
                byte[] bytes = await ReadBytesAsync(file, Convert.ToInt32(fileInfo.Length));
                return Encoding.UTF8.GetString(bytes);
            }
            return string.Empty;
        }

        /// <summary>
        /// 写入文本
        /// </summary>
        /// <param name="file">文件</param>
        /// <param name="datas">数据</param>
        public void WriteText(string file, IList<string> datas)
        {
            IList<byte[]> bytes = new List<byte[]>();
            foreach (var text in datas)
            {
                // Each string is encoded on its own and the results are joined with no separator,
                // so the list "a" and "b" is written as "ab".
                bytes.Add(Encoding.UTF8.GetBytes(text));
            }
            WriteBytes(file, bytes);
        }

        /// <summary>
        /// 异步写入文本
        /// </summary>
        /// <param name="file">文件</param>
        /// <param name="datas">数据</param>
        public async Task WriteTextAsync(string file, IList<string> datas)
        {
            IList<byte[]> bytes = new List<byte[]>();
            foreach (var text in datas)
            {
                bytes.Add(Encoding.UTF8.GetBytes(text));
            }
            // Encodes exactly as WriteText does, then hands off to the asynchronous byte writer,
            // which truncates or creates the file.
            await WriteBytesAsync(file, bytes);
        }
    }
}
