using System.Runtime.InteropServices;
using OnOneUtilities;
using std;

#pragma warning disable 1591

internal partial class Module1
{
    internal const uint kCFStringEncodingUTF8 = 0x08000100u;

    internal static unsafe ZenmeVanModel* bgp;

    internal static unsafe ONPhotoshopControl* cdy;

    internal static unsafe sbyte* NoPresetSelectedText = (sbyte*)Marshal.StringToHGlobalAnsi("Select a preset to apply.");

    internal static unsafe sbyte* cdz = (sbyte*)Marshal.StringToHGlobalAnsi("Photoshop CS");
    internal static unsafe sbyte* cec = (sbyte*)Marshal.StringToHGlobalAnsi("Photoshop CS2");
    internal static unsafe sbyte* cea = (sbyte*)Marshal.StringToHGlobalAnsi("Photoshop CS3");
    internal static unsafe sbyte* cdv = (sbyte*)Marshal.StringToHGlobalAnsi("Photoshop CS4");
    internal static unsafe sbyte* cdu = (sbyte*)Marshal.StringToHGlobalAnsi("Photoshop CS5");
    internal static unsafe sbyte* ceb = (sbyte*)Marshal.StringToHGlobalAnsi("Photoshop CS6");
    internal static unsafe sbyte* cdw = (sbyte*)Marshal.StringToHGlobalAnsi("Photoshop CC");
    internal static unsafe sbyte* cdt = (sbyte*)Marshal.StringToHGlobalAnsi("Photoshop CC 2014");
    internal static unsafe sbyte* cdx = (sbyte*)Marshal.StringToHGlobalAnsi("Photoshop CC 2015");
    internal static unsafe sbyte* cee = (sbyte*)Marshal.StringToHGlobalAnsi("Unknown Photoshop version");

    internal static unsafe int GetPresetRowCount(ONConduitPresetDataSource* dataSource)
    {
        return (int)CFArrayGetCount(dataSource->rows);
    }

    internal static unsafe void* GetPresetCellValue(ONConduitPresetDataSource* dataSource, int column, int row)
    {
        return CFArrayGetValueAtIndex(dataSource->rows, row);
    }

    internal static unsafe void SetPresetCellValue(ONConduitPresetDataSource* dataSource, void* value, int column, int row)
    {
    }

    internal static unsafe void* GetPresetItemValue(ONConduitPresetDataSource* dataSource, void* columnIdentifier, void* item)
    {
        if (CFGetTypeID(item) == CFStringGetTypeID())
        {
            return item;
        }

        return CFDictionaryGetValue((__CFDictionary*)item, columnIdentifier);
    }

    internal static unsafe void SetPresetItemValue(ONConduitPresetDataSource* dataSource, void* value, void* columnIdentifier, void* item)
    {
    }

