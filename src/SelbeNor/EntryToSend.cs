/*
 * Holds an entry's title, user name, password, URL and notes, each as a KeePass ProtectedString
 * rather than plain text.
 */
using KeePassLib.Security;

namespace SelbeNor
{
    public class EntryToSend
    {
        public ProtectedString Title { get; set; }
        public ProtectedString UserName { get; set; }
        public ProtectedString Password { get; set; }
        public ProtectedString URL { get; set; }
        public ProtectedString Notes { get; set; }        
    }
}
