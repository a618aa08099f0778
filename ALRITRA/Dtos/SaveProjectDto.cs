/*
 * Pairs a target file name with the ProjectDto passed to SaveProjectFile.
 */
namespace ALRITRA.Dtos
{
    /// <summary>
    /// 保存项目时使用
    /// </summary>
    public class SaveProjectDto
    {
        public string FileName { get; set; }
        public ProjectDto Project { get; set; }
    }
}