    internal static unsafe void ReloadPresetDataSource(ONConduitPresetDataSource* dataSource)
    {
        if (dataSource->rows != null)
        {
            CFRelease(dataSource->rows);
        }

        dataSource->rows = CFArrayCreateMutable(null, 0L, null);
        string filter = dataSource->filter != null ? dki(dataSource->filter) : "";
        void* category = null;
        for (int index = 0; index < GetPresetModelCount(dataSource->model); index++)
        {
            void* item = CFArrayGetValueAtIndex(dataSource->model->items, index);
            if (CFGetTypeID(item) == CFStringGetTypeID())
            {
                category = item;
            }
            else if (dki((__CFString*)GetPresetItemValue(dataSource, ConstantString("Name"), item)).IndexOf(filter, System.StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (category != null)
                {
                    CFArrayAppendValue(dataSource->rows, category);
                    category = null;
                }

                CFArrayAppendValue(dataSource->rows, item);
            }
        }
    }

    internal static unsafe void SetPresetItemText(ONConduitPresetDataSource* dataSource, sbyte* text, int index)
    {
    }

    internal static unsafe sbyte* GetPresetItemText(ONConduitPresetDataSource* dataSource, int index)
    {
        __CFString* name = (__CFString*)GetPresetItemValue(dataSource, ConstantString("Name"), GetPresetCellValue(dataSource, 0, index));
        CFStringGetCString(name, dataSource->text, 256L, kCFStringEncodingUTF8);
        return dataSource->text;
    }

    internal static unsafe int GetPresetModelCount(ONConduitPresetModel* model)
    {
        return (int)CFArrayGetCount(model->items);
    }

    internal static unsafe void RefreshPresetModel(ONConduitPresetModel* model)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetPresetModelChangeData(ONConduitPresetModel* model, void* item, sbyte** beforeData, ulong* beforeSize, sbyte** afterData, ulong* afterSize)
    {
        return false;
    }

    internal static unsafe ONConduitPresetModel* CreateProductPresetModel(ONConduitProduct* product)
    {
        ONConduitPresetModel* model = (ONConduitPresetModel*)@new((ulong)sizeof(ONConduitPresetModel));
        model->items = CFArrayCreateMutable(null, 0L, null);
        string[] categories = System.IO.Directory.GetDirectories(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Presets"));
        System.Array.Sort(categories, System.StringComparer.Ordinal);
        foreach (string category in categories)
        {
            CFArrayAppendValue(model->items, CreateCFString(System.IO.Path.GetFileName(category)));
            string[] files = System.IO.Directory.GetFiles(category, "*.preset");
            System.Array.Sort(files, System.StringComparer.Ordinal);
            foreach (string file in files)
            {
                __CFDictionary* preset = CFDictionaryCreateMutable(null, 0L, null, null);
                CFDictionaryAddValue(preset, ConstantString("Name"), CreateCFString(System.IO.Path.GetFileNameWithoutExtension(file)));
                CFDictionaryAddValue(preset, ConstantString("Description"), CreateCFString(System.IO.File.ReadAllText(file).Trim()));
                CFDictionaryAddValue(preset, ConstantString("File"), CreateCFString(file));
                string preview = System.IO.Path.ChangeExtension(file, ".png");
                if (System.IO.File.Exists(preview))
                {
                    CFDictionaryAddValue(preset, ConstantString("Preview"), CreateCFString(preview));
                }

                CFArrayAppendValue(model->items, preset);
            }
        }

        return model;
    }

    internal static unsafe ONConduitProduct* GetCurrentProduct()
    {
        return amq;
    }

    internal static unsafe ZenmeVanController* CreatePaletteController(ONConduitProduct* product)
    {
        void* memory = @new(480uL);
        bool constructed = false;
        ZenmeVanController* controller = null;
        try
        {
            if (memory != null)
            {
                controller = dew((ZenmeVanController*)memory);
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory);
            }
        }

        return controller;
    }

    // The controller's constructor: its handler answers through HandlePaletteMessage, into a new palette model.
    internal static unsafe ZenmeVanController* dew(ZenmeVanController* controller)
    {
        *controller = default;
        controller->handler.HandleMessage = (delegate*<ZenmeVanController*, int, long, double, long>)&HandlePaletteMessage;
        bgp = (ZenmeVanModel*)@new((ulong)sizeof(ZenmeVanModel));
        *bgp = default;
        return controller;
    }

    internal static unsafe PELTEVELArgList* GetArgList()
    {
        if (auj == null)
        {
            PELTEVELArgList* memory = (PELTEVELArgList*)@new(336uL);
            bool constructed = false;
            PELTEVELArgList* argList = null;
            try
            {
                if (memory != null)
                {
                    argList = dae(memory);
                }

                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(memory);
                }
            }

            auj = argList;
        }

        return auj;
    }

    internal static unsafe void ReleaseArgList()
    {
        PELTEVELArgList* argList = auj;
        if (auj != null)
        {
            daf(auj);
            delete(argList);
        }

        auj = null;
    }

    internal static unsafe void SetArgListSessionID(PELTEVELArgList* argList, OwnedValue* sessID)
    {
        eby((OwnedValue*)argList, sessID);
    }

    internal static unsafe int GetPaletteModelState(ZenmeVanModel* paletteModel) => *(int*)paletteModel;

    internal static unsafe PELTEVELLaunchProxy* InitLaunchProxy(PELTEVELLaunchProxy* proxy)
    {
        return proxy;
    }

    internal static unsafe void DestroyLaunchProxy(PELTEVELLaunchProxy* proxy)
    {
    }

    internal static unsafe void ResetLaunchProxy(PELTEVELLaunchProxy* proxy)
    {
    }

