/*
 * Builds an Autofac container from a caller's registrations and supplies a module that registers
 * the machine's certificate setup and security setup.
 */
using System;
using Autofac;
using Garvovex.Sense.Common.Security;
using Garvovex.Sense.Communication.Security;

namespace Garvovex.Sense.Common.Ioc
{
    public static class IoCContainer
    {
        public static IContainer CreateContainer(Action<ContainerBuilder> registrations)
        {
            var builder = new ContainerBuilder();
            registrations(builder);
            return builder.Build();
        }
    }
}

namespace Garvovex.Sense.Common
{
    /// <summary> Registers the certificate and security setup of this machine. </summary>
    public class QVCommonInjectionModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // SingleInstance means one CertSetup per container: the certificate stores are
            // searched once, in its constructor, and the result is shared by every user.
            builder.RegisterType<CertSetup>().As<ICertSetup>().SingleInstance();
            // One shared SecuritySetup also keeps a single cached secrets key per container.
            builder.RegisterType<SecuritySetup>().As<ISecuritySetup>().SingleInstance();
        }
    }
}
