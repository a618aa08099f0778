/*
 * Seeds the on-disk table of part-load rating rows: each row pairs a load with a weight and the
 * test conditions of one rating set, grouped by SaveName and Name. The base Resource constructor
 * first fixes the file path. The constructor then builds twelve rows and passes them to
 * SaveResource only when no file exists yet, so this class never overwrites a file already on
 * disk. Readers go through the inherited GetResource, which returns the rows only while their
 * stored MD5 sign still matches.
 */
using ALRITRA.IInfrastructureServices;
using System.Collections.Generic;

namespace ALRITRA.InfrastructureServices
{
    public class IPLVNormResource : Resource<Resources.IPLVNorm>, IIPLVNormResource
    {
        private readonly IMd5 _md5;
        private readonly IFileTools _fileTools;
        public IPLVNormResource(IMd5 md5, IFileTools fileTools)
            : base(ALRITRAConsts.IPLVNormFile, fileTools, md5)
        {
            _md5 = md5;
            _fileTools = fileTools;
            // Runs after the base constructor has set _resourceFile, which InitResource checks, so
            // every construction of this class repeats the build and the existence check.
            this.InitResource();
        }
        /// <summary>
        /// Builds three rating sets with four rows each, at loads 100, 75, 50 and 25. Within each
        /// set the weights add up to one: the GB set gives 0.023 + 0.415 + 0.461 + 0.101 = 1.000,
        /// and both AHRI sets give 0.01 + 0.42 + 0.45 + 0.12 = 1.00. Changing one weight without
        /// adjusting the others in its set changes that total.
        /// </summary>
        private void InitResource()
        {
            IList<Resources.IPLVNorm> iPLVNorms = new List<Resources.IPLVNorm>();
            // Only this 100 % GB row sets FlowCoefficient (0.172); the other three GB rows leave
            // it unset. EnvironmentTemperature falls by 3.5 per step across the set: 35, 31.5, 28,
            // 24.5.
            iPLVNorms.Add(new Resources.IPLVNorm
            {
                SaveName = "IPLV (GB)",
                Name = "GB/T18430.1",
                Load = 100M,
                Weight = 0.023M,
                OutletWaterTemperature = 7M,
                EnvironmentTemperature = 35M,
                FlowCoefficient = 0.172M,
                ScalingFactor = 0.018M,
                Elevation = 0M,
                SecondaryRefrigerant = string.Empty,
                SecondaryRefrigerantConcentration = 0M
            });

            iPLVNorms.Add(new Resources.IPLVNorm
            {
                SaveName = "IPLV (GB)",
                Name = "GB/T18430.1",
                Load = 75M,
                Weight = 0.415M,
                OutletWaterTemperature = 7M,
                EnvironmentTemperature = 31.5M,
                ScalingFactor = 0.018M,
                Elevation = 0M,
                SecondaryRefrigerant = string.Empty,
                SecondaryRefrigerantConcentration = 0M
            });

            iPLVNorms.Add(new Resources.IPLVNorm
            {
                SaveName = "IPLV (GB)",
                Name = "GB/T18430.1",
                Load = 50M,
                Weight = 0.461M,
                OutletWaterTemperature = 7M,
                EnvironmentTemperature = 28M,
                ScalingFactor = 0.018M,
                Elevation = 0M,
                SecondaryRefrigerant = string.Empty,
                SecondaryRefrigerantConcentration = 0M
            });

            iPLVNorms.Add(new Resources.IPLVNorm
            {
                SaveName = "IPLV (GB)",
                Name = "GB/T18430.1",
                Load = 25M,
                Weight = 0.101M,
                OutletWaterTemperature = 7M,
                EnvironmentTemperature = 24.5M,
                ScalingFactor = 0.018M,
                Elevation = 0M,
                SecondaryRefrigerant = string.Empty,
                SecondaryRefrigerantConcentration = 0M
            });

            // The IP set uses different temperature figures and a ScalingFactor of 0.0001 instead
            // of 0.018. Only its 100 % row carries WaterInletTemperature (54), the same inlet and
            // outlet pair (54 and 44) as the AHRI550/590 cooling preset in NormResource.
            iPLVNorms.Add(new Resources.IPLVNorm
            {
                SaveName = "IPLV.IP",
                Name = "AHRI550/590",
                Load = 100M,
                Weight = 0.01M,
                OutletWaterTemperature = 44M,
                EnvironmentTemperature = 95M,
                WaterInletTemperature = 54M,
                ScalingFactor = 0.0001M,
                Elevation = 0M,
                SecondaryRefrigerant = string.Empty,
                SecondaryRefrigerantConcentration = 0M
            });

            iPLVNorms.Add(new Resources.IPLVNorm
            {
                SaveName = "IPLV.IP",
                Name = "AHRI550/590",
                Load = 75M,
                Weight = 0.42M,
                OutletWaterTemperature = 44M,
                EnvironmentTemperature = 80M,
                ScalingFactor = 0.0001M,
                Elevation = 0M,
                SecondaryRefrigerant = string.Empty,
                SecondaryRefrigerantConcentration = 0M
            });

            iPLVNorms.Add(new Resources.IPLVNorm
            {
                SaveName = "IPLV.IP",
                Name = "AHRI550/590",
                Load = 50M,
                Weight = 0.45M,
                OutletWaterTemperature = 44M,
                EnvironmentTemperature = 65M,
                ScalingFactor = 0.0001M,
                Elevation = 0M,
                SecondaryRefrigerant = string.Empty,
                SecondaryRefrigerantConcentration = 0M
            });

            iPLVNorms.Add(new Resources.IPLVNorm
            {
                SaveName = "IPLV.IP",
                Name = "AHRI550/590",
                Load = 25M,
                Weight = 0.12M,
                OutletWaterTemperature = 44M,
                EnvironmentTemperature = 55M,
                ScalingFactor = 0.0001M,
                Elevation = 0M,
                SecondaryRefrigerant = string.Empty,
                SecondaryRefrigerantConcentration = 0M
            });

            // The SI set repeats the IP set's loads and weights with its own temperatures. Only
            // its 100 % row sets WaterInletTemperature (12), matching the 12 and 7 pair of the
            // AHRI551/591 preset in NormResource.
            iPLVNorms.Add(new Resources.IPLVNorm
            {
                SaveName = "IPLV.SI",
                Name = "AHRI551/591",
                Load = 100M,
                Weight = 0.01M,
                OutletWaterTemperature = 7M,
                EnvironmentTemperature = 35M,
                WaterInletTemperature = 12M,
                ScalingFactor = 0.018M,
                Elevation = 0M,
                SecondaryRefrigerant = string.Empty,
                SecondaryRefrigerantConcentration = 0M
            });

            iPLVNorms.Add(new Resources.IPLVNorm
            {
                SaveName = "IPLV.SI",
                Name = "AHRI551/591",
                Load = 75M,
                Weight = 0.42M,
                OutletWaterTemperature = 7M,
                EnvironmentTemperature = 27M,
                ScalingFactor = 0.018M,
                Elevation = 0M,
                SecondaryRefrigerant = string.Empty,
                SecondaryRefrigerantConcentration = 0M
            });

            iPLVNorms.Add(new Resources.IPLVNorm
            {
                SaveName = "IPLV.SI",
                Name = "AHRI551/591",
                Load = 50M,
                Weight = 0.45M,
                OutletWaterTemperature = 7M,
                EnvironmentTemperature = 19M,
                ScalingFactor = 0.018M,
                Elevation = 0M,
                SecondaryRefrigerant = string.Empty,
                SecondaryRefrigerantConcentration = 0M
            });

            iPLVNorms.Add(new Resources.IPLVNorm
            {
                SaveName = "IPLV.SI",
                Name = "AHRI551/591",
                Load = 25M,
                Weight = 0.12M,
                OutletWaterTemperature = 7M,
                EnvironmentTemperature = 13M,
                ScalingFactor = 0.018M,
                Elevation = 0M,
                SecondaryRefrigerant = string.Empty,
                SecondaryRefrigerantConcentration = 0M
            });

            // A file that already exists is left as it is, even if its values are older than the
            // rows above. Edits here therefore reach a machine only once its file is gone, or once
            // ResourceVer, which is part of the path, changes.
            if (!System.IO.File.Exists(_resourceFile))
            {
                base.SaveResource(iPLVNorms);
            }
        }
    }
}
