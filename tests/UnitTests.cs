/*
 * Runs the console program on scripted input by swapping Console's reader and writer for strings,
 * then checks the captured text; each test works in a new random temp directory, so files the
 * program creates there start absent.
 */
using System;
using System.IO;
using Xunit;

namespace HelloPrevalence2.Tests
{
	public class UnitTests
	{
		public UnitTests()
		{
			Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
		}
		static string Run(string AInput)
		{
			StringWriter output = new StringWriter();
			Console.SetIn(new StringReader(AInput));
			Console.SetOut(output);
			Unit.HelloPrevalence2();
			return output.ToString();
		}
		[Fact]
		public void InvalidChoiceKeepsTheMenu()
		{
			Assert.Contains("Invalid option...", Run("x\n9\n"));
		}
		[Fact]
		public void AddShowAndRemove()
		{
			// Cid gets an unparsable date, and the last assert expects no record for him.
			string output = Run("2\nCid\ncid@x\nnot a date\n2\nAnn\nann@x\n2000-01-02\n2\nBob\nbob@x\n2001-03-04\n6\n4\nAnn\n6\n9\n");
			// Splits at the last name prompt, the one for removing Ann, so the listing before it
			// and the listing after it are checked apart.
			int removal = output.LastIndexOf("Type people name:");
			Assert.Contains("ann@x", output.Substring(0, removal));
			Assert.Contains("bob@x", output.Substring(0, removal));
			Assert.DoesNotContain("Ann", output.Substring(removal));
			Assert.Contains("Bob <bob@x>", output.Substring(removal));
			Assert.DoesNotContain("Cid", output);
		}
		[Fact]
		public void RestartReplaysTheLog()
		{
			string first = Run("2\nAnn\nann@x\n2000-01-02\n2\nBob\nbob@x\n2001-03-04\n4\nBob\n4\nZed\n6\n9\n");
			string ann = Array.Find(first.Split('\n'), line => line.Contains("ann@x"));
			// Same directory, only list and exit: Ann's line, add time included, must come back
			// from the log alone.
			string second = Run("6\n9\n");
			Assert.Contains(ann, second);
			Assert.DoesNotContain("Bob", second);
		}
	}
}
