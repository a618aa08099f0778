/*
 * Copies a source image file to a target path, replacing any file already there.
 */
using log4net;
using System.IO;

namespace AirCooledProductSelectSystem.NPOIUtil
{
    public class ImageUtil
    {

        /// <summary>
        /// 传入图片路径，将原图复制到保存地址
        /// </summary>
        /// <param name="originalPath">原图地址</param>
        /// <param name="resetPath">保存地址</param>
        public static bool resizeImage(string originalPath, string resetPath, int width, int height)
        {
            // A missing source file is skipped without raising an error.
            if (File.Exists(originalPath))
            {
                File.Copy(originalPath, resetPath, true);
            }
            // Returns true on every normal return, whether or not a copy happened.
            return true;
        }

    }
}
