/*
 * Table tests for Module1's image-mode mappings and for ClampSizeTo30000. The assembly attribute
 * below turns off parallel runs for every test class in the assembly, since ModuleTests sets
 * process-wide environment variables.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NetPalette.Tests
{
	public class ImageModeRulesTests
	{
		[Theory]
		[InlineData(1, 1)]
		[InlineData(13, 4)]
		[InlineData(2, 3)]
		public void MapImageModeToChannelKind(int imageMode, int channelKind)
		{
			Assert.Equal(channelKind, Module1.MapImageModeToChannelKind(imageMode));
		}

		[Theory]
		[InlineData(3, 1)]
		[InlineData(11, 2)]
		[InlineData(16, 4)]
		[InlineData(14, 1)]
		public void MapImageModeToDepth(int imageMode, int depth)
		{
			Assert.Equal(depth, Module1.MapImageModeToDepth(imageMode));
		}

		[Theory]
		[InlineData(10, 1)]
		[InlineData(16, 3)]
		[InlineData(12, 9)]
		[InlineData(13, 4)]
		[InlineData(14, 14)]
		[InlineData(15, 8)]
		[InlineData(3, 3)]
		public void NormalizeImageMode(int imageMode, int normalized)
		{
			Assert.Equal(normalized, Module1.NormalizeImageMode(imageMode));
		}

		/// <summary>
		/// Expects the size to be changed in place and true returned only on a change: -5 becomes
		/// 0, 40000 becomes 30000, and 100 stays with false.
		/// </summary>
		[Theory]
		[InlineData(-5, 0, true)]
		[InlineData(40000, 30000, true)]
		[InlineData(100, 100, false)]
		public unsafe void ClampSizeTo30000(int size, int clamped, bool changed)
		{
			Assert.Equal(changed, Module1.ClampSizeTo30000(&size));
			Assert.Equal(clamped, size);
		}
	}
}
