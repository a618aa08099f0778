using Autofac;

namespace ALRITRA
{
    public class ALRITRAInfrastructureModule : Module
    {
    }
}
