/*
 * Backs a preset palette: it reads presets from a folder on disk into Core Foundation arrays and
 * dictionaries, filters them by search text, and drives a Windows Forms tree, description box and
 * preview image. HandlePaletteMessage is the hub: its Load message builds the preset model and
 * data source, and later messages refilter, select a preset, store option values or close the
 * palette with a result state. Several objects live in static pointers as process-wide singletons,
 * built lazily or by constructors and torn down by matching Release methods that reset the pointer
 * to null. Helpers convert CFStrings, edit path strings and launch a program.
 */
using System.Runtime.InteropServices;
using OnOneUtilities;
using std;

#pragma warning disable 1591

internal partial class Module1
{
    /// <summary>
    /// Core Foundation's UTF-8 encoding value, passed to the CFString conversions below.
    /// </summary>
    internal const uint kCFStringEncodingUTF8 = 0x08000100u;

    /// <summary>
    /// Created by ConstructPaletteController and read by HandlePaletteMessage and ShowPreset, so a
    /// controller must be constructed before any palette message arrives.
    /// </summary>
    internal static unsafe ZenmeVanModel* sharedPaletteModel;

    internal static unsafe ONPhotoshopControl* sharedPhotoshopControl;

    /// <summary>
    /// These ANSI strings are allocated once, when the class is first used, and are handed out as
    /// shared pointers, so callers must not free them.
    /// </summary>
    internal static unsafe sbyte* NoPresetSelectedText = (sbyte*)Marshal.StringToHGlobalAnsi("Select a preset to apply.");

    internal static unsafe sbyte* PhotoshopCSName = (sbyte*)Marshal.StringToHGlobalAnsi("Photoshop CS");
    internal static unsafe sbyte* PhotoshopCS2Name = (sbyte*)Marshal.StringToHGlobalAnsi("Photoshop CS2");
    internal static unsafe sbyte* PhotoshopCS3Name = (sbyte*)Marshal.StringToHGlobalAnsi("Photoshop CS3");
    internal static unsafe sbyte* PhotoshopCS4Name = (sbyte*)Marshal.StringToHGlobalAnsi("Photoshop CS4");
    internal static unsafe sbyte* PhotoshopCS5Name = (sbyte*)Marshal.StringToHGlobalAnsi("Photoshop CS5");
    internal static unsafe sbyte* PhotoshopCS6Name = (sbyte*)Marshal.StringToHGlobalAnsi("Photoshop CS6");
    internal static unsafe sbyte* PhotoshopCCName = (sbyte*)Marshal.StringToHGlobalAnsi("Photoshop CC");
    internal static unsafe sbyte* PhotoshopCC2014Name = (sbyte*)Marshal.StringToHGlobalAnsi("Photoshop CC 2014");
    internal static unsafe sbyte* PhotoshopCC2015Name = (sbyte*)Marshal.StringToHGlobalAnsi("Photoshop CC 2015");
    internal static unsafe sbyte* UnknownPhotoshopVersionName = (sbyte*)Marshal.StringToHGlobalAnsi("Unknown Photoshop version");

    internal static unsafe int GetPresetRowCount(ONConduitPresetDataSource* dataSource)
    {
        // Counts the filtered rows, not the full model, so the count changes after each
        // ReloadPresetDataSource.
        return (int)CFArrayGetCount(dataSource->rows);
    }

    /// <summary>
    /// The column is ignored: each row is a single item, either a category CFString or a preset
    /// dictionary.
    /// </summary>
    internal static unsafe void* GetPresetCellValue(ONConduitPresetDataSource* dataSource, int column, int row)
    {
        return CFArrayGetValueAtIndex(dataSource->rows, row);
    }

    internal static unsafe void SetPresetCellValue(ONConduitPresetDataSource* dataSource, void* value, int column, int row)
    {
    }

