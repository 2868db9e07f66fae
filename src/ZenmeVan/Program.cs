/*
 * Runs the palette until it closes. If the model then says Opened or PresetApplied, it starts
 * Photoshop with the chosen options and the files given on the command line. The controller is
 * created before the palette runs and freed afterwards, along with the shared model and the
 * Photoshop control. LaunchPhotoshop builds its parameters as a CoreFoundation array, then
 * releases each string and finally the array after the launch.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OnOneUtilities;

namespace ZenmeVan
{
	internal static class Program
	{
		// Started with the image files to edit, as a photo catalogue's "Edit In" command starts an editor.
		[STAThread]
		internal static unsafe void Main (string[] args)
		{
			PELTEVELMainPalette palette = new PELTEVELMainPalette ();
			ZenmeVanController* controller = Module1.CreatePaletteController (Module1.GetCurrentProduct ());
			palette.SetEventHandler ((OnOneMessageHandler*) controller);
			Application.Run (palette);

			// Application.Run returns only after the palette closes, so the model is read once the
			// user's choice is final.
			int state = Module1.GetPaletteModelState (Module1.sharedPaletteModel);
			if (state == ZenmeVanModel.Opened || state == ZenmeVanModel.PresetApplied)
				LaunchPhotoshop (Module1.sharedPaletteModel, args);

			Module1.FreeEcHandle ((Token*) &controller->palette);
			Module1.delete (controller);
			Module1.ReleasePaletteModel ();
			Module1.ReleasePhotoshopControl ();
		}

		// Starts Photoshop with one parameter per option, the preset's file for Apply Preset, and the files.
		private static unsafe void LaunchPhotoshop (ZenmeVanModel* model, string[] files)
		{
			ONPhotoshopControl* control = Module1.GetPhotoshopControl ();
			int status = Module1.GetPhotoshopStatus (control);
			if (status != 0)
			{
				IntPtr description = Marshal.StringToHGlobalAnsi ("Photoshop could not be found.");
				Module1.ReportError (status, (sbyte*) description);
				Marshal.FreeHGlobal (description);
				return;
			}

			List<string> parameters = new List<string> {
				"-editWith=" + model->editWith,
				"-editMode=" + model->editMode,
				"-fileFormat=" + model->fileFormat,
				"-colorSpace=" + model->colorSpace,
				"-bitDepth=" + model->bitDepth,
				"-stackWithOriginal=" + model->stackWithOriginal };
			if (model->state == ZenmeVanModel.PresetApplied)
				parameters.Add (Module1.GetCFStringText (model->presetFile));
			parameters.AddRange (files);

			// With null callbacks the array neither retains nor releases its values, so the loop
			// below releases each string itself.
			__CFArray* inParams = Module1.CFArrayCreateMutable (null, 0L, null);
			foreach (string parameter in parameters)
				Module1.CFArrayAppendValue (inParams, Module1.CreateCFString (parameter));
			Module1.LaunchApplication (control, &control->path, inParams);
			for (long index = 0L; index < Module1.CFArrayGetCount (inParams); index++)
				Module1.CFRelease (Module1.CFArrayGetValueAtIndex (inParams, index));
			Module1.CFRelease (inParams);
		}
	}
}