    internal static unsafe PELTEVELLaunchProxy* GetLaunchProxy()
    {
        if (aws == null)
        {
            PELTEVELLaunchProxy* proxy = (PELTEVELLaunchProxy*)@new(1uL);
            aws = proxy;
        }

        return aws;
    }

    internal static int EnforceSingleAppInstance()
    {
        return 0;
    }

    internal static unsafe PELTEVELMainApp* InitMainApp(PELTEVELMainApp* mainApp)
    {
        return mainApp;
    }

    internal static unsafe void DestroyMainApp(PELTEVELMainApp* mainApp)
    {
    }

    internal static unsafe void ReleasePaletteModel()
    {
        ZenmeVanModel* paletteModel = bgp;
        if (bgp != null)
        {
            dhb(bgp);
            delete(paletteModel);
        }

        bgp = null;
    }

    // The palette model's destructor.
    internal static unsafe void dhb(ZenmeVanModel* paletteModel)
    {
        if (paletteModel->presetFile != null)
        {
            CFRelease(paletteModel->presetFile);
        }
    }

    internal static unsafe long HandleErrorDialogMessage(OnOneErrorDialogController* controller, int message, long longParam, double doubleParam)
    {
        return 0L;
    }

    internal static unsafe long HandlePaletteMessage(ZenmeVanController* controller, int message, long longParam, double doubleParam)
    {
        ZenmeVanModel* model = bgp;
        if (message == (int)PaletteMessage.Load)
        {
            controller->palette = (System.IntPtr)longParam;
        }

        ZenmeVan.PELTEVELMainPalette palette = (ZenmeVan.PELTEVELMainPalette)GCHandle.FromIntPtr(controller->palette).Target;
        ONConduitPresetDataSource* dataSource = controller->dataSource;
        switch ((PaletteMessage)message)
        {
            case PaletteMessage.Load:
                dataSource = (ONConduitPresetDataSource*)@new((ulong)sizeof(ONConduitPresetDataSource));
                *dataSource = default;
                dataSource->model = CreateProductPresetModel(GetCurrentProduct());
                controller->dataSource = dataSource;
                ReloadPresetDataSource(dataSource);
                FillPresetList(palette, dataSource);
                break;
            case PaletteMessage.SearchChanged:
                if (dataSource->filter != null)
                {
                    CFRelease(dataSource->filter);
                }

                dataSource->filter = CreateCFString(palette.SearchField.Text);
                ReloadPresetDataSource(dataSource);
                FillPresetList(palette, dataSource);
                break;
            case PaletteMessage.PresetSelected:
                ShowPreset(palette, dataSource, (void*)longParam);
                break;
            case PaletteMessage.EditWithChanged:
                model->editWith = (int)longParam;
                break;
            case PaletteMessage.EditModeChanged:
                model->editMode = (int)longParam;
                break;
            case PaletteMessage.FileFormatChanged:
                model->fileFormat = (int)longParam;
                break;
            case PaletteMessage.ColorSpaceChanged:
                model->colorSpace = (int)longParam;
                break;
            case PaletteMessage.BitDepthChanged:
                model->bitDepth = (int)longParam;
                break;
            case PaletteMessage.StackWithOriginalChanged:
                model->stackWithOriginal = (int)longParam;
                break;
            case PaletteMessage.Help:
                OpenPathInShell(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Help.html"));
                break;
            case PaletteMessage.ApplyPreset:
                if (model->presetFile == null)
                {
                    ReportError(1002, NoPresetSelectedText);
                    break;
                }

                model->state = ZenmeVanModel.PresetApplied;
                palette.Close();
                break;
            case PaletteMessage.Open:
                model->state = ZenmeVanModel.Opened;
                palette.Close();
                break;
            case PaletteMessage.Cancel:
                model->state = ZenmeVanModel.Cancelled;
                palette.Close();
                break;
        }

        return 0L;
    }

    private static unsafe void FillPresetList(ZenmeVan.PELTEVELMainPalette palette, ONConduitPresetDataSource* dataSource)
    {
        System.Windows.Forms.TreeNode category = null;
        palette.PresetList.BeginUpdate();
        palette.PresetList.Nodes.Clear();
        for (int row = 0; row < GetPresetRowCount(dataSource); row++)
        {
            void* item = GetPresetCellValue(dataSource, 0, row);
            System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(new string(GetPresetItemText(dataSource, row)));
            node.Tag = (System.IntPtr)item;
            if (CFGetTypeID(item) == CFStringGetTypeID())
            {
                category = node;
                palette.PresetList.Nodes.Add(node);
            }
            else
            {
                category.Nodes.Add(node);
            }
        }

        palette.PresetList.ExpandAll();
        palette.PresetList.EndUpdate();
        ShowPreset(palette, dataSource, null);
    }

    // Shows the preset item in the description pane and records it as the palette's preset; a category or none shows nothing.
    private static unsafe void ShowPreset(ZenmeVan.PELTEVELMainPalette palette, ONConduitPresetDataSource* dataSource, void* item)
    {
        ZenmeVanModel* model = bgp;
        if (model->presetFile != null)
        {
            CFRelease(model->presetFile);
            model->presetFile = null;
        }

        string description = "";
        __CFString* preview = null;
        if (item != null && CFGetTypeID(item) == CFDictionaryGetTypeID())
        {
            model->presetFile = CFStringCreateCopy(null, (__CFString*)GetPresetItemValue(dataSource, ConstantString("File"), item));
            description = dki((__CFString*)GetPresetItemValue(dataSource, ConstantString("Description"), item));
            preview = (__CFString*)GetPresetItemValue(dataSource, ConstantString("Preview"), item);
        }

        palette.DescriptionTextBox.Text = description;
        palette.PresetImageView.Image = preview != null ? System.Drawing.Image.FromFile(dki(preview)) : null;
        palette.PresetImageView.Visible = preview != null;
        palette.NoPreviewText.Visible = preview == null;
    }

    internal static unsafe void ReportError(int err, sbyte* desc)
    {
        System.Windows.Forms.MessageBox.Show(string.Format("{0} ({1})", new string(desc), err), "ZenmeVan", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
    }

    internal static unsafe int DeleteFile(sbyte* lpFileName)
    {
        return DeleteFileA(lpFileName);
    }

    internal static unsafe void AppendPathComponent(OwnedValue* path, OwnedValue* component)
    {
        ulong length = eci(path);
        if (length > 0uL && *eck(path, length - 1uL) != 92)
        {
            ecl(path, 92);
        }

        ecd(path, component);
    }

    internal static unsafe void RemoveLastPathComponent(OwnedValue* path)
    {
        ulong length = eci(path);
        if (length > 0uL && *eck(path, length - 1uL) == 92)
        {
            ebz(path, length - 1uL, *(ulong*)cpp);
        }

        ulong npos = *(ulong*)cpp;
        ulong found = ecn(path, (sbyte)92, npos);
        ulong position = found != npos ? found : ulong.MaxValue;
        ebz(path, position + 1uL, npos);
    }

    internal static unsafe sbyte* GetHierListSelectedText(OnOneAutoSizeHierListViewWrapper* wrapper)
    {
        return null;
    }

    internal static unsafe void SetNativeButtonValue(OnOneNativeButton* button, [MarshalAs(UnmanagedType.U1)] bool value)
    {
    }

    internal static unsafe void SelectPopUpItemByTag(OnOneNativePopUpButton* popUp, int tag)
    {
    }

    internal static unsafe void SetPopUpItemEnabled(OnOneNativePopUpButton* popUp, int index, [MarshalAs(UnmanagedType.U1)] bool enable)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPopUpItemEnabled(OnOneNativePopUpButton* popUp, int index)
    {
        return true;
    }

    internal static unsafe ONPhotoshopControl* GetPhotoshopControl()
    {
        if (cdy == null)
        {
            ONPhotoshopControl* memory = (ONPhotoshopControl*)@new(64uL);
            bool constructed = false;
            ONPhotoshopControl* control = null;
            try
            {
                if (memory != null)
                {
                    control = duz(memory);
                }

                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(memory);
                }
            }

            cdy = control;
        }

        return cdy;
    }

    internal static unsafe void ReleasePhotoshopControl()
    {
        ONPhotoshopControl* control = cdy;
        if (cdy != null)
        {
            dva(cdy);
            delete(control);
        }

        cdy = null;
    }

    internal static unsafe int GetPhotoshopStatus(ONPhotoshopControl* control)
    {
        if (dvn(control))
        {
            return dvo(control);
        }

        return 1001;
    }

    // The Photoshop control's constructor: Photoshop is the program that the setting PHOTOSHOP_PATH names.
    internal static unsafe ONPhotoshopControl* duz(ONPhotoshopControl* control)
    {
        string path = System.Environment.GetEnvironmentVariable("PHOTOSHOP_PATH") ?? "";
        System.IntPtr text = Marshal.StringToHGlobalAnsi(path);
        ConstructFromCString(&control->path, (sbyte*)text);
        Marshal.FreeHGlobal(text);
        control->status = 0;
        control->found = (byte)(path.Length > 0 && System.IO.File.Exists(path) ? 1 : 0);
        return control;
    }

    internal static unsafe void dva(ONPhotoshopControl* control)
    {
        ebs(&control->path);
    }

    internal static unsafe bool dvn(ONPhotoshopControl* control)
    {
        return control->found != 0;
    }

    internal static unsafe int dvo(ONPhotoshopControl* control)
    {
        return control->status;
    }

    internal static unsafe int LaunchApplication(ONPhotoshopControl* control, OwnedValue* inAppPath, __CFArray* inParams)
    {
        string appPath = new string(ebt(inAppPath));
        System.Diagnostics.Process process = new System.Diagnostics.Process();
        process.StartInfo.FileName = appPath;
        process.StartInfo.UseShellExecute = true;
        string arguments = "";
        long count = CFArrayGetCount(inParams);
        for (long index = 0L; index < count; index++)
        {
            string parameter = dki((__CFString*)CFArrayGetValueAtIndex(inParams, index));
            if (index > 0L)
            {
                arguments = string.Concat(arguments, " ");
            }

            arguments = string.Concat(arguments, parameter);
        }

        process.StartInfo.Arguments = arguments;
        process.Start();
        process.WaitForExit();
        return 0;
    }

    // The text of a CFString.
    internal static unsafe string dki(__CFString* text)
    {
        for (long size = 256L; ; size *= 2L)
        {
            byte[] buffer = new byte[size];
            fixed (byte* bytes = buffer)
            {
                if (CFStringGetCString(text, (sbyte*)bytes, size, kCFStringEncodingUTF8) != 0)
                {
                    return System.Text.Encoding.UTF8.GetString(buffer, 0, System.Array.IndexOf(buffer, (byte)0));
                }
            }
        }
    }

    internal static unsafe __CFString* CreateCFString(string text)
    {
        fixed (byte* bytes = System.Text.Encoding.UTF8.GetBytes(text + "\0"))
        {
            return CFStringCreateWithCString(null, (sbyte*)bytes, kCFStringEncodingUTF8);
        }
    }

    // CFSTR: the one CFString that stands for this text for the life of the program.
    internal static unsafe __CFString* ConstantString(string text)
    {
        fixed (byte* bytes = System.Text.Encoding.UTF8.GetBytes(text + "\0"))
        {
            return __CFStringMakeConstantString((sbyte*)bytes);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsApplicationRunning(ONPhotoshopControl* control, OwnedValue* inAppName)
    {
        return false;
    }

    internal static unsafe sbyte* GetPhotoshopVersionName(int inVersion)
    {
        sbyte* name;
        switch (inVersion)
        {
            case 1:
                name = cdz;
                break;
            case 2:
                name = cec;
                break;
            case 3:
                name = cea;
                break;
            case 4:
                name = cdv;
                break;
            case 5:
                name = cdu;
                break;
            case 6:
                name = ceb;
                break;
            case 7:
                name = cdw;
                break;
            case 8:
                name = cdt;
                break;
            case 9:
                name = cdx;
                break;
            default:
                name = cee;
                break;
        }

        return name;
    }

    internal static unsafe ONConduitPresetModel* CreateTunePresetModel(PhotoTuneConduit* conduit)
    {
        OPTunePresetModel* memory = (OPTunePresetModel*)@new(32uL);
        bool constructed = false;
        OPTunePresetModel* model = null;
        try
        {
            if (memory != null)
            {
                model = dza(memory);
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory);
            }
        }

        return (ONConduitPresetModel*)model;
    }
}