    /// <summary>
    /// A category row is a bare CFString, so it answers every column with itself; this is how
    /// GetPresetItemText gets a category's label through the same "Name" lookup as a preset.
    /// </summary>
    internal static unsafe void* GetPresetItemValue(ONConduitPresetDataSource* dataSource, void* columnIdentifier, void* item)
    {
        if (CFGetTypeID(item) == CFStringGetTypeID())
        {
            return item;
        }

        // Presets are dictionaries keyed by column identifier; a key the preset lacks, such as
        // "Preview" when no image exists, yields null, which ShowPreset relies on.
        return CFDictionaryGetValue((__CFDictionary*)item, columnIdentifier);
    }

    internal static unsafe void SetPresetItemValue(ONConduitPresetDataSource* dataSource, void* value, void* columnIdentifier, void* item)
    {
    }

    /// <summary>
    /// Rebuilds the visible rows from the model using the current filter; a null filter becomes the
    /// empty string, which IndexOf matches at position 0, so every preset shows.
    /// </summary>
    internal static unsafe void ReloadPresetDataSource(ONConduitPresetDataSource* dataSource)
    {
        if (dataSource->rows != null)
        {
            CFRelease(dataSource->rows);
        }

        // Created with null callbacks, so the array holds the model's items without retaining them
        // and releasing it frees only the array.
        dataSource->rows = CFArrayCreateMutable(null, 0L, null);
        string filter = dataSource->filter != null ? GetCFStringText(dataSource->filter) : "";
        // Holds the latest category not yet emitted, so a category appears only if at least one of
        // its presets matches.
        void* category = null;
        for (int index = 0; index < GetPresetModelCount(dataSource->model); index++)
        {
            void* item = CFArrayGetValueAtIndex(dataSource->model->items, index);
            if (CFGetTypeID(item) == CFStringGetTypeID())
            {
                // Example: model [Warm, Sunset, Dusk, Cool, Frost] with filter "fro" yields rows
                // [Cool, Frost]; Warm is remembered but dropped because nothing under it matches.
                category = item;
            }
            else if (GetCFStringText((__CFString*)GetPresetItemValue(dataSource, ConstantString("Name"), item)).IndexOf(filter, System.StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (category != null)
                {
                    CFArrayAppendValue(dataSource->rows, category);
                    // Cleared so later matches under the same category do not repeat its header.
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
        // Copies into the data source's shared 256-byte buffer, so the returned pointer is
        // overwritten by the next call and must be copied at once, as FillPresetList does.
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

    /// <summary>
    /// Builds a flat list in which each category name is followed by its presets; the product
    /// argument is not read.
    /// </summary>
    internal static unsafe ONConduitPresetModel* CreateProductPresetModel(ONConduitProduct* product)
    {
        ONConduitPresetModel* model = (ONConduitPresetModel*)@new((ulong)sizeof(ONConduitPresetModel));
        model->items = CFArrayCreateMutable(null, 0L, null);
        // Categories are the subfolders of "Presets" beside the executable, sorted ordinally so
        // the order is fixed regardless of file system listing order.
        string[] categories = System.IO.Directory.GetDirectories(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Presets"));
        System.Array.Sort(categories, System.StringComparer.Ordinal);
        foreach (string category in categories)
        {
            CFArrayAppendValue(model->items, CreateCFString(System.IO.Path.GetFileName(category)));
            // Only "*.preset" files count; example: Presets/Warm/Sunset.preset yields the items
            // "Warm" then a dictionary named "Sunset".
            string[] files = System.IO.Directory.GetFiles(category, "*.preset");
            System.Array.Sort(files, System.StringComparer.Ordinal);
            foreach (string file in files)
            {
                // Null key callbacks make keys compare by pointer, so lookups work only with the
                // same ConstantString instances used here.
                __CFDictionary* preset = CFDictionaryCreateMutable(null, 0L, null, null);
                CFDictionaryAddValue(preset, ConstantString("Name"), CreateCFString(System.IO.Path.GetFileNameWithoutExtension(file)));
                // The whole text of the preset file, trimmed, becomes its description.
                CFDictionaryAddValue(preset, ConstantString("Description"), CreateCFString(System.IO.File.ReadAllText(file).Trim()));
                CFDictionaryAddValue(preset, ConstantString("File"), CreateCFString(file));
                // A preview is a .png with the same base name in the same folder; without one, the
                // "Preview" key is left out.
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
        return currentProduct;
    }

    internal static unsafe ZenmeVanController* CreatePaletteController(ONConduitProduct* product)
    {
        // Allocate, then construct; if the constructor throws, the finally block frees the raw
        // memory because constructed is still false. If @new returns null, the result is null.
        void* memory = @new(480uL);
        bool constructed = false;
        ZenmeVanController* controller = null;
        try
        {
            if (memory != null)
            {
                controller = ConstructPaletteController((ZenmeVanController*)memory);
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
    internal static unsafe ZenmeVanController* ConstructPaletteController(ZenmeVanController* controller)
    {
        *controller = default;
        // Routes every message for this controller to HandlePaletteMessage.
        controller->handler.HandleMessage = (delegate*<ZenmeVanController*, int, long, double, long>)&HandlePaletteMessage;
        // A fresh zeroed model replaces the shared pointer, so presetFile and state start at null
        // and zero.
        sharedPaletteModel = (ZenmeVanModel*)@new((ulong)sizeof(ZenmeVanModel));
        *sharedPaletteModel = default;
        return controller;
    }

    /// <summary>
    /// Lazily builds one shared argument list, using the same allocate, construct and free-on-throw
    /// pattern as CreatePaletteController.
    /// </summary>
    internal static unsafe PELTEVELArgList* GetArgList()
    {
        if (sharedArgList == null)
        {
            PELTEVELArgList* memory = (PELTEVELArgList*)@new(336uL);
            bool constructed = false;
            PELTEVELArgList* argList = null;
            try
            {
                if (memory != null)
                {
                    argList = ConstructArgList(memory);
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

            sharedArgList = argList;
        }

        return sharedArgList;
    }

    internal static unsafe void ReleaseArgList()
    {
        // The pointer is saved before destruction so it can be freed after DestroyArgList runs;
        // the shared pointer is then nulled so the next GetArgList builds a new list.
        PELTEVELArgList* argList = sharedArgList;
        if (sharedArgList != null)
        {
            DestroyArgList(sharedArgList);
            delete(argList);
        }

        sharedArgList = null;
    }

    internal static unsafe void SetArgListSessionID(PELTEVELArgList* argList, OwnedValue* sessID)
    {
        // The argument list pointer is used directly as a string, so the session ID is the string
        // stored at its start.
        AssignString((OwnedValue*)argList, sessID);
    }

    internal static unsafe int GetPaletteModelState(ZenmeVanModel* paletteModel) => paletteModel->state;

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
        if (sharedLaunchProxy == null)
        {
            // One byte is allocated with no constructor run, and the same pointer is returned on
            // every later call.
            PELTEVELLaunchProxy* proxy = (PELTEVELLaunchProxy*)@new(1uL);
            sharedLaunchProxy = proxy;
        }

        return sharedLaunchProxy;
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
        // Same teardown order as ReleaseArgList: destroy contents, free memory, null the shared
        // pointer.
        ZenmeVanModel* paletteModel = sharedPaletteModel;
        if (sharedPaletteModel != null)
        {
            DestroyPaletteModel(sharedPaletteModel);
            delete(paletteModel);
        }

        sharedPaletteModel = null;
    }

    // The palette model's destructor.
    internal static unsafe void DestroyPaletteModel(ZenmeVanModel* paletteModel)
    {
        if (paletteModel->presetFile != null)
        {
            // presetFile is the copy made in ShowPreset, owned by the model.
            CFRelease(paletteModel->presetFile);
        }
    }

    internal static unsafe long HandleErrorDialogMessage(OnOneErrorDialogController* controller, int message, long longParam, double doubleParam)
    {
        return 0L;
    }

    internal static unsafe long HandlePaletteMessage(ZenmeVanController* controller, int message, long longParam, double doubleParam)
    {
        // The option and result messages write into the shared model, not into the controller.
        ZenmeVanModel* model = sharedPaletteModel;
        // Load must come first: it stores the palette's GCHandle in the controller, and every
        // message resolves the palette from that handle before dispatching.
        if (message == (int)PaletteMessage.Load)
        {
            controller->palette = (System.IntPtr)longParam;
        }

        ZenmeVan.PELTEVELMainPalette palette = (ZenmeVan.PELTEVELMainPalette)GCHandle.FromIntPtr(controller->palette).Target;
        ONConduitPresetDataSource* dataSource = controller->dataSource;
        switch ((PaletteMessage)message)
        {
            case PaletteMessage.Load:
                // The data source is zeroed so its filter and rows start null;
                // ReloadPresetDataSource then builds unfiltered rows.
                dataSource = (ONConduitPresetDataSource*)@new((ulong)sizeof(ONConduitPresetDataSource));
                *dataSource = default;
                dataSource->model = CreateProductPresetModel(GetCurrentProduct());
                controller->dataSource = dataSource;
                ReloadPresetDataSource(dataSource);
                FillPresetList(palette, dataSource);
                break;
            case PaletteMessage.SearchChanged:
                // The old filter is released before the new search text replaces it, and the list
                // is rebuilt from the model.
                if (dataSource->filter != null)
                {
                    CFRelease(dataSource->filter);
                }

                dataSource->filter = CreateCFString(palette.SearchField.Text);
                ReloadPresetDataSource(dataSource);
                FillPresetList(palette, dataSource);
                break;
            case PaletteMessage.PresetSelected:
                // longParam carries the item pointer, the same value FillPresetList stores in each
                // tree node's Tag.
                ShowPreset(palette, dataSource, (void*)longParam);
                break;
            case PaletteMessage.EditWithChanged:
                // The option messages store longParam truncated to int without range checks.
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
                // Applying with nothing selected reports error 1002 and leaves the palette open
                // with the state unchanged.
                if (model->presetFile == null)
                {
                    ReportError(1002, NoPresetSelectedText);
                    break;
                }

                // The state records how the palette ended; the caller reads it through
                // GetPaletteModelState after the close.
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

        // Unrecognised messages fall through the switch, and every message returns 0.
        return 0L;
    }

    /// <summary>
    /// Rebuilds the tree from the filtered rows inside BeginUpdate and EndUpdate so the control
    /// redraws once.
    /// </summary>
    private static unsafe void FillPresetList(ZenmeVan.PELTEVELMainPalette palette, ONConduitPresetDataSource* dataSource)
    {
        System.Windows.Forms.TreeNode category = null;
        palette.PresetList.BeginUpdate();
        palette.PresetList.Nodes.Clear();
        for (int row = 0; row < GetPresetRowCount(dataSource); row++)
        {
            void* item = GetPresetCellValue(dataSource, 0, row);
            System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(new string(GetPresetItemText(dataSource, row)));
            // The CF item pointer travels on the node so selection can be mapped back to a row
            // item.
            node.Tag = (System.IntPtr)item;
            if (CFGetTypeID(item) == CFStringGetTypeID())
            {
                category = node;
                palette.PresetList.Nodes.Add(node);
            }
            else
            {
                // Presets attach to the latest category node; this relies on
                // ReloadPresetDataSource emitting a category before its first matching preset.
                category.Nodes.Add(node);
            }
        }

        palette.PresetList.ExpandAll();
        palette.PresetList.EndUpdate();
        // Clears the description, preview and recorded preset, so after any reload nothing stays
        // selected and ApplyPreset needs a new choice.
        ShowPreset(palette, dataSource, null);
    }

    // Shows the preset item in the description pane and records it as the palette's preset; a category or none shows nothing.
    private static unsafe void ShowPreset(ZenmeVan.PELTEVELMainPalette palette, ONConduitPresetDataSource* dataSource, void* item)
    {
        ZenmeVanModel* model = sharedPaletteModel;
        // The previous selection is released first so each call leaves at most one owned copy.
        if (model->presetFile != null)
        {
            CFRelease(model->presetFile);
            model->presetFile = null;
        }

        string description = "";
        __CFString* preview = null;
        if (item != null && CFGetTypeID(item) == CFDictionaryGetTypeID())
        {
            // A copy is taken so the model owns a reference it releases in DestroyPaletteModel or
            // on the next selection.
            model->presetFile = CFStringCreateCopy(null, (__CFString*)GetPresetItemValue(dataSource, ConstantString("File"), item));
            description = GetCFStringText((__CFString*)GetPresetItemValue(dataSource, ConstantString("Description"), item));
            preview = (__CFString*)GetPresetItemValue(dataSource, ConstantString("Preview"), item);
        }

        palette.DescriptionTextBox.Text = description;
        // The old image is disposed only after the new one is set, so the control never shows a
        // disposed image.
        System.Drawing.Image previousImage = palette.PresetImageView.Image;
        palette.PresetImageView.Image = preview != null ? System.Drawing.Image.FromFile(GetCFStringText(preview)) : null;
        if (previousImage != null)
            previousImage.Dispose();
        palette.PresetImageView.Visible = preview != null;
        palette.NoPreviewText.Visible = preview == null;
    }

    internal static unsafe void ReportError(int err, sbyte* desc)
    {
        // Shows the text followed by the code in brackets, for example "Select a preset to apply.
        // (1002)".
        System.Windows.Forms.MessageBox.Show(string.Format("{0} ({1})", new string(desc), err), "ZenmeVan", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
    }

    internal static unsafe int DeleteFile(sbyte* lpFileName)
    {
        return DeleteFileA(lpFileName);
    }

    /// <summary>
    /// Appends a component, inserting separator character 92 first unless the path is empty or
    /// already ends with it; an empty path gets the component with no separator.
    /// </summary>
    internal static unsafe void AppendPathComponent(OwnedValue* path, OwnedValue* component)
    {
        ulong length = GetStringSize(path);
        if (length > 0uL && *GetStringCharAt(path, length - 1uL) != 92)
        {
            AppendStringChar(path, 92);
        }

        AppendString(path, component);
    }

    internal static unsafe void RemoveLastPathComponent(OwnedValue* path)
    {
        ulong length = GetStringSize(path);
        // A trailing separator is dropped first so "a\b\" loses "b" rather than nothing.
        if (length > 0uL && *GetStringCharAt(path, length - 1uL) == 92)
        {
            EraseString(path, length - 1uL, StringNpos);
        }

        ulong found = FindLastStringChar(path, (sbyte)92, StringNpos);
        // With no separator found, position becomes ulong.MaxValue and position + 1 wraps to 0, so
        // the whole string is erased; example: "a" becomes "".
        ulong position = found != StringNpos ? found : ulong.MaxValue;
        EraseString(path, position + 1uL, StringNpos);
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
        if (sharedPhotoshopControl == null)
        {
            ONPhotoshopControl* memory = (ONPhotoshopControl*)@new(64uL);
            bool constructed = false;
            ONPhotoshopControl* control = null;
            try
            {
                if (memory != null)
                {
                    control = ConstructPhotoshopControl(memory);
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

            sharedPhotoshopControl = control;
        }

        return sharedPhotoshopControl;
    }

    internal static unsafe void ReleasePhotoshopControl()
    {
        ONPhotoshopControl* control = sharedPhotoshopControl;
        if (sharedPhotoshopControl != null)
        {
            DestroyPhotoshopControl(sharedPhotoshopControl);
            delete(control);
        }

        sharedPhotoshopControl = null;
    }

    /// <summary>
    /// Returns 1001 when the control's program was not found; otherwise its stored status.
    /// </summary>
    internal static unsafe int GetPhotoshopStatus(ONPhotoshopControl* control)
    {
        if (IsPhotoshopFound(control))
        {
            return GetPhotoshopControlStatus(control);
        }

        return 1001;
    }

    // The Photoshop control's constructor: Photoshop is the program that the setting PHOTOSHOP_PATH names.
    internal static unsafe ONPhotoshopControl* ConstructPhotoshopControl(ONPhotoshopControl* control)
    {
        // An unset variable becomes the empty string, which leaves found at 0.
        string path = System.Environment.GetEnvironmentVariable("PHOTOSHOP_PATH") ?? "";
        System.IntPtr text = Marshal.StringToHGlobalAnsi(path);
        ConstructString(&control->path, (sbyte*)text);
        Marshal.FreeHGlobal(text);
        control->status = 0;
        // Found only when the path is non-empty and names an existing file.
        control->found = (byte)(path.Length > 0 && System.IO.File.Exists(path) ? 1 : 0);
        return control;
    }

    internal static unsafe void DestroyPhotoshopControl(ONPhotoshopControl* control)
    {
        DestroyString(&control->path);
    }

    internal static unsafe bool IsPhotoshopFound(ONPhotoshopControl* control)
    {
        return control->found != 0;
    }

    internal static unsafe int GetPhotoshopControlStatus(ONPhotoshopControl* control)
    {
        return control->status;
    }

    internal static unsafe int LaunchApplication(ONPhotoshopControl* control, OwnedValue* inAppPath, __CFArray* inParams)
    {
        // Starts the program through the shell and blocks until it exits; the control argument is
        // not read and the result is always 0.
        string appPath = new string(GetStringCStr(inAppPath));
        System.Diagnostics.Process process = new System.Diagnostics.Process();
        process.StartInfo.FileName = appPath;
        process.StartInfo.UseShellExecute = true;
        string arguments = "";
        long count = CFArrayGetCount(inParams);
        for (long index = 0L; index < count; index++)
        {
            // Parameters are joined with single spaces in order; example: ["-a", "x"] gives "-a
            // x".
            string parameter = GetCFStringText((__CFString*)CFArrayGetValueAtIndex(inParams, index));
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
    internal static unsafe string GetCFStringText(__CFString* text)
    {
        // Tries a 256-byte buffer and doubles it until CFStringGetCString reports the text and its
        // terminator fit; example: a 300-byte string fails at 256 and succeeds at 512.
        for (long size = 256L; ; size *= 2L)
        {
            byte[] buffer = new byte[size];
            fixed (byte* bytes = buffer)
            {
                if (CFStringGetCString(text, (sbyte*)bytes, size, kCFStringEncodingUTF8) != 0)
                {
                    // Decodes up to the first zero byte; an empty CFString gives "".
                    return System.Text.Encoding.UTF8.GetString(buffer, 0, System.Array.IndexOf(buffer, (byte)0));
                }
            }
        }
    }

    internal static unsafe __CFString* CreateCFString(string text)
    {
        // A terminator is appended because CFStringCreateWithCString reads a C string; the bytes
        // stay pinned only for the call.
        fixed (byte* bytes = System.Text.Encoding.UTF8.GetBytes(text + "\0"))
        {
            return CFStringCreateWithCString(null, (sbyte*)bytes, kCFStringEncodingUTF8);
        }
    }

    // CFSTR: the one CFString that stands for this text for the life of the program.
    internal static unsafe __CFString* ConstantString(string text)
    {
        // Dictionary lookups in this file depend on this, since their keys are compared by
        // pointer.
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

    /// <summary>
    /// Maps 1 through 9 to the shared name strings in order; any other value, including 0 and
    /// negatives, gets the unknown-version text.
    /// </summary>
    internal static unsafe sbyte* GetPhotoshopVersionName(int inVersion)
    {
        sbyte* name;
        switch (inVersion)
        {
            case 1:
                name = PhotoshopCSName;
                break;
            case 2:
                name = PhotoshopCS2Name;
                break;
            case 3:
                name = PhotoshopCS3Name;
                break;
            case 4:
                name = PhotoshopCS4Name;
                break;
            case 5:
                name = PhotoshopCS5Name;
                break;
            case 6:
                name = PhotoshopCS6Name;
                break;
            case 7:
                name = PhotoshopCCName;
                break;
            case 8:
                name = PhotoshopCC2014Name;
                break;
            case 9:
                name = PhotoshopCC2015Name;
                break;
            default:
                name = UnknownPhotoshopVersionName;
                break;
        }

        return name;
    }

    internal static unsafe ONConduitPresetModel* CreateTunePresetModel(PhotoTuneConduit* conduit)
    {
        // Uses the same allocate, construct and free-on-throw pattern as CreatePaletteController;
        // the conduit argument is not read, and the result is cast to the general preset model
        // type.
        OPTunePresetModel* memory = (OPTunePresetModel*)@new(32uL);
        bool constructed = false;
        OPTunePresetModel* model = null;
        try
        {
            if (memory != null)
            {
                model = ConstructTunePresetModel(memory);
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
