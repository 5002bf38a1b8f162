/*
 * Passes every item found by the subkey scan to the owner scanner's list and OnFound handler;
 * Analyse has already added the item to this scanner's own list first.
 */
using System.Data.SQLite;
using System.Security;
using Microsoft.Win32;
using DC;

namespace DC
{
    public class RegistrySubScannerAdobeDC : RegistryScannerAdobeDC
    {
        private Scanner _owner;

        public RegistrySubScannerAdobeDC(Scanner owner)
            : base()
        {
            _owner = owner;
        }

        public override void OnFound(object sender, FoundEventArgs ea)
        {
            _owner.AddItem(ea.Item);

            _owner.OnFound(sender, ea);
        }
    }
}
