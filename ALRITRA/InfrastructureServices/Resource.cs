/*
 * Base for the file-backed resources: it stores a list of entities as one JSON document together
 * with an MD5 sign, and reads it back only while the sign still matches. The constructor places
 * the file under AppData/Resources/ResourceVer, so each resource version gets separate files. The
 * save methods hash the JSON of the entities and write the entities plus the sign. The read
 * methods and CheckSign recompute that hash and compare it with the stored or supplied sign.
 */
using ALRITRA.Entities;
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.InfrastructureServices
{
    public abstract class Resource<TEntity> : IResource<TEntity> where TEntity : class
    {
        private readonly IFileTools _fileTools;
        private readonly IMd5 _md5;
        protected readonly string _resourceFile;
        public Resource(string resourceFile, IFileTools fileTools, IMd5 md5)
        {
            this._resourceFile = System.IO.Path.Combine(ALRITRAConsts.AppData, "Resources", ALRITRAConsts.ResourceVer, resourceFile);
            this._fileTools = fileTools;
            this._md5 = md5;
        }

        /// <summary>
        /// Returns true only when hashing the JSON of the given entities produces exactly the
        /// supplied hash string; it does not read the file.
        /// </summary>
        public bool CheckSign(IEnumerable<TEntity> entities, string hash)
        {
            string md5SourceValue = JsonConvert.SerializeObject(entities);
            Md5ResultValueObject md5 = this._md5.GetMd5(new Md5SourceValueObject { DataString = md5SourceValue });
            return md5.HashString == hash;
        }

        public void SaveResource(IEnumerable<TEntity> entities)
        {
            string md5SourceValue = JsonConvert.SerializeObject(entities);
            Md5ResultValueObject md5 = this._md5.GetMd5(new Md5SourceValueObject { DataString = md5SourceValue });
            IList<string> buffer = new List<string>();
            // The buffer holds a single string: the serialized ResourceFile, which carries both
            // the entities and their sign.
            buffer.Add(JsonConvert.SerializeObject(new ResourceFile<TEntity>
            {
                Entities = entities,
                Sign = md5.HashString
            }));
            this._fileTools.WriteText(this._resourceFile, buffer);
        }

        public IEnumerable<TEntity> GetResource()
        {
            ResourceFile<TEntity> resourceFile = JsonConvert.DeserializeObject<ResourceFile<TEntity>>(this._fileTools.ReadText(this._resourceFile));
            // The hash is taken over the re-serialized Entities. The check therefore passes only
            // when the deserialized objects serialize back to the same JSON that was hashed at
            // save time.
            string md5SourceValue = JsonConvert.SerializeObject(resourceFile.Entities);
            Md5ResultValueObject md5 = this._md5.GetMd5(new Md5SourceValueObject { DataString = md5SourceValue });
            if (md5.HashString == resourceFile.Sign)
            {
                return resourceFile.Entities;
            }
            // A sign mismatch returns null instead of throwing, so callers need to handle a null
            // result.
            return null;
        }

        /// <summary>
        /// Follows the same steps as GetResource; only the file read is awaited, and the hashing
        /// stays synchronous.
        /// </summary>
        public async Task<IEnumerable<TEntity>> GetResourceAsync()
        {
            ResourceFile<TEntity> resourceFile = JsonConvert.DeserializeObject<ResourceFile<TEntity>>(await this._fileTools.ReadTextAsync(this._resourceFile));
            string md5SourceValue = JsonConvert.SerializeObject(resourceFile.Entities);
            Md5ResultValueObject md5 = this._md5.GetMd5(new Md5SourceValueObject { DataString = md5SourceValue });
            if (md5.HashString == resourceFile.Sign)
            {
                return resourceFile.Entities;
            }
            return null;
        }

        public async Task SaveResourceAsync(IEnumerable<TEntity> entities)
        {
            string md5SourceValue = JsonConvert.SerializeObject(entities);
            Md5ResultValueObject md5 = this._md5.GetMd5(new Md5SourceValueObject { DataString = md5SourceValue });
            IList<string> buffer = new List<string>();
            buffer.Add(JsonConvert.SerializeObject(new ResourceFile<TEntity>
            {
                Entities = entities,
                Sign = md5.HashString
            }));
            await this._fileTools.WriteTextAsync(this._resourceFile, buffer);
        }
    }
}
