using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Aspose.Email.Storage.Mbox;

namespace TorlaRix
{
    public static class Program
    {
        /// <summary>
        /// Opens the Export window on the mbox files, the Thunderbird profile or the folder named on
        /// the command line.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("Usage: TorlaRix.exe MBOX_FILE... | THUNDERBIRD_PROFILE_FOLDER | FOLDER");
                return;
            }
            Application.EnableVisualStyles();
            string loadType;
            TreeView tree = BuildTree(args, out loadType);
            // Export is a dialog: its Cancel button closes it through DialogResult.
            new Export(tree, loadType).ShowDialog();
        }

        /// <summary>
        /// The tree that the Export window takes: a root node over the mbox files ("Mbox"), over the
        /// accounts and mail folders of a Thunderbird profile ("Thunderbird"), or over a folder's tree
        /// of mbox files ("Folder").
        /// </summary>
        public static TreeView BuildTree(string[] paths, out string loadType)
        {
            TreeView tree = new TreeView();
            MboxTreeNode root;
            if (paths.Length == 1 && Directory.Exists(paths[0]))
            {
                DirectoryInfo folder = new DirectoryInfo(paths[0]);
                root = NewNode(folder.Name, null);
                loadType = "Folder";
                foreach (string mail in new[] { "Mail", "ImapMail" })
                {
                    if (Directory.Exists(Path.Combine(folder.FullName, mail)))
                    {
                        // Mail/ and ImapMail/ hold one folder for each account.
                        loadType = "Thunderbird";
                        root.ImageIndex = root.SelectedImageIndex = 0;
                        AddContents(root, new DirectoryInfo(Path.Combine(folder.FullName, mail)));
                    }
                }
                if (loadType == "Folder")
                    AddContents(root, folder);
            }
            else
            {
                loadType = "Mbox";
                root = NewNode("Mbox Files", null);
                foreach (string path in paths)
                    root.Nodes.Add(NewNode(Path.GetFileName(path), Path.GetFullPath(path)));
            }
            tree.Nodes.Add(root);
            return tree;
        }

        // Adds the mbox files of folder under node, then its subfolders that hold any. A folder X.sbd
        // holds the subfolders of the mail folder X.
        private static void AddContents(TreeNode node, DirectoryInfo folder)
        {
            foreach (FileInfo file in folder.GetFiles())
            {
                if (IsMbox(file.FullName))
                    node.Nodes.Add(NewNode(file.Name, file.FullName));
            }
            foreach (DirectoryInfo subFolder in folder.GetDirectories())
            {
                string name = subFolder.Extension == ".sbd" ? Path.GetFileNameWithoutExtension(subFolder.Name) : subFolder.Name;
                TreeNode child = node.Nodes[name] ?? node.Nodes[node.Nodes.Add(NewNode(name, null))];
                AddContents(child, subFolder);
                if (child.Nodes.Count == 0 && child.Tag == null)
                    child.Remove();
            }
        }

        // An mbox file starts with the "From " line of its first message; .msf indexes and other files don't.
        private static bool IsMbox(string path)
        {
            byte[] start = new byte[5];
            using (FileStream stream = File.OpenRead(path))
                return stream.Read(start, 0, 5) == 5 && Encoding.ASCII.GetString(start) == "From ";
        }

        // A node of the tree; an mbox file's node carries the file's path in File and in Tag.
        private static MboxTreeNode NewNode(string text, string file)
        {
            MboxTreeNode node = new MboxTreeNode(text);
            node.Name = text;
            if (file != null)
            {
                node.File = file;
                node.Tag = file;
                node.ImageIndex = node.SelectedImageIndex = 3;
                using (MboxrdStorageReader reader = new MboxrdStorageReader(file))
                    node.Count = reader.GetTotalItemsCount();
            }
            return node;
        }
    }
}
