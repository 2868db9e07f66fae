/*
 * Tests Module1's launch, Photoshop lookup, preset-item, path and version-name functions on native
 * strings and CoreFoundation values built in each test. Launch tests point PHOTOSHOP_LOG at a
 * fresh file. The program at the Photoshop path writes its arguments to that file, and the test
 * reads them back.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using std;
using Xunit;

namespace NetPalette.Tests
{
	public unsafe class ModuleTests
	{
		/// <summary>
		/// Goes five levels up from the test's output directory, then into stubs/photoshop, as an
		/// absolute path.
		/// </summary>
		internal static readonly string Photoshop = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/photoshop"));

		internal static string NewLog()
		{
			string log = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
			Environment.SetEnvironmentVariable("PHOTOSHOP_LOG", log);
			return log;
		}

		private static string Text(OwnedValue* text)
		{
			return new string(Module1.GetStringCStr(text));
		}

		/// <summary>
		/// ConstructString copies the characters into its own buffer, so the ANSI copy can be freed
		/// at once.
		/// </summary>
		private static OwnedValue* NewString(string text)
		{
			OwnedValue* value = (OwnedValue*)Marshal.AllocHGlobal(sizeof(OwnedValue));
			IntPtr chars = Marshal.StringToHGlobalAnsi(text);
			Module1.ConstructString(value, (sbyte*)chars);
			Marshal.FreeHGlobal(chars);
			return value;
		}

		[Fact]
		public void LaunchApplicationStartsTheProgramWithTheParametersInOrder()
		{
			string log = NewLog();
			__CFArray* parameters = Module1.CFArrayCreateMutable(null, 0L, null);
			Module1.CFArrayAppendValue(parameters, Module1.CreateCFString("-first"));
			Module1.CFArrayAppendValue(parameters, Module1.CreateCFString("second.tif"));

			Assert.Equal(0, Module1.LaunchApplication(null, NewString(Photoshop), parameters));
			// The parameters arrive in array order, joined by spaces and ended by a newline.
			Assert.Equal("-first second.tif\n", File.ReadAllText(log));
		}

		[Fact]
		public void GetPhotoshopStatusFindsPhotoshopOnlyWherePhotoshopPathNamesIt()
		{
			Environment.SetEnvironmentVariable("PHOTOSHOP_PATH", Photoshop);
			Assert.Equal(0, Module1.GetPhotoshopStatus(Module1.GetPhotoshopControl()));
			Module1.ReleasePhotoshopControl();

			// With PHOTOSHOP_PATH unset the status is 1001. The control is released after each
			// check, before the variable changes.
			Environment.SetEnvironmentVariable("PHOTOSHOP_PATH", null);
			Assert.Equal(1001, Module1.GetPhotoshopStatus(Module1.GetPhotoshopControl()));
			Module1.ReleasePhotoshopControl();
		}

		[Fact]
		public void GetPresetItemValueGivesACategoryItselfAndAPresetsValue()
		{
			__CFString* category = Module1.CreateCFString("Portrait");
			__CFDictionary* preset = Module1.CFDictionaryCreateMutable(null, 0L, null, null);
			Module1.CFDictionaryAddValue(preset, Module1.CreateCFString("Name"), Module1.CreateCFString("Glow"));

			// A category comes back as the very same pointer, compared by identity, while a preset
			// gives the value stored under the key.
			Assert.True(category == Module1.GetPresetItemValue(null, Module1.ConstantString("Name"), category));
			Assert.Equal("Glow", Module1.GetCFStringText((__CFString*)Module1.GetPresetItemValue(null, Module1.ConstantString("Name"), preset)));
		}

		/// <summary>
		/// A trailing separator counts as the end of the last component: C:\Images\Raw\ loses Raw\
		/// and keeps C:\Images\.
		/// </summary>
		[Theory]
		[InlineData("C:\\Images\\a.tif", "C:\\Images\\")]
		[InlineData("C:\\Images\\Raw\\", "C:\\Images\\")]
		public void RemoveLastPathComponent(string path, string parent)
		{
			OwnedValue* value = NewString(path);
			Module1.RemoveLastPathComponent(value);
			Assert.Equal(parent, Text(value));
		}

		/// <summary>
		/// A separator is added only when the path lacks one, so both inputs give C:\Images\a.tif.
		/// </summary>
		[Theory]
		[InlineData("C:\\Images", "C:\\Images\\a.tif")]
		[InlineData("C:\\Images\\", "C:\\Images\\a.tif")]
		public void AppendPathComponent(string path, string joined)
		{
			OwnedValue* value = NewString(path);
			Module1.AppendPathComponent(value, NewString("a.tif"));
			Assert.Equal(joined, Text(value));
		}

		[Theory]
		[InlineData(5, "Photoshop CS5")]
		[InlineData(42, "Unknown Photoshop version")]
		public void GetPhotoshopVersionName(int version, string name)
		{
			Assert.Equal(name, new string(Module1.GetPhotoshopVersionName(version)));
		}
	}
}
