using System.Runtime.InteropServices;

#pragma warning disable 1591

internal partial class Module1
{
    internal static unsafe int GetPresetRowCount(ONConduitPresetDataSource* dataSource)
    {
        return 0;
    }

    internal static unsafe void* GetPresetCellValue(ONConduitPresetDataSource* dataSource, int column, int row)
    {
        return null;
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
    }

    internal static unsafe void SetPresetItemText(ONConduitPresetDataSource* dataSource, sbyte* text, int index)
    {
    }

    internal static unsafe sbyte* GetPresetItemText(ONConduitPresetDataSource* dataSource, int index)
    {
        return null;
    }

    internal static unsafe int GetPresetModelCount(ONConduitPresetModel* model)
    {
        return 0;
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
        return null;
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

    internal static unsafe long HandleErrorDialogMessage(OnOneErrorDialogController* controller, int message, long longParam, double doubleParam)
    {
        return 0L;
    }

    internal static unsafe void ReportError(int err, sbyte* desc)
    {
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
