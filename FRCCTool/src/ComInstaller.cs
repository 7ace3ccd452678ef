/*
 * Registers this assembly's COM-visible types when an installer tool runs the class (found through
 * RunInstaller(true)), and removes that registration on uninstall; each step runs the base
 * installer first.
 */
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Runtime.InteropServices;

namespace FRCCTool
{
    [RunInstaller(true)]
    public class ComInstaller : Installer
    {
        public ComInstaller()
        {
        }

        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
            RegistrationServices regSrv = new RegistrationServices();
            // SetCodeBase writes the assembly's file location into the registry, so COM clients
            // can load it from there; a false result aborts the install.
            if (!regSrv.RegisterAssembly(base.GetType().Assembly, AssemblyRegistrationFlags.SetCodeBase))
                throw new InstallException("Failed To Register for COM");
        }

        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);
            RegistrationServices regSrv = new RegistrationServices();
            if (!regSrv.UnregisterAssembly(base.GetType().Assembly))
                throw new InstallException("Failed To Unregister for COM");
        }
    }
}
