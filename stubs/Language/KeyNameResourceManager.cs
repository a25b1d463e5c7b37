// Stand-in for the program's encrypted language packs: the assemblies in the languages/ folder and
// the key that decrypts them (FormMain.LoadLanguage) are not in the tree. This ResourceManager
// answers each caption key with the key's own name, so every Language.GetString call gets text.
using System.Globalization;
using System.Resources;

namespace LanguageStandIn
{
    public class KeyNameResourceManager : ResourceManager
    {
        public override string GetString(string name)
        {
            return name;
        }

        public override string GetString(string name, CultureInfo culture)
        {
            return name;
        }
    }
}
