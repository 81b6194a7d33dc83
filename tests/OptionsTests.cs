/*
 * Checks that Options round-trips through settings.xml, what LoadFromFile returns when no file
 * exists, and how it reports a file it cannot parse.
 */
using System;
using System.IO;
using Xunit;

namespace Ceasuri.Tests {
	public class OptionsTests : WorkingFolder {
		[Fact]
		public void SaveToFileThenLoadFromFileGivesTheValuesBack()
		{
			Options options = Options.LoadFromFile();
			options.ClocksCount = 5;
			options.clock4Label = "Ottawa, Toronto, Montreal";
			options.clock4Offset = TimeSpan.Parse("-05:00:00");
			options.clock4Index = 10;
			options.SaveToFile();

			Options loaded = Options.LoadFromFile();
			Assert.Equal(5, loaded.ClocksCount);
			Assert.Equal("Ottawa, Toronto, Montreal", loaded.clock4Label);
			Assert.Equal(TimeSpan.FromHours(-5), loaded.clock4Offset);
			Assert.Equal(10, loaded.clock4Index);
			// A value the test never set comes back as its default.
			Assert.Equal(0.70f, loaded.onBlurOpacity);
		}

		[Fact]
		public void LoadFromFileWithNoFileGivesTheDefaults()
		{
			Options options = Options.LoadFromFile();
			Assert.Equal(3, options.ClocksCount);
			Assert.Equal(380, options.MinHeight);
			Assert.Equal(680, options.MaxHeight);
			Assert.Equal(new[] { 1.00f, 0.99f, 0.70f }, new[] { options.FormOpacity, options.onFocusOpacity, options.onBlurOpacity });
			Assert.False(File.Exists("settings.xml"));
		}

		[Fact]
		public void LoadFromFileWithAnUnparsableOffsetThrows()
		{
			Options.LoadFromFile().SaveToFile();
			// Breaks only the default zero offset of clock 2 in the saved XML, so that this single
			// value fails to parse.
			File.WriteAllText("settings.xml", File.ReadAllText("settings.xml").Replace("<clock2Offset>00:00:00", "<clock2Offset>five hours"));

			Exception ex = Assert.Throws<Exception>(() => Options.LoadFromFile());
			Assert.Equal("Error loading settings file.", ex.Message);
			// The FormatException sits two levels down: LoadFromFile's own exception wraps another
			// exception, which wraps it.
			Assert.IsType<FormatException>(ex.InnerException.InnerException);
		}
	}
}
