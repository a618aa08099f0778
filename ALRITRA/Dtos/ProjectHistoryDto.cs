/*
 * One entry of the open history returned by GetOpenHistories, with its open time.
 */
using System;

namespace ALRITRA.Dtos
{
    public class ProjectHistoryDto
    {
        public string FileName { get; set; }
        public string ProjectName { get; set; }
        public DateTime OpenTime { get; set; }
    }
}
