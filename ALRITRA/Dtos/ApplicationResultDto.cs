/*
 * Carries a success flag and a message; new instances start as success with empty text.
 */
namespace ALRITRA.Dtos
{
    public class ApplicationResultDto
    {
        public bool Result { get; set; } = true;

        public string Message { get; set; } = string.Empty;
    }
}
