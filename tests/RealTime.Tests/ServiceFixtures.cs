/*
 * Gives each test class its own statistics service process. xUnit builds the fixture once per
 * class, and each subclass passes a distinct port. Dispose stops the process after the class's
 * last test.
 */
using System;

namespace RealTime.Tests
{
    /// <summary>One service process per test class, each on its own port of this area.</summary>
    public abstract class ServiceFixture : IDisposable
    {
        protected ServiceFixture(int port)
        {
            Service = new ServiceProcess(port);
        }

        public ServiceProcess Service { get; private set; }

        public void Dispose()
        {
            Service.Dispose();
        }
    }

    /// <summary>
    /// Ports differ from class to class, so two service processes never share one.
    /// </summary>
    public sealed class ConfigurationServiceFixture : ServiceFixture { public ConfigurationServiceFixture() : base(9301) { } }
    public sealed class CallServiceFixture : ServiceFixture { public CallServiceFixture() : base(9302) { } }
    public sealed class AlarmServiceFixture : ServiceFixture { public AlarmServiceFixture() : base(9303) { } }
    public sealed class ResetServiceFixture : ServiceFixture { public ResetServiceFixture() : base(9304) { } }
    public sealed class LicenceServiceFixture : ServiceFixture { public LicenceServiceFixture() : base(9305) { } }
    public sealed class AsaServiceFixture : ServiceFixture { public AsaServiceFixture() : base(9306) { } }
    public sealed class WaitServiceFixture : ServiceFixture { public WaitServiceFixture() : base(9308) { } }
}
