// A plain stand-in for the Windows shell's COM library (Shell32, "Microsoft Shell Controls And
// Automation"), which does not exist here. It holds only the members the program calls to make a
// desktop link: the link is written to the file the code names, as a desktop entry.
using System.IO;

namespace Shell32
{
    public interface Shell
    {
        Folder NameSpace(object dir);
    }

    public class ShellClass : Shell
    {
        public Folder NameSpace(object dir) { return new Folder(dir.ToString()); }
    }

    public class Folder
    {
        private readonly string dir;
        public Folder(string dir) { this.dir = dir; }
        public FolderItems Items() { return new FolderItems(dir); }
    }

    public class FolderItems
    {
        private readonly string dir;
        public FolderItems(string dir) { this.dir = dir; }
        public FolderItem Item(object name) { return new FolderItem(Path.Combine(dir, name.ToString())); }
    }

    public class FolderItem
    {
        private readonly string file;
        public FolderItem(string file) { this.file = file; }
        public object GetLink { get { return new ShellLinkObject(file); } }
    }

    public class ShellLinkObject
    {
        private readonly string file;
        public ShellLinkObject(string file) { this.file = file; }
        public string Arguments { get; set; } = "";
        public string Description { get; set; } = "";
        public string WorkingDirectory { get; set; } = "";
        public string Path { get; set; } = "";

        // Missing.Value (or anything that is not a path) saves to the file the link was read from.
        public void Save(object file)
        {
            File.WriteAllText(file as string ?? this.file, "[Desktop Entry]\nType=Application\nName=" + System.IO.Path.GetFileNameWithoutExtension(this.file)
                + "\nComment=" + Description + "\nPath=" + WorkingDirectory + "\nExec=\"" + Path + "\" " + Arguments + "\n");
        }
    }
}
