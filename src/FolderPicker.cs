namespace SeedSearch
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Windows.Forms;

    internal class FolderPicker
    {
        string initialDirectory;
        static readonly string CurrentLanguage = RaidDenHelper.Left(System.Globalization.CultureInfo.CurrentCulture.Name, 2);
        public string InitialDirectory { get => !string.IsNullOrEmpty(initialDirectory) ? System.IO.Path.GetFullPath(initialDirectory) : Environment.CurrentDirectory; set => initialDirectory = value; }
        public string Title { get => title ?? (CurrentLanguage == "ja" ? "フォルダを選択" : "Select a folder"); set => title = value; }
        public string FileName => fileName;

        private string fileName = "";
        string title;

        public bool Show()
        {
            return Show(IntPtr.Zero);
        }

        [SuppressMessage("Style", "IDE0039:ローカル関数をラムダ式にする", Justification = "<保留中>")]
        [SuppressMessage("Style", "IDE0018:インライン変数宣言", Justification = "<保留中>")]
        public bool Show(IntPtr hwndOwner)
        {
            PickResult result = Environment.OSVersion.Version.Major >= 6 ? ShellFolderPicker.PickFolder(hwndOwner, InitialDirectory, Title) : ShowLegacyDialog(hwndOwner, InitialDirectory, Title);
            fileName = result.FileName;
            return result.Result;
        }

        private static PickResult ShowLegacyDialog(IntPtr hwndOwner, string initialDirectory, string title)
        {
            FolderBrowserDialog dialog = new()
            {
                Description = title,
                SelectedPath = initialDirectory,
                ShowNewFolderButton = false
            };

            PickResult ret;
            ret = new PickResult();
            if (dialog.ShowDialog(new OwnerWindow(hwndOwner)) == DialogResult.OK)
            {
                ret.Result = true;
                ret.FileName = dialog.SelectedPath;
            }

            return ret;
        }
        /// <summary>
        /// ダイアログの結果を表す構造体
        /// </summary>
        private struct PickResult
        {
            public bool Result { readonly get => result; set => result = value; }
            bool result;
            public string FileName { readonly get => fileName; set => fileName = value; }
            string fileName;
        }

        private static class ShellFolderPicker
        {
            private const string FolderFilter = "Folders|\n";
            private const BindingFlags AllInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

            [SuppressMessage("Style", "IDE1006:命名スタイル", Justification = "<保留中>")]
            [SuppressMessage("Style", "IDE0018:インライン変数宣言", Justification = "<保留中>")]
            public static PickResult PickFolder(IntPtr hwndOwner, string initialDirectory, string title)
            {
                OpenFileDialog openFileDialog = new()
                {
                    AddExtension = false,
                    CheckFileExists = false,
                    DereferenceLinks = true,
                    Filter = FolderFilter,
                    InitialDirectory = initialDirectory,
                    Multiselect = false,
                    Title = title
                };

                object iFileDialog = createVistaDialogMethod.Invoke(openFileDialog, new object[] { });
                onBeforeVistaDialogMethod.Invoke(openFileDialog, new object[] { iFileDialog });
                setOptionsMethod.Invoke(iFileDialog, new object[] { (uint)getOptionsMethod.Invoke(openFileDialog, new object[] { }) | pickFoldersFlag });
                object[] iFileDialogParameter = new object[] { eventSinkConstructor.Invoke(new object[] { openFileDialog }), 0u };
                adviseMethod.Invoke(iFileDialog, iFileDialogParameter);
                try
                {
                    int num = (int)showMethod.Invoke(iFileDialog, new object[] { hwndOwner });
                    return new PickResult { Result = num == 0, FileName = openFileDialog.FileName };
                }
                finally
                {
                    unadviseMethod.Invoke(iFileDialog, new object[] { iFileDialogParameter[1] });
                }
            }


            private static readonly Assembly winFormsAssembly = typeof(FileDialog).Assembly;
            private static readonly Type fileDialogType = winFormsAssembly.GetType("System.Windows.Forms.FileDialogNative+IFileDialog");
            private static readonly MethodInfo createVistaDialogMethod = typeof(OpenFileDialog).GetMethod("CreateVistaDialog", AllInstance);
            private static readonly MethodInfo onBeforeVistaDialogMethod = typeof(OpenFileDialog).GetMethod("OnBeforeVistaDialog", AllInstance);
            private static readonly MethodInfo getOptionsMethod = typeof(FileDialog).GetMethod("GetOptions", AllInstance);
            private static readonly MethodInfo setOptionsMethod = fileDialogType.GetMethod("SetOptions", AllInstance);
            private static readonly uint pickFoldersFlag = (uint)winFormsAssembly.GetType("System.Windows.Forms.FileDialogNative+FOS").GetField("FOS_PICKFOLDERS").GetValue(null);
            private static readonly ConstructorInfo eventSinkConstructor = winFormsAssembly.GetType("System.Windows.Forms.FileDialog+VISTADIALOGEVENTSINK")
                .GetConstructor(AllInstance, null, new Type[] { typeof(FileDialog) }, null);

            private static readonly MethodInfo adviseMethod = fileDialogType.GetMethod("Advise");
            private static readonly MethodInfo unadviseMethod = fileDialogType.GetMethod("Unadvise");
            private static readonly MethodInfo showMethod = fileDialogType.GetMethod("Show");
        }

        class OwnerWindow : IWin32Window
        {
            private readonly IntPtr handle;
            public OwnerWindow(IntPtr handle)
            {
                this.handle = handle;
            }

            public IntPtr Handle => handle;
        }
    }
}
