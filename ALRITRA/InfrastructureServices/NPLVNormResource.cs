/*
 * Seeds a second weighting table that holds only a load and a weight per row for the two AHRI
 * rating sets. Like the IPLV resource, it builds the rows on every construction and writes them
 * through SaveResource only when the file does not exist yet.
 */
using ALRITRA.IInfrastructureServices;
using System.Collections.Generic;

namespace ALRITRA.InfrastructureServices
{
    public class NPLVNormResource : Resource<Resources.NPLVNorm>, INPLVNormResource
    {
        private readonly IMd5 _md5;
        private readonly IFileTools _fileTools;
        public NPLVNormResource(IMd5 md5, IFileTools fileTools)
            : base(ALRITRAConsts.NPLVNormFile, fileTools, md5)
        {
            _md5 = md5;
            _fileTools = fileTools;
            this.InitResource();
        }

        /// <summary>
        /// Builds eight rows: loads 100, 75, 50 and 25 for IPLV.IP, then again for IPLV.SI. Each
        /// set is weighted 0.01 + 0.42 + 0.45 + 0.12 = 1.00, the same weights the IPLV resource
        /// gives these sets, so the two tables stay equal only if a change is made in both.
        /// </summary>
        private void InitResource()
        {
            IList<Resources.NPLVNorm> nNLVNorms = new List<Resources.NPLVNorm>();
            nNLVNorms.Add(new Resources.NPLVNorm
            {
                SaveName = "IPLV.IP",
                Name = "AHRI550/590",
                Load = 100M,
                Weight = 0.01M
            });

            nNLVNorms.Add(new Resources.NPLVNorm
            {
                SaveName = "IPLV.IP",
                Name = "AHRI550/590",
                Load = 75M,
                Weight = 0.42M
            });

            nNLVNorms.Add(new Resources.NPLVNorm
            {
                SaveName = "IPLV.IP",
                Name = "AHRI550/590",
                Load = 50M,
                Weight = 0.45M
            });

            nNLVNorms.Add(new Resources.NPLVNorm
            {
                SaveName = "IPLV.IP",
                Name = "AHRI550/590",
                Load = 25M,
                Weight = 0.12M
            });

            nNLVNorms.Add(new Resources.NPLVNorm
            {
                SaveName = "IPLV.SI",
                Name = "AHRI551/591",
                Load = 100M,
                Weight = 0.01M
            });

            nNLVNorms.Add(new Resources.NPLVNorm
            {
                SaveName = "IPLV.SI",
                Name = "AHRI551/591",
                Load = 75M,
                Weight = 0.42M
            });

            nNLVNorms.Add(new Resources.NPLVNorm
            {
                SaveName = "IPLV.SI",
                Name = "AHRI551/591",
                Load = 50M,
                Weight = 0.45M
            });

            nNLVNorms.Add(new Resources.NPLVNorm
            {
                SaveName = "IPLV.SI",
                Name = "AHRI551/591",
                Load = 25M,
                Weight = 0.12M
            });

            // An existing file is kept, so edits to these rows take effect only where the file for
            // the current ResourceVer is absent.
            if (!System.IO.File.Exists(_resourceFile))
            {
                base.SaveResource(nNLVNorms);
            }
        }
    }
}
