/*
 * Forwards each item it finds to an owner scanner, so the owner's list and OnFound handler receive
 * it, while the item also stays in this scanner's own list.
 */
using System.Data.SQLite;
using System.Security;
using Microsoft.Win32;
using DC;


namespace DC
{
    public class RegistrySubScanner : RegistryScanner
    {
        private Scanner _owner;

        public RegistrySubScanner(Scanner owner)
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
