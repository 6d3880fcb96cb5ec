/*
 * Starts the antispam out-of-process scanning service, passing the service runner a common
 * container builder and a scanner-specific one, inside a helper call that wraps the whole run.
 */
using BusinessRules.Scanning.OutprocInfrastructure;

using Enterprise.Common.LiteContainer.EagerInitialization;
using Enterprise.Common.LiteContainer;
using Enterprise.Common.OutprocInfrastructure;

using Renvilia.Containers;
using Renvilia.Containers.X64.Antispam;


namespace Antispam.OutprocScanner
{
    class AntispamScannerProgram
    {
        
        static void Main()
        {
            AntispamDeadlockWorkaroundHelper.ExecuteWithWorkaround(() =>
            {
                // The first delegate builds the common container with the flag set to true; the
                // second, CreateOutprocContainer, also receives that common container.
                RenviliaOutprocService.Run(
                    new ContainerCreatorsHolder<RenviliaOutprocServiceContainer>(
                        (container, eagerObjectsInitializer) => AntispamScannerContainer.CreateCommonOutprocContainer(container, eagerObjectsInitializer, true),
                        CreateOutprocContainer),
                    "AntispamOutprocService", @"x64\", @"bases\as\bases\");
            });
        }

        static void CreateOutprocContainer(ILiteContainerContentManager container, IEagerObjectsInitializer eagerObjectsInitializer, RenviliaOutprocServiceContainer commonContainer)
        {
            // The new instance is discarded, so only its constructor's effect on the passed
            // containers matters.
            new AntispamScannerContainer(container, eagerObjectsInitializer, commonContainer);
        }
    }
}
