/*
 * Contract for producing an MD5 result from a source value object.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface IMd5
    {
        Md5ResultValueObject GetMd5(Md5SourceValueObject source);
    }
}
