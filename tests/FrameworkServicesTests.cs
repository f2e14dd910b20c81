/*
 * Registers one implementation under two aliases, singleton and transient, and checks that only
 * the singleton alias returns the same instance on repeated lookups.
 */
using Framework.Core;
using Xunit;

namespace Fitness.Tests
{
    public class FrameworkServicesTests
    {
        public interface IThing { }
        public class Thing : IThing { }

        [Fact]
        public void SingletonAliasKeepsOneInstanceWhileTransientMakesNew()
        {
            var services = new FrameworkServices();
            services.AddComponent<IThing, Thing>("one", LifetimeStyle.Singleton);
            services.AddComponent<IThing, Thing>("many", LifetimeStyle.Transient);
            Assert.Same(services.GetService<IThing>("one"), services.GetService<IThing>("one"));
            Assert.NotSame(services.GetService<IThing>("many"), services.GetService<IThing>("many"));
        }
    }
}
