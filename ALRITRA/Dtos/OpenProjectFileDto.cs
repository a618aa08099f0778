/*
 * Carries the file name passed to OpenProjectFile and OpenProjectFileAsync.
 */
namespace ALRITRA.Dtos
{
    public class OpenProjectFileDto
    {
        public string FileName { get; set; }
    }
}
