// Stand-in for the maker's outproc service host and antispam engine container, which no
// registry serves: only the members that AntispamScannerProgram calls.
using System;

using Enterprise.Common.LiteContainer;
using Enterprise.Common.LiteContainer.EagerInitialization;
using Enterprise.Common.OutprocInfrastructure;

namespace BusinessRules.Scanning.OutprocInfrastructure
{
    public static class AntispamDeadlockWorkaroundHelper
    {
        public static void ExecuteWithWorkaround(Action action)
        {
            action();
        }
    }
}

namespace Enterprise.Common.LiteContainer
{
    public interface ILiteContainerContentManager
    {
    }
}

namespace Enterprise.Common.LiteContainer.EagerInitialization
{
    public interface IEagerObjectsInitializer
    {
    }
}

namespace Enterprise.Common.OutprocInfrastructure
{
    public record ContainerCreatorsHolder<T>(
        Func<ILiteContainerContentManager, IEagerObjectsInitializer, T> CreateCommonContainer,
        Action<ILiteContainerContentManager, IEagerObjectsInitializer, T> CreateContainer);
}

namespace Renvilia.Containers
{
    public class RenviliaOutprocServiceContainer
    {
    }

    public static class RenviliaOutprocService
    {
        public static void Run(ContainerCreatorsHolder<RenviliaOutprocServiceContainer> holder, string serviceName, string binariesFolder, string basesFolder)
        {
            var container = new LiteContainer();
            holder.CreateContainer(container, container, holder.CreateCommonContainer(container, container));
            Console.WriteLine($"{serviceName} started: binaries {binariesFolder}, bases {basesFolder}");
            // Standard input stands in for the parent process's connection.
            while (Console.ReadLine() != null)
            {
            }
            Console.WriteLine($"{serviceName} stopped");
        }

        class LiteContainer : ILiteContainerContentManager, IEagerObjectsInitializer
        {
        }
    }
}

namespace Renvilia.Containers.X64.Antispam
{
    public class AntispamScannerContainer
    {
        public AntispamScannerContainer(ILiteContainerContentManager container, IEagerObjectsInitializer eagerObjectsInitializer, RenviliaOutprocServiceContainer commonContainer)
        {
        }

        public static RenviliaOutprocServiceContainer CreateCommonOutprocContainer(ILiteContainerContentManager container, IEagerObjectsInitializer eagerObjectsInitializer, bool outproc)
        {
            return new RenviliaOutprocServiceContainer();
        }
    }
}
